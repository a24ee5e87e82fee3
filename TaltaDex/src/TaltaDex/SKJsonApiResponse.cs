/*
 * Base for JSON API responses. parseJsonResponse fills the public properties from a reply body,
 * and errors collect in a list of ExceptionRes. Every item and form accessor logs and then throws,
 * so a subclass that carries data must override the ones it uses. Exceptions can be added either
 * as ExceptionRes records or as .NET Exceptions, and getExceptions converts them back into
 * Exceptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaltaDex
{
    public class SKJsonApiResponse : SKApiResponseInterface, SKResponseInterface
	{
		public int sqlResult { get; set; }
		public String filePath { get; set; } = "";

		protected List<ExceptionRes> exceptions = new List<ExceptionRes>();

		/// <summary>
		/// It has no getter, and each assignment appends, so an exception value in the JSON adds a
		/// record without clearing the earlier ones.
		/// </summary>
		public ExceptionRes exception { set { exceptions.Add(value); } }

		public virtual SKFormInterface getForm()
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual void setForm(SKFormInterface item)
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual List<SKBeanInterface> getItemList()
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual void setItemList(List<SKBeanInterface> items)
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual SKBeanInterface getItemTable()
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual void setItemTable(SKBeanInterface table)
		{
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		public virtual Boolean hasResExceptions()
		{
			return exceptions.Count > 0;
		}

		public virtual ExceptionRes getFirstResException()
		{
			if (exceptions.Count > 0)
			{
				return exceptions[0];
			}
			// With no errors this returns a blank ExceptionRes, never null.
			return new ExceptionRes();
		}

		public virtual List<ExceptionRes> getResExceptions()
		{
			// Returns the live list, so a caller's changes show up in this response.
			return exceptions;
		}

		public virtual void setExceptions(List<ExceptionRes> exceptions)
		{
			// Swaps in the caller's list by reference, so later additions go into that list.
			this.exceptions = exceptions;
		}

		public virtual void addException(ExceptionRes exception)
		{
			exceptions.Add(exception);
		}

		public virtual void addExceptions(List<ExceptionRes> exceptions)
		{
			this.exceptions.AddRange(exceptions);
		}

        public virtual int getSqlResult()
        {
            return sqlResult;
        }

        public virtual void setSqlResult(int sqlResult)
        {
            this.sqlResult = sqlResult;
        }

        List<Exception> SKResponseInterface.getExceptions()
		{
			List<Exception> result = new List<Exception>();
			foreach (ExceptionRes exc in exceptions)
			{
				// A record made from an Exception gives back that same object; any other record
				// gets a new Exception built by getThrowable.
				result.Add(exc.InnerException != null ? exc.InnerException : exc.getThrowable());
			}
			return result;
		}

		public void setExceptions(List<Exception> exceptions)
		{
			// Clears the current list in place, whereas the ExceptionRes overload replaces the
			// reference.
			this.exceptions.Clear();
			addExceptions(exceptions);
		}

		public void addException(Exception exception)
		{
			addException(new ExceptionRes(exception));
		}

		public void addExceptions(List<Exception> exceptions)
		{
			foreach (Exception exc in exceptions)
			{
				addException(exc);
			}
		}

		public virtual void parseJsonResponse(string jsonString)
		{
			// PopulateObject sets only the members present in the JSON; all others keep their
			// current values.
			Newtonsoft.Json.JsonConvert.PopulateObject(jsonString, this);
		}
	}
}
