namespace Wellenor.Droid
{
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
