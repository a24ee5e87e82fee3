/*
 * Download types: callbacks for a single SKDownload's finish, head request, start and progress,
 * two status enums, and listener contracts for a download task and for a scheduler that runs
 * several tasks and reports overall progress.
 */
using System;
using System.IO;
using System.Net;

namespace TaltaDex{

	/// <summary>
	/// Response, stream and error default to null, so a caller can raise it with only the fields it
	/// has, for example just an error string on failure.
	/// </summary>
	public delegate void SKDownloadRequestFinishedDelegate(SKDownload download, HttpWebResponse response = null, Stream stream = null, string error = null);
	public delegate void SKDownloadHeadRequestFinishedDelegate(SKDownload download, HttpWebResponse response = null, string error = null);
	public delegate void SKDownloadRequestPlayDelegate(SKDownload download, DateTime atTime);
	/// <summary>
	/// Byte counts are long, so sizes beyond the int range still fit.
	/// </summary>
	public delegate void SKDownloadRequestProgressDelegate(SKDownload download, long totalBytes, long downloadedBytes, double pctComplete, double transferRate);

	public enum SK_DOWNLOAD_STATUS {
		SK_DOWNLOAD_UNDEFINED,
		SK_DOWNLOAD_WAIT,
		SK_DOWNLOAD_COLLECT,
		SK_DOWNLOAD_PLAY,
		SK_DOWNLOAD_PAUSE,
		SK_DOWNLOAD_ABORT,
		SK_DOWNLOAD_FINISH
	}

	public enum SKDownloadTaskStatus
	{
		DownloadStatusInactive,
		DownloadStatusStarted,
		DownloadStatusCompleted,
		DownloadStatusError
	}

	public interface SKDownloadTaskDelegate {
		void SKDownloadTaskProgress (SKDownloadTask downloadTask, long totalBytes, long downloadedBytes, double pctComplete, double transferRate);
		void SKDownloadTaskCompleted (SKDownloadTask downloadTask, string fullFilePath, Stream dataStream);
		void SKDownloadTaskFailed (SKDownloadTask downloadTask, string error);
		void SKDownloadTaskFinishedAnalyze (SKDownloadTask downloadTask, DateTime atTime, string error);
		void SKDownloadTaskStartedDownload (SKDownloadTask downloadTask, DateTime atTime);
	}

	/// <summary>
	/// Scheduler events: one for each task started and each task finished, running overall
	/// progress, and one call for the end of all tasks.
	/// </summary>
	public interface SKDownloadSchedulerListener {
		void SKDownloadSchedulerStartedTask (SKDownloadScheduler scheduler, SKDownloadTask downloadTask);
		void SKDownloadSchedulerOverallProgress (SKDownloadScheduler scheduler, double pctComplete, double actualTransferRate);
		void SKDownloadSchedulerFinishedTask (SKDownloadScheduler scheduler, SKDownloadTask downloadTask);
		void SKDownloadSchedulerFinishedAllTasks (SKDownloadScheduler scheduler);
	}
}
