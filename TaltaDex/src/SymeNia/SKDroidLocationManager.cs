namespace SymeNia
{
	/// <summary>
	/// Location manager of the app; the activities tell it when the app goes to the background.
	/// </summary>
	public class SKDroidLocationManager
	{
		public static bool isAppInBackground { get; protected set; }

		public static void setAppBackgroundStatus (bool inBackground)
		{
			isAppInBackground = inBackground;
		}
	}
}
