/*
 * Operations recorded in store-locator usage logs, and the kinds of notification.
 */
namespace TaltaDex
{
	/// <summary>
	/// Values are implicit; the trailing comments give each ordinal, so inserting a member shifts
	/// every later number, and anything stored as a number would then read differently.
	/// </summary>
	public enum SKStoreLocatorLogOperation
	{
		AppStarted, //0
		AppClosed, //1
		AppBackgrounded, //2
		AppForegrounded, //3
		StoreSelected, //4
		StoreCall, //5
		StoreEmail, //6
		StoreDirections, //7
		StoreSocial, //8
		EventSelected, //9
		EventCall, //10
		EventEmail, //11
		EventDirections, //12
		EventSocial, //13
		HomeSelected, //14
		PlacesSelected, //15
		MapSelected, //16
		CreditsSelected, //17
		Cat1Selected, //18
		Cat2Selected, //19
		EventListSelected, //20
		PlacemarkSelected, //21
		LinkVisited, //22
		AdClicked, //23
		GallivantApilogOpAlertSent, //24
		Search, //25
		Login, //26
		Logout, //27
		DbDownload, //28
		DbDownloadFailed, //29
		CmsNodeView, //30
		CmsPageView, //31
		CmsEventView //32
	};
		
	public enum SKStoreLocatorNotificationType
	{
		Unknown,
		Event,
		Shop
	};


}
