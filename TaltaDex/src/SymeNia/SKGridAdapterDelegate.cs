/*
 * Callbacks a grid adapter can forward its count, item, item id and item view requests to, each
 * call also passing the GridView asking.
 */
using System;
using Android.Widget;
using Android.Views;
using Java.Lang;

namespace SymeNia
{
    public interface SKGridAdapterDelegate
    {
        int GetItemsCount(GridView gridView);
        Java.Lang.Object GetItem(GridView gridView, int position);
        long GetItemId(GridView gridView, int position);
        View GetView(GridView gridView, int position, View convertView, ViewGroup parent);
    }
}
