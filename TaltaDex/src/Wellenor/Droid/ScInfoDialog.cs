/*
 * Builds the dialog's view in code: a vertical layout on the app background colour holding a
 * right-aligned close row, a red title in medium 32, and the text in normal 30.
 */
using Android.App;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
	/// <summary>
	/// Information or error alert: a title, a text and the close button.
	/// </summary>
	public class ScInfoDialog : Dialog
	{
		public ScInfoDialog(Activity ownerActivity, string title, string text) : base(ownerActivity)
		{
			LinearLayout mainLayout = new LinearLayout(ownerActivity);
			mainLayout.Orientation = Orientation.Vertical;
			mainLayout.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);

			LinearLayout line1 = new LinearLayout(ownerActivity);
			line1.SetGravity(GravityFlags.Right);
			ImageView closeButton = new ImageView(ownerActivity);
			closeButton.Id = Resource.Id.closeButton;
			closeButton.SetImageResource(Resource.Drawable.ChapterListCloseRed);
			closeButton.SetBackgroundColor(WellenorDroidSingleton.RedColor);
			// Tapping the red close image dismisses the dialog, and it is the only control added.
			closeButton.Click += (sender, e) => Dismiss();
			line1.AddView(closeButton);

			TextView titleText = new TextView(ownerActivity);
			titleText.Text = title;
			titleText.SetTextColor(WellenorDroidSingleton.RedColor);
			WellenorDroidSingleton.FontMedium32.applyToTextView(titleText);
			TextView messageText = new TextView(ownerActivity);
			messageText.Text = text;
			messageText.SetTextColor(WellenorDroidSingleton.TextColor);
			WellenorDroidSingleton.FontNormal30.applyToTextView(messageText);

			// Added in this order, the rows stack from top to bottom: close button, title, text.
			mainLayout.AddView(line1);
			mainLayout.AddView(titleText);
			mainLayout.AddView(messageText);
			SetContentView(mainLayout);
		}
	}
}
