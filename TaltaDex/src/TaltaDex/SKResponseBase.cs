/*
 * Base response holding a list of exceptions and an integer SQL result, which start empty and at
 * 0. The facade reads getExceptions().Count to decide whether an action failed and adds caught
 * exceptions through addException. The form, item and item-list accessors log an error and throw
 * unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaltaDex
{
	public class SKResponseBase : SKResponseInterface
	{
		public SKResponseBase ()
		{
		}
		private int sqlResult = 0;

		private List<Exception> exceptions = new List<Exception>();

		virtual public SKFormInterface getForm (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public void setForm (SKFormInterface item){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public List<SKBeanInterface> getItemList (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}


		virtual public void setItemList (List<SKBeanInterface> items){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public  SKBeanInterface getItemTable (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public  void setItemTable (SKBeanInterface table){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		/// <summary>
		/// Returns the live list, not a copy, so a caller's changes show up in the response.
		/// </summary>
		virtual public  List<Exception> getExceptions (){
			return exceptions;
		}

		virtual public  void setExceptions (List<Exception> exceptions){
			// Keeps the given list itself; after a null list, getExceptions().Count, addException
			// and addExceptions all throw.
			this.exceptions = exceptions;
		}

		virtual public  void addException (Exception exception){
			exceptions.Add (exception);
		}

		virtual public  void addExceptions (List<Exception> exceptions){
			// AddRange throws on a null argument.
			this.exceptions.AddRange (exceptions);
		}

		virtual public  int getSqlResult (){
			return sqlResult;
		}

		virtual public  void setSqlResult (int sqlResult){
			this.sqlResult = sqlResult;
		}
	}
}
