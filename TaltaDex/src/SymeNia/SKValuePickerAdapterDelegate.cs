/*
 * Two callback contracts: one lets a caller style each TextView of a value picker adapter, the
 * other reports which picker item was chosen and at what index.
 */
using Android.Widget;
using Android.Views;
using Java.Lang;

namespace SymeNia
{
    public interface SKValuePickerAdapterDelegate
    {
        void valuePickerAdapterCustomizeTextView(SKValuePickerAdapter adapter, TextView textView, ViewGroup parent, bool isDropDown);
    }


    public interface SKValuePickerDelegate
    {
        void valuePickerItemSelected(SKValuePicker valuePicker, SKValuePickerItem element, int atIndex);
    }
}
