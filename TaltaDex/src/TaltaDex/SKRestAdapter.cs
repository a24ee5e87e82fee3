/*
 * HTTP helper that posts UTF-8 bodies to a URL and wraps the result in SKWebResponse.
 * CreateNewRequest sets the timeout, turns off caching and the 100-continue handshake, and marks
 * the body as form-urlencoded. SendPostDatas writes the bytes and returns either the response or
 * the caught exception, so callers inspect the SKWebResponse instead of catching.
 * ReadPayloadFromResponse reads the whole body, logs it, and closes the response unless close is
 * false.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

using Java.Net;
using System.Net.Cache;
using Console = System.Console;

namespace TaltaDex
{
	public class SKRestAdapter : SKRestAdapterInterface
	{

		public String Url { get; protected set; }
		public int ConnectionTimeout { get; protected set; }

		protected SKLog log;
		public SKRestAdapter(String Url, int ConnectionTimeout)
		{
			log = new SKLog(this);
			this.Url = Url;
			this.ConnectionTimeout = ConnectionTimeout;
		}

		protected virtual HttpWebRequest CreateNewRequest(String url)
		{
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(@url);
			request.ServicePoint.Expect100Continue = false;

			// HttpWebRequest.Timeout is in milliseconds.
			request.Timeout = ConnectionTimeout;
			request.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);

			request.Accept = @"*/*";
			request.ContentType = @"application/x-www-form-urlencoded";
			return request;
		}

		protected string ReadPayloadFromResponse(HttpWebResponse response, Boolean close = true)
		{
			StreamReader srResponseStream = new StreamReader(response.GetResponseStream());
			String result = srResponseStream.ReadToEnd();

			log.iinfo(result);
			srResponseStream.Close();
			if (close) CloseResponse(response);

			return result;
		}

		protected void CloseResponse(HttpWebResponse response)
		{
			response.Close();
		}

		protected SKWebResponse SendPostDatas(String url, String postData)
		{
			try
			{
				byte[] data = Encoding.UTF8.GetBytes(postData);

				SKLog.debug(String.Format("Posting {0} bytes to {1}", data.Length, url));
				HttpWebRequest request = CreateNewRequest(url);
				request.Method = @"POST";

				// ContentLength must be the byte count, not the character count; for example, "é"
				// is one character but two bytes in UTF-8.
				request.ContentLength = data.Length;

				Stream postStream = request.GetRequestStream();
				postStream.Write(data, 0, data.Length);
				postStream.Close();
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				data = null;
				postData = null;
				return new SKWebResponse(response);
			}
			catch (WebException ex)
			{
				SKLog.log(ex);
				// A WebException from an HTTP error status still carries the server's response,
				// and SKWebResponse keeps it.
				return new SKWebResponse(ex);
			}
			catch (Exception ex)
			{
				SKLog.log(ex);
				return new SKWebResponse(ex);
			}
		}
	}

	public class SKWebResponse
	{
		public HttpWebResponse Response { get; set; }
		public Exception Exception { get; set; }

		public SKWebResponse() { }
		public SKWebResponse(HttpWebResponse Response)
		{
			this.Response = Response;
		}
		public SKWebResponse(WebException Exception)
		{
			this.Exception = Exception;
			// Response is left null when the failure produced no HTTP reply, as with a timeout or
			// a name lookup error.
			this.Response = Exception.Response as HttpWebResponse;
		}
		public SKWebResponse(Exception Exception)
		{
			this.Exception = Exception;
			if (Exception is WebException)
			{
				this.Response = (Exception as WebException).Response as HttpWebResponse;
			}
		}
	}
}
