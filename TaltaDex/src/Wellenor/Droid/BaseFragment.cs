using System;
using Android.Runtime;
using TaltaDex;

namespace Wellenor.Droid
{
	/// <summary>
	/// Base of the app's fragments, with the app state, a log and the localized texts.
	/// </summary>
	public class BaseFragment : Android.Support.V4.App.Fragment
	{
		protected SKLog log;

		protected WellenorDroidSingleton singleton {
			get { return WellenorDroidSingleton.Instance; }
		}

		public BaseFragment()
		{
			log = new SKLog(this);
		}

		protected BaseFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			log = new SKLog(this);
		}

		public virtual string GetFragmentName()
		{
			return GetType().Name;
		}

		protected string localize(string key)
		{
			return SKLocalization.Instance.localizedString(key);
		}
	}
}
