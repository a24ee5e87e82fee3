/*
 * Base request carried through SKGenericEJBFacade. It names the action class (class_path and
 * class_name), the method, the user whose database manager the action receives, the SQL options
 * and a no-messages flag. Accessors for the item, item list, form, primary key and response
 * factory throw unless a subclass overrides them. The facade calls getResponseInterface first, so
 * every executable request must override it. The static strings are method names, each equal to
 * its own field name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaltaDex
{
	public class SKRequestBase : SKRequestInterface
	{
		protected bool noMessages = false;
		protected SKBeanInterface itemTable;
		protected SKFormInterface form;
		protected List<SKFormInterface> itemList;
		protected String method="";
		protected String command="";
		/// <summary>
		/// The facade joins class_path and class_name as class_path + "." + class_name to find the
		/// action type, unless the settings' Actions table supplies other names.
		/// </summary>
		protected String class_path = "";
		protected String class_name = "";
		/// <summary>
		/// A guest SKUser whose manager was built without a path and so has no open connection; the
		/// facade hands that manager to the action unless setUser supplies another user.
		/// </summary>
		protected SKUser user = new SKUser();
		
		/// <summary>
		/// Starts with empty filter, ordering and grouping and a limit of 10000.
		/// </summary>
		protected SKSqlOptions sqlOptions = new SKSqlOptions ();

		public SKRequestBase (){
		}
		virtual public String getMethod (){
			return method;
		}
		virtual public void setMethod (String method){
			this.method = method;
		}
		virtual public String getClass_name (){
			return class_name;
		}
		virtual public void setClass_name (String class_name){
			this.class_name = class_name;
		}
		virtual public String getClass_path (){
			return class_path;
		}
		virtual public void setClass_path (String class_path){
			this.class_path = class_path;
		}
		virtual public SKBeanInterface getItemTable (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public void setItemTable (SKBeanInterface item){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public List<SKBeanInterface> getItemList (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public void setItemList (List<SKBeanInterface> itemList){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public SKFormInterface getForm (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public void setForm (SKFormInterface item){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public SKPkeyInterface getPkey (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public void setPkey (SKPkeyInterface o){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		virtual public SKSqlOptions getSqlOptions (){
			return sqlOptions;
		}
		virtual public void setSqlOptions (SKSqlOptions options){
			this.sqlOptions = options;
		}

		/// <summary>
		/// Plain static fields rather than constants, so they can't serve as case labels in a
		/// switch.
		/// </summary>
		static public String move_up = "move_up";
		static public String move_down = "move_down";
		static public String move_into = "move_into";

		static public String format_excel = "format_excel";
		static public String format_csv = "format_csv";

		static public String getExcel = "getExcel";

		static public String getItem = "getItem";
		static public String getList = "getList";
		static public String delete = "delete";

		static public String insert = "insert";
		static public String fastInsert = "fastInsert";
		static public String fastAppend = "fastAppend";
		static public String update = "update";
		static public String check = "check";
		static public String move = "move";
		static public String copy = "copy";
		static public String create = "create";

		virtual public SKResponseInterface getResponseInterface (){
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
		
		virtual public SKUser getUser (){
			return user;
		}
		/// <summary>
		/// A null user makes the facade's lookup of user.conn fail; that exception is caught and
		/// added to the response.
		/// </summary>
		virtual public void setUser (SKUser user){
			this.user = user;
		}

		virtual public bool isNoMessages()
		{
			return noMessages;
		}

		virtual public void setNoMessages(bool NoMessages)
		{
			this.noMessages = NoMessages;
		}
	}
}
