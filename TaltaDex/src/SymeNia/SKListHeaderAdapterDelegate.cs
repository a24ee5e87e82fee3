/*
 * Data source for a sectioned list adapter: items are addressed by section plus an SKIndexPath,
 * headers and items get their own views and ids, and ItemSelected reports a tap on an item.
 */
using Android.Widget;
using Android.Views;
using Java.Lang;

namespace SymeNia
{
    public interface SKListHeaderAdapterDelegate
    {
        long GetSectionId(SKListHeaderAdapter adapter, int section);
        long GetItemId(SKListHeaderAdapter adapter, SKIndexPath indexPath);

        int GetSectionsCount(SKListHeaderAdapter adapter);
        int GetCountInSection(SKListHeaderAdapter adapter, int section);
        View GetViewForHeader(SKListHeaderAdapter adapter, int section, View convertView, ViewGroup parent);
        View GetViewForItem(SKListHeaderAdapter adapter, SKIndexPath indexPath, View convertView, ViewGroup parent);
        void ItemSelected(SKListHeaderAdapter adapter, SKIndexPath indexPath);
    }
}
