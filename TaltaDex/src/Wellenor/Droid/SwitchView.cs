using Android.Content;
using Android.Views;
using Android.Widget;
using TaltaDex;

namespace Wellenor.Droid
{
	/// <summary>
	/// Bottom switch of the index between chapters (left) and products (right): the two texts
	/// with the switch between them, whose knob stands on the side shown.
	/// </summary>
	public class SwitchView : LinearLayout
	{
		public TextView switchTextLeft;
		public TextView switchTextRight;
		public LinearLayout switchImageContainer;
		public View switchKnob;

		/// <summary>
		/// The side the switch is made with, and shows again each time initView runs.
		/// </summary>
		protected EnumForSwitchView initialSide;

		public SwitchView(Context context, EnumForSwitchView side) : base(context)
		{
			this.initialSide = side;
			SetGravity(GravityFlags.Center);

			switchTextLeft = new TextView(context);
			switchTextRight = new TextView(context);
			switchImageContainer = new LinearLayout(context);
			switchKnob = new View(context);
			switchImageContainer.SetBackgroundColor(WellenorDroidSingleton.LightGrayColor);
			switchKnob.SetBackgroundColor(WellenorDroidSingleton.RedColor);
			switchImageContainer.AddView(switchKnob, new LinearLayout.LayoutParams(SymeNia.SKAndroidHelper.dipToPx(25), ViewGroup.LayoutParams.MatchParent));

			AddView(switchTextLeft, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
			AddView(switchImageContainer, new LinearLayout.LayoutParams(SymeNia.SKAndroidHelper.dipToPx(50), SymeNia.SKAndroidHelper.dipToPx(25)));
			AddView(switchTextRight, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

			initView();
		}

		/// <summary>
		/// Sets the texts in the current language and shows the side the switch is made with.
		/// </summary>
		public void initView()
		{
			switchTextLeft.Text = SKLocalization.Instance.localizedString("chapters");
			switchTextRight.Text = SKLocalization.Instance.localizedString("products");
			if (WellenorSingleton.isIdiomPhone) {
				WellenorDroidSingleton.FontMedium17.applyToTextView(switchTextLeft);
				WellenorDroidSingleton.FontMedium17.applyToTextView(switchTextRight);
			} else {
				WellenorDroidSingleton.FontMedium20.applyToTextView(switchTextLeft);
				WellenorDroidSingleton.FontMedium20.applyToTextView(switchTextRight);
			}
			setSwitch(initialSide, false);
		}

		/// <summary>
		/// Moves the knob to the side and marks that side's text; nothing is animated here.
		/// </summary>
		public void setSwitch(EnumForSwitchView side, bool animated)
		{
			switchImageContainer.SetGravity(side == EnumForSwitchView.Left ? GravityFlags.Left : GravityFlags.Right);
			switchTextLeft.SetTextColor(side == EnumForSwitchView.Left ? WellenorDroidSingleton.RedColor : WellenorDroidSingleton.TextColor);
			switchTextRight.SetTextColor(side == EnumForSwitchView.Right ? WellenorDroidSingleton.RedColor : WellenorDroidSingleton.TextColor);
		}
	}
}
