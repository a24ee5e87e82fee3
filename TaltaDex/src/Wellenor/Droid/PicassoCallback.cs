using System;
using Square.Picasso;

namespace Wellenor.Droid
{
	/// <summary>
	/// Picasso callback that reports whether the image loaded.
	/// </summary>
	public class PicassoCallback : Java.Lang.Object, ICallback
	{
		protected EventHandler<bool> finished;

		public PicassoCallback(EventHandler<bool> finished)
		{
			this.finished = finished;
		}

		public void OnSuccess()
		{
			finished(this, true);
		}

		public void OnError()
		{
			finished(this, false);
		}
	}
}
