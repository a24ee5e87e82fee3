namespace TaltaDex.UI
{
	/// <summary>
	/// The app's progress HUD; each platform sets SharedInstance to its own.
	/// </summary>
	public abstract class SKProgressHud
	{
		public static SKProgressHud SharedInstance { get; protected set; }

		public abstract void ChangeContext (object context);

		public abstract void Hide (bool animated);
	}
}
