/*
 * Horizontal layout that centres a single text view, using the app singleton's text colour and
 * medium 20 font.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
	/// <summary>
	/// The phone's navigator: the title of the chapter on screen.
	/// </summary>
	public class NavigatorTextView : LinearLayout
	{
		public TextView navigatorText;

		public NavigatorTextView(Context context) : base(context)
		{
			SetGravity(GravityFlags.Center);
			navigatorText = new TextView(context);
			navigatorText.Gravity = GravityFlags.Center;
			navigatorText.SetTextColor(WellenorDroidSingleton.TextColor);
			WellenorDroidSingleton.FontMedium20.applyToTextView(navigatorText);
			// The text spans the full width, so its own centre gravity is what centres the title.
			AddView(navigatorText, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
		}
	}
}
