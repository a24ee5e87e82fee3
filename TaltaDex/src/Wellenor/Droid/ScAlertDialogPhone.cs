/*
 * Phone layout for the chapter alert dialog: it builds a full-screen, non-cancelable dialog,
 * styles its buttons and texts, and fills them for either download or clear mode based on
 * alertDialogType. initView looks up every view that initTextViews, setChapter and initButtons
 * then use, so those need initView to have run first. setChapter also records the chapter index in
 * _chapterIndex.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Color = Android.Graphics.Color;
using Android.Content.PM;

namespace Wellenor.Droid
{
	public class ScAlertDialogPhone : ScAlertDialog
	{
		/// <summary>
		/// Views found in initView; set only by this class or its subclasses.
		/// </summary>
		public RelativeLayout mainRelativeLayout { get; protected set;}
		public LinearLayout button1 { get; protected set;}
		public TextView button1Text1 { get; protected set;}
		public TextView button1Text2 { get; protected set;}
		public LinearLayout button2 { get; protected set;}
		public TextView button2Text { get; protected set;}
		public TextView line3Text { get; protected set;}

		public ScAlertDialogPhone (Activity ownerActivity, SCAlertDialogType alertDialogType = SCAlertDialogType.Download) : base(ownerActivity, alertDialogType)
		{
		}

		protected override void initView ()
		{
			// Back presses and taps outside do not dismiss the dialog.
			this.SetCancelable (false);
			this.SetCanceledOnTouchOutside (false);
			SetContentView (Resource.Layout.ScAlertDialogPhone);
			// Stretch the window to the screen and clear its default background, so the layout's
			// own colors and transparency decide the look.
			this.Window.SetLayout (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			
			this.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

			// Lookups run after SetContentView; before it, FindViewById would return null and the
			// styling below would fail.
			mainFrameLayout = FindViewById<FrameLayout> (Resource.Id.frame_layout);
			mainRelativeLayout = FindViewById<RelativeLayout> (Resource.Id.relative_layout);
			mainLayout = FindViewById<LinearLayout> (Resource.Id.linear_layout);
			line1 = FindViewById<LinearLayout> (Resource.Id.line1);
			line2 = FindViewById<LinearLayout> (Resource.Id.line2);
			line3 = FindViewById<LinearLayout> (Resource.Id.line3);
			closeButton = FindViewById<ImageView> (Resource.Id.closeButton);
			button1 = FindViewById<LinearLayout> (Resource.Id.button1);
			button1Text1 = FindViewById<TextView> (Resource.Id.button1Text1);
			button1Text2 = FindViewById<TextView> (Resource.Id.button1Text2);
			button2 = FindViewById<LinearLayout> (Resource.Id.button2);
			button2Text = FindViewById<TextView> (Resource.Id.button2Text);
			line3Text = FindViewById<TextView> (Resource.Id.line3Text);

			
			// Main colors come from WellenorDroidSingleton; button1 uses the red, button2 the
			// gray.
			mainLayout.SetBackgroundColor (Color.White);
			closeButton.SetImageResource (Resource.Drawable.ChapterListCloseRed);
			closeButton.SetBackgroundColor (WellenorDroidSingleton.RedColor);
			mainFrameLayout.SetBackgroundColor (Color.White);
			button1.SetBackgroundColor (WellenorDroidSingleton.RedColor);
			button2.SetBackgroundColor (WellenorDroidSingleton.GrayColor);

			WellenorDroidSingleton.FontNormal20.applyToTextView(button1Text1);
			button1Text1.SetTextColor (Color.White);
			button1Text2.SetTextColor (Color.White);
			WellenorDroidSingleton.FontMedium32.applyToTextView(button2Text);
			button2Text.SetTextColor (Color.White);
			button2Text.Gravity = GravityFlags.Center;
			button2Text.TextAlignment = Android.Views.TextAlignment.Center;
			WellenorDroidSingleton.FontItalic22.applyToTextView(line3Text);
			line3Text.Gravity = GravityFlags.Center;
			line3Text.TextAlignment = Android.Views.TextAlignment.Center;
		}
		protected override void initTextViews ()
		{
			// Download mode shows the download texts; every other type shows the clear texts.
			if (alertDialogType == SCAlertDialogType.Download) {
				button2Text.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_download_all");
				line3Text.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_download_info");
			} else {
				button2Text.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_clear_all");
				line3Text.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_clear_info");
			}
		}

		/// <summary>
		/// Fills button1 with the mode's action label and the quoted title, e.g. Intro becomes
		/// "Intro"; a null or empty title leaves button1Text2 unchanged. The index is stored
		/// whatever the title.
		/// </summary>
		public override void setChapter (string chapterTitle, int chapterIndex){
			if (alertDialogType == SCAlertDialogType.Download) {
				button1Text1.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_download");
				if (!string.IsNullOrEmpty (chapterTitle)) {
					button1Text2.Text = "\"" + chapterTitle + "\"";
				}
			} else {
				button1Text1.Text = TaltaDex.SKLocalization.Instance.localizedString("chapter_clear");
				if (!string.IsNullOrEmpty (chapterTitle)) {
					button1Text2.Text = "\"" + chapterTitle + "\"";
				}
			}
			_chapterIndex = chapterIndex;
		}
		protected override void initButtons ()
		{
			// Handlers are attached with +=, so calling this again subscribes each one a second
			// time.
			this.closeButton.Click += CloseButton_Click;
			this.button1.Click += downloadChapter;
			this.button2.Click += downloadAllChapters;
		}
	}
}
