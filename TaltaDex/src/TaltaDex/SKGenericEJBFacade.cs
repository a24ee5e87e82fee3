/*
 * Runs a request by building an action through reflection. The class name and namespace come from
 * the request unless the settings' Actions table has an entry for the request's type name. The
 * action gets the request user's database manager, and its response is returned. Failures are
 * added to that response, and with EnableErrorList on, the response's exceptions are also kept for
 * popErrorList.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
	public class SKGenericEJBFacade : SKGenericEjbRemote
	{
		private SKAppSettings AppSettings;
		public bool EnableErrorList { get; set; }
		private List<Exception> errorList { get; set; } = new List<Exception> ();

		public SKGenericEJBFacade () {

		}

		public SKGenericEJBFacade (SKAppSettings AppSettings) {
			this.AppSettings = AppSettings;
		}

		public SKResponseInterface execute(SKRequestInterface request)
		{
			// Taken before the try, so a request type that doesn't override getResponseInterface
			// makes execute throw instead of returning a response.
			SKResponseInterface response = request.getResponseInterface();
			var requestClassName = request.getClass_name ();
			var requestClassPath = request.getClass_path ();

			if (AppSettings != null && AppSettings.Actions != null) {
				var action = AppSettings.Actions.GetAction (request.GetType ().Name);
				if (action != null) {
					requestClassName = action.ActionClass_name;
					requestClassPath = action.ActionClass_path;
				}
			}

			try {
				SKActionInterface action = (SKActionInterface)System.Activator.CreateInstance(
					System.Type.GetType(requestClassPath + "." + requestClassName));
				action.setConn(request.getUser().conn);
				response = action.execute(request);
				if (response.getExceptions().Count > 0 && !EnableErrorList) {
					return response;
				}
			} catch (Exception ex) {
				SKLog.error ("Error Action " + requestClassName + " (method): " + request.getMethod () + "\nmessage: " + ex);
				response.addException (ex);
			}	

			if (response.getExceptions ().Count > 0 && EnableErrorList) {
				errorList.AddRange (response.getExceptions ());
			}

			return response;
		}

		public bool reloadEjbCache()
		{
			return false;
		}

		public List<Exception> popErrorList ()
		{
			var current = new List<Exception> (errorList);
			errorList = new List<Exception> ();
			return current;
		}

	}
}
