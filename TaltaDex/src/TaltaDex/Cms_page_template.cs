/*
 * Row object for the cms_page_template table. The constructor records the table name, and
 * setFields copies id, title, code, the keyed and event_enable flags, the HTML template and the
 * language id from one reader row.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
	/**
	 *
	 * Bean Class for table "cms_page_template
	 *
	 */
	public class Cms_page_template : SKBeanBase, SKBeanInterface {
		/**
		 * id		
		 */
		public 	int		id			{get;set;}
		/**
		 * title		
		 */
		public 	string		title			{get;set;}
		/**
		 * code		
		 */
		public 	string		code			{get;set;}
		/**
		 * keyed		
		 */
		public 	bool		keyed			{get;set;}
		/**
		 * html_template		
		 */
		public 	string		html_template			{get;set;}
		/**
		 * lang_id		
		 */
		public 	string		lang_id			{get;set;}
		/**
		 * event_enable		
		 */
		public 	bool		event_enable			{get;set;}



		/**
		 * CONSTRUCTORS 
		 */
		public Cms_page_template(){
			this.tableName = "cms_page_template";
		}

		/**
		 * setFields 
		 */
		public override void setFields(DbDataReader rs) {

                // A null reader returns at once and leaves every property unchanged.
                if (rs == null)
                    return;

				this.id =  SKUtils.getDBInteger(rs, "id", this.id);
				// The (string) casts throw InvalidCastException for any non-string value; there is
				// no try block here, so the exception reaches the caller.
				this.title = (string) SKUtils.notNullObject(rs["title"], this.title);
				this.code = (string) SKUtils.notNullObject(rs["code"], this.code);
				this.keyed =  SKUtils.getDBBoolean(rs, "keyed", this.keyed);
				this.html_template = (string) SKUtils.notNullObject(rs["html_template"], this.html_template);
				this.lang_id = (string) SKUtils.notNullObject(rs["lang_id"], this.lang_id);
				this.event_enable =  SKUtils.getDBBoolean(rs, "event_enable", this.event_enable);

		}//setField
	}//class

}//NameSpace
