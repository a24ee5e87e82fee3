using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
	/**
	 *
	 * Bean Primary Key Class for table "cms_menu
	 *
	 */
	public class Cms_menu_pkey : SKPKeyBase, SKPkeyInterface	{
		/**
		 * id		
		 */
		public 	int		id			{get;set;}

		/**
		 * CONSTRUCTORS 
		 */
		public Cms_menu_pkey(){
		}
		
		public Cms_menu_pkey(int id){
			this.id = id;
		}


	}//class

}//NameSpace
