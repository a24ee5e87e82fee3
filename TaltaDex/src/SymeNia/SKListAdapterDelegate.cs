/*
 * Callbacks for a list adapter, like the grid delegate but adding GetItemViewType so rows built
 * from different layouts can be told apart.
 */
using System;
using Android.Widget;
using Android.Views;
using Java.Lang;

namespace SymeNia
{
    public interface SKListAdapterDelegate
    {
        int GetItemsCount(ListView listView);
        Java.Lang.Object GetItem(ListView listView, int position);
        long GetItemId(ListView listView, int position);
        int GetItemViewType(ListView listView, int position);
        View GetView(ListView listView, int position, View convertView, ViewGroup parent);
    }
}
