using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
	/**
	 *
	 * Bean Primary Key Class for table "cms_page_template
	 *
	 */
	public class Cms_page_template_pkey : SKPKeyBase, SKPkeyInterface	{
		/**
		 * id		
		 */
		public 	int		id			{get;set;}

		/**
		 * CONSTRUCTORS 
		 */
		public Cms_page_template_pkey(){
		}
		
		public Cms_page_template_pkey(int id){
			this.id = id;
		}

	}//class

}//NameSpace
