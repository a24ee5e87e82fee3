/*
 * Builds an Android dialog entirely in code: a close icon, two equal action buttons side by side
 * and an italic info line. The constructor runs initView, initTextViews and initButtons in that
 * order, so the last two depend on the views the first creates, and an override of initView must
 * still set every view property. Call setChapter before showing the dialog to fill in the chapter
 * button text and index. Tapping either action button dismisses the dialog and raises
 * DialogAction.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
	/// <summary>
	/// The chapter dialog: download (or clear) this chapter or all of them. Its views are made
	/// here; ScAlertDialogPhone inflates its own layout instead.
	/// </summary>
	public class ScAlertDialog : Dialog
	{
		/// <summary>
		/// Raised after Dismiss with the tapped view as sender, so handlers tell the two buttons
		/// apart only by the index they receive.
		/// </summary>
		public event ScAlertDialogAction DialogAction;

		protected SCAlertDialogType alertDialogType;
		/// <summary>
		/// Stays -1 until setChapter runs, which makes a chapter tap indistinguishable from the
		/// all-chapters tap.
		/// </summary>
		protected int _chapterIndex = -1;

		public FrameLayout mainFrameLayout { get; protected set; }
		public LinearLayout mainLayout { get; protected set; }
		public LinearLayout line1 { get; protected set; }
		public LinearLayout line2 { get; protected set; }
		public LinearLayout line3 { get; protected set; }
		public ImageView closeButton { get; protected set; }
		public TextView chapterButton { get; protected set; }
		public TextView allChaptersButton { get; protected set; }
		public TextView infoText { get; protected set; }

		public ScAlertDialog (Activity ownerActivity, SCAlertDialogType alertDialogType = SCAlertDialogType.Download) : base (ownerActivity)
		{
			this.alertDialogType = alertDialogType;
			initView ();
			initTextViews ();
			initButtons ();
		}

		protected virtual void initView ()
		{
			// The back key and touches outside are ignored, so only the close icon or an action
			// button closes the dialog.
			this.SetCancelable (false);
			this.SetCanceledOnTouchOutside (false);

			mainFrameLayout = new FrameLayout (Context);
			mainLayout = new LinearLayout (Context);
			mainLayout.Orientation = Orientation.Vertical;
			line1 = new LinearLayout (Context);
			// Right gravity pushes the close icon to the top-right corner of the first row.
			line1.SetGravity (GravityFlags.Right);
			line2 = new LinearLayout (Context);
			line3 = new LinearLayout (Context);

			closeButton = new ImageView (Context);
			closeButton.Id = Resource.Id.closeButton;
			closeButton.SetImageResource (Resource.Drawable.ChapterListCloseRed);
			closeButton.SetBackgroundColor (WellenorDroidSingleton.RedColor);
			chapterButton = newButton (Resource.Id.button1, WellenorDroidSingleton.RedColor);
			allChaptersButton = newButton (Resource.Id.button2, WellenorDroidSingleton.GrayColor);
			infoText = new TextView (Context);
			infoText.Id = Resource.Id.line3Text;
			infoText.Gravity = GravityFlags.Center;
			WellenorDroidSingleton.FontItalic22.applyToTextView (infoText);

			line1.AddView (closeButton);
			// Width 0 with weight 1 on both buttons splits the row into two equal halves, each 70
			// dp tall.
			line2.AddView (chapterButton, new LinearLayout.LayoutParams (0, SymeNia.SKAndroidHelper.dipToPx (70), 1));
			line2.AddView (allChaptersButton, new LinearLayout.LayoutParams (0, SymeNia.SKAndroidHelper.dipToPx (70), 1));
			line3.AddView (infoText, new LinearLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
			mainLayout.AddView (line1);
			mainLayout.AddView (line2);
			mainLayout.AddView (line3);
			mainLayout.SetBackgroundColor (Color.White);
			mainFrameLayout.AddView (mainLayout);
			SetContentView (mainFrameLayout);
		}

		/// <summary>
		/// Used for both action buttons, which then differ only in id and background colour.
		/// </summary>
		protected TextView newButton (int id, Color color)
		{
			TextView button = new TextView (Context);
			button.Id = id;
			button.Gravity = GravityFlags.Center;
			button.SetBackgroundColor (color);
			button.SetTextColor (Color.White);
			WellenorDroidSingleton.FontMedium32.applyToTextView (button);
			return button;
		}

		protected virtual void initTextViews ()
		{
			// Any type other than Download selects the clear strings.
			bool download = alertDialogType == SCAlertDialogType.Download;
			allChaptersButton.Text = TaltaDex.SKLocalization.Instance.localizedString (download ? "chapter_download_all" : "chapter_clear_all");
			infoText.Text = TaltaDex.SKLocalization.Instance.localizedString (download ? "chapter_download_info" : "chapter_clear_info");
		}

		public virtual void setChapter (string chapterTitle, int chapterIndex)
		{
			string text = TaltaDex.SKLocalization.Instance.localizedString (alertDialogType == SCAlertDialogType.Download ? "chapter_download" : "chapter_clear");
			// A title of Intro appends a space and "Intro" in quotes to the localized text, while
			// a null or empty title leaves the localized text alone.
			chapterButton.Text = string.IsNullOrEmpty (chapterTitle) ? text : text + " \"" + chapterTitle + "\"";
			_chapterIndex = chapterIndex;
		}

		protected virtual void initButtons ()
		{
			this.closeButton.Click += CloseButton_Click;
			this.chapterButton.Click += downloadChapter;
			this.allChaptersButton.Click += downloadAllChapters;
		}

		protected void CloseButton_Click (object sender, EventArgs e)
		{
			Dismiss ();
		}

		/// <summary>
		/// Acts on the chapter the dialog was set to.
		/// </summary>
		protected void downloadChapter (object sender, EventArgs e)
		{
			// The dialog is already dismissed when the handlers run.
			Dismiss ();
			if (DialogAction != null) DialogAction (this, sender, _chapterIndex);
		}

		/// <summary>
		/// Acts on all chapters, which the handlers receive as index -1.
		/// </summary>
		protected void downloadAllChapters (object sender, EventArgs e)
		{
			Dismiss ();
			if (DialogAction != null) DialogAction (this, sender, -1);
		}
	}

	/// <summary>
	/// Selects the download or clear wording, and Download is the constructor's default.
	/// </summary>
	public enum SCAlertDialogType
	{
		Download,
		Clear
	}

	/// <summary>
	/// Passes the chapter index the dialog was set to.
	/// </summary>
	public delegate void ScAlertDialogAction(ScAlertDialog dialog, object sender, int chapterIndex);
}
