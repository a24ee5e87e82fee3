/*
 * Posts a request's JSON body to the base URL joined with the request's endpoint, and fills the
 * response object that the request itself supplies. On HTTP 200 the payload is parsed into that
 * response. Any other status adds an error entry with the status code and payload, and a missing
 * response adds the transport exception. Errors are recorded on the response rather than thrown,
 * so callers must check it. CallAsync runs the same call on a thread-pool task and passes the
 * filled response to the callback.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Runtime;
using Android.Widget;
using Newtonsoft.Json;
using TaltaDex.Helpers;


namespace TaltaDex
{
    public class SKJsonRestAdapter : SKRestAdapter
    {
        public SKJsonRestAdapter(String Url, int ConnectionTimeout) : base(Url, ConnectionTimeout) { }

        protected SKApiResponseInterface Call(SKJsonApiRequestInterface request)
        {
            // The response is created before the try block, so a failure while building the body
            // or sending still returns this object with the exception attached.
            var response = request.GetResponseInterface();
            try
            {
                string body = request.GetRequestJsonString();
                var webResponse = this.SendPostDatas(SKFSUtils.AppendPathComponent(this.Url, request.getEndpoint()), body);

                if (webResponse.Response != null)
                {
                    var payload = this.ReadPayloadFromResponse(webResponse.Response, true);

                    if (webResponse.Response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        response.parseJsonResponse(payload);
                    }
                    else
                    {
                        response.addException(
                                new ExceptionRes(ExceptionRes.TypeError, webResponse.Response.StatusCode.ToString(), payload)
                                );
                    }
                }
                else
                {
                    // No HTTP response came back, so the exception kept in the send result is
                    // recorded instead.
                    response.addException(new ExceptionRes(webResponse.Exception, ExceptionRes.TypeError));
                }

            }
            catch (Exception ex)
            {
                response.addException(new ExceptionRes(ex, ExceptionRes.TypeError));
            }


            return response;
        }

        /// <summary>
        /// Because this is async void, callers cannot await it or observe its exceptions, and the
        /// callback runs on the worker thread rather than the caller's thread.
        /// </summary>
        protected async void CallAsync(SKJsonApiRequestInterface request,RestCallback callback)
        {
            await Task.Run(() =>
            {
                var Result = this.Call(request);
          
                if (callback != null)
                {
                    callback(this, Result);
                }

            });
        }

        protected override System.Net.HttpWebRequest CreateNewRequest(string url)
        {
            System.Net.HttpWebRequest WR = base.CreateNewRequest(url);
            WR.Accept = "application/json";
            WR.ContentType = "application/json";

            return WR;
        }
            
    }
}
