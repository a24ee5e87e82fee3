/*
 * Base for forms that carry a bean: it keeps a validity flag that starts true and a command string
 * that starts empty. copyValue, getItem and setItem log an error and throw unless a subclass
 * overrides them.
 */
using System;
using System.Reflection;

namespace TaltaDex
{
	public class SKFormBase : SKFormInterface
	{
		public SKFormBase ()
		{
		}
		
		/// <summary>
		/// Stays true until setFormValid(false) is called; nothing in this class checks the item.
		/// </summary>
		private bool formValid = true;

		private String command = "";

		virtual public void copyValue (SKFormInterface copy)
		{
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public SKBeanInterface getItem (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public void setItem (SKBeanInterface item){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public bool isFormValid (){
			return formValid;
		}
		virtual public void setFormValid (bool formValid){
			this.formValid = formValid;
		}
		virtual public String getCommand (){
			return this.command;
		}
		virtual public void setCommand (String command) {
			this.command = command;
		}
	}
}
