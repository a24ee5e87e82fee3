/*
 * A FragmentPagerAdapter backed by a plain list, where page positions follow the order in which
 * fragments or views are added. Plain views are first wrapped in WellenorSimpleFragment.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Views;

using SymeNia;

namespace Wellenor.Droid
{
	public class WellenorSimpleFragmentPagerAdapter : FragmentPagerAdapter
	{
		List<Android.Support.V4.App.Fragment> _fragmentList = new List<Android.Support.V4.App.Fragment>();

		public WellenorSimpleFragmentPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
		{
		}

		public override int Count
		{
			get { return _fragmentList.Count; }
		}

		/// <summary>
		/// Returns the stored instance rather than a new fragment; a position outside the list
		/// throws.
		/// </summary>
		public override Android.Support.V4.App.Fragment GetItem(int position)
		{
			return _fragmentList[position];
		}

		public void AddFragment(BaseFragment fragment)
		{
			_fragmentList.Add(fragment);
		}

		public void AddView(View view)
		{
			_fragmentList.Add(new WellenorSimpleFragment(view));
		}

		public void AddListOfViews(List<View> listOfViews)
		{
			foreach (var view in listOfViews)
			{
				_fragmentList.Add(new WellenorSimpleFragment(view));
			}
		}

		public void ClearFragmentList()
		{
			_fragmentList.Clear();
		}
	}
}
