/*
 * App-wide access point for the facade, the current user and CMS image URLs.
 */
namespace TaltaDex
{
	public interface SKAppSingletonInterface
	{
		SKGenericEJBFacade GetFacade();
		void setUser(SKUser user);
		SKUser getUser();
		string GetFullUrlForCmsImage(string imageName);
	}

}
