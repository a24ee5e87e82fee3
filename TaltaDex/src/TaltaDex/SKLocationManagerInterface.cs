/*
 * Accuracy levels for location requests, and a listener told when the manager is ready, is denied
 * authorization, has a new location, or fails.
 */
namespace TaltaDex
{
    /**
     * Enumerable registry that tells the desired Accuracy of a SKLocation 
     */
	public enum SKLocationAccuracy {
		Hight,
		Medium,
		Low
	}


	public interface SKLocationManagerListener
	{
		void SKLocationManagerReady (SKLocationManager locationManager);
		void SKLocationManagerAuthDenied (SKLocationManager locationManager);
		void SKLocationManagerUpdate (SKLocationManager locationManager, SKLocation location);
		void SKLocationManagerError (SKLocationManager locationManager, int errorCode, string ErrorDescription);
	}

}
