/*
 * Fragment whose OnCreateView returns the view given to its constructor instead of inflating one.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Wellenor.Droid
{
	/// <summary>
	/// A fragment that shows a view made beforehand.
	/// </summary>
	public class WellenorSimpleFragment : BaseFragment
	{
		protected View _view;

		public WellenorSimpleFragment(View view)
		{
			_view = view;
		}

		/// <summary>
		/// When the runtime creates the fragment through this constructor, its view is null and
		/// OnCreateView returns null.
		/// </summary>
		protected WellenorSimpleFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return _view;
		}
	}
}
