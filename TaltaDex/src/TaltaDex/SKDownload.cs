namespace TaltaDex
{
	// Named by the download delegates and listeners in SKDownloadInterface.cs.
	public class SKDownloadScheduler
	{
	}

	public class SKDownloadTask
	{
	}

	public class SKDownload
	{
	}
}
