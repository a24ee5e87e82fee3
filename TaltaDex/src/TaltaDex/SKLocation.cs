namespace TaltaDex
{
	// Named by SKLocationManagerListener.
	public class SKLocationManager
	{
	}

	public class SKLocation
	{
	}
}
