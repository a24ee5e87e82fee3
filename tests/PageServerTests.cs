using System;
using System.IO;
using System.Net;
using Xunit;

namespace Wellenor.Tests
{
	public class PageServerTests
	{
		/// <summary>A page is fetched as the app does, its absolute URL sent through http_proxy to the page server.</summary>
		[Fact]
		public void ServesPagesThroughProxy ()
		{
			var server = new PageServer.PageServer ();
			server.Start (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "pages"), 0);
			try {
				var proxy = new WebProxy ("http://127.0.0.1:" + server.Port);
				var request = (HttpWebRequest)WebRequest.Create ("http://magazine-pages.example/rivista/it/hires/pdf_page_001.jpg");
				request.Proxy = proxy;
				using (var response = (HttpWebResponse)request.GetResponse ())
				using (var body = new MemoryStream ()) {
					response.GetResponseStream ().CopyTo (body);
					Assert.Equal ("image/jpeg", response.ContentType);
					Assert.Equal (new byte [] { 0xFF, 0xD8 }, new [] { body.ToArray () [0], body.ToArray () [1] });
				}
				request = (HttpWebRequest)WebRequest.Create ("http://magazine-pages.example/rivista/it/hires/pdf_page_999.jpg");
				request.Proxy = proxy;
				var e = Assert.Throws<WebException> (() => request.GetResponse ().Dispose ());
				Assert.Equal (HttpStatusCode.NotFound, ((HttpWebResponse)e.Response).StatusCode);
			} finally {
				server.Stop ();
			}
		}
	}
}
