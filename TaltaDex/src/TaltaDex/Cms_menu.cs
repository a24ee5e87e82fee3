using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
	/**
	 *
	 * Bean Class for table "cms_menu
	 *
	 */
	public class Cms_menu : SKBeanBase, SKBeanInterface, IComparable {
		/**
		 * id		
		 */
		public 	int		id			{get;set;}
		/**
		 * title		
		 */
		public 	string		title			{get;set;}
		/**
		 * description		
		 */
		public 	string		description			{get;set;}
		/**
		 * space_id		
		 */
		public 	int		space_id			{get;set;}
		/**
		 * application_id		
		 */
		public 	int		application_id			{get;set;}
		/**
		 * menu_type_key		
		 */
		public 	string		menu_type_key			{get;set;}
		/**
		 * keyed		
		 */
		public 	bool		keyed			{get;set;}
		/**
		 * deleted		
		 */
		public 	bool		deleted			{get;set;}
		/**
		 * icon		
		 */
		public 	string		icon			{get;set;}
		/**
		 * level_up		
		 */
		public 	int		level_up			{get;set;}
		/**
		 * level_order		
		 */
		public 	int		level_order			{get;set;}
		/**
		 * level_path		
		 */
		public 	string		level_path			{get;set;}
		/**
		 * level_row		
		 */
		public 	int		level_row			{get;set;}
		/**
		 * level_title		
		 */
		public 	string		level_title			{get;set;}
		/**
		 * lang_id		
		 */
		public 	string		lang_id			{get;set;}
		/**
		 * ext_code_str		
		 */
		public 	string		ext_code_str			{get;set;}
		/**
		 * ext_code_int		
		 */
		public 	int		ext_code_int			{get;set;}

		//--- RESULTSET CUSTOM FIELDS BY SELECT
		/**
		 * application_title		
		 */
		public 	string		application_title			{get;set;}
		/**
		 * application_code		
		 */
		public 	string		application_code			{get;set;}



		/**
		 * CONSTRUCTORS 
		 */
		public Cms_menu(){
			this.tableName = "cms_menu";
		}
		
		public Cms_menu(string title,string description) {
			this.tableName = "cms_menu";
			this.title = title;
			this.description = description;
		}

		/**
		 * setFields 
		 */
		public override void setFields(DbDataReader rs) {

                if (rs == null)
                    return;

				this.id =  SKUtils.getDBInteger(rs, "id", this.id);
				this.title = (string) SKUtils.notNullObject(rs["title"], this.title);
				this.description = (string) SKUtils.notNullObject(rs["description"], this.description);
				this.space_id =  SKUtils.getDBInteger(rs, "space_id", this.space_id);
				this.application_id =  SKUtils.getDBInteger(rs, "application_id", this.application_id);
				this.menu_type_key = (string) SKUtils.notNullObject(rs["menu_type_key"], this.menu_type_key);
				this.keyed =  SKUtils.getDBBoolean(rs, "keyed", this.keyed);
				this.deleted =  SKUtils.getDBBoolean(rs, "deleted", this.deleted);
				this.icon = (string) SKUtils.notNullObject(rs["icon"], this.icon);
				this.level_up =  SKUtils.getDBInteger(rs, "level_up", this.level_up);
				this.level_order =  SKUtils.getDBInteger(rs, "level_order", this.level_order);
				this.level_path = (string) SKUtils.notNullObject(rs["level_path"], this.level_path);
				this.level_row =  SKUtils.getDBInteger(rs, "level_row", this.level_row);
				this.level_title = (string) SKUtils.notNullObject(rs["level_title"], this.level_title);
				this.lang_id = (string) SKUtils.notNullObject(rs["lang_id"], this.lang_id);
				this.ext_code_str = (string) SKUtils.notNullObject(rs["ext_code_str"], this.ext_code_str);
				this.ext_code_int =  SKUtils.getDBInteger(rs, "ext_code_int", this.ext_code_int);

				//--- RESULTSET CUSTOM FIELDS BY SELECT	
				this.application_title = (string) SKUtils.notNullObject(rs["app_title"], this.application_title);
				this.application_code = (string) SKUtils.notNullObject(rs["app_code"], this.application_code);

		}//setField

		/**
		 * CLASS TO STRING
		 */
		public override String ToString(){
			return "[Cms_menu: "
						+"id="+this.id  //PRIMARY KEY 
						+", title="+this.title 
						;
		}//ToString		

		/**
		 * Static method return a tree of objects from list, nodes whose level_up is not in the list go under the root
		 */		
		public static SKTreeNode<Cms_menu> CreateTreeFromList(List<Cms_menu> items) {
        if (items != null)
            {
            Dictionary<int, SKTreeNode<Cms_menu>> treeKeyNodes = new Dictionary<int, SKTreeNode<Cms_menu>>();
            
			Dictionary<int, int> nodeRowNumber = new Dictionary<int, int>();
			
			SKTreeNode<Cms_menu> root = new SKTreeNode<Cms_menu>(new Cms_menu());
			treeKeyNodes.Add(0,root);
			
            List<Cms_menu> remainsList = new List<Cms_menu>();

            remainsList = new List<Cms_menu>(items);

			//rendo piu veloce cercare l'oggetto per lookup dizionario
			Dictionary<int, Cms_menu> lookup = new Dictionary<int, Cms_menu>();
            foreach (Cms_menu item in remainsList)
            {
                lookup.Add(item.id,item);
			}


			// Iterate while my remains contains a nodes
            int bigiterator = 0;
			while (remainsList.Count > 0) {
				
				if(bigiterator>remainsList.Count){
					SKLog.error("Generazione lista dms interrotta per possibile LOOP !!!!"); 
					throw new Exception("Generazione lista dms interrotta per possibile LOOP !!!!");
				}
				
				foreach(Cms_menu child in remainsList) {

                    SKTreeNode<Cms_menu> parent = null;
                    if(treeKeyNodes.TryGetValue(child.level_up,out parent)){
						// Find parent node by level_up
						
						// Create a Tree Item and add it to the parent's children, including parent reference
						SKTreeNode<Cms_menu> newTreeNodeItem = new SKTreeNode<Cms_menu>(child,parent);

						// Keep track of my new item
						// Critical to ensure quick parent node lookup
						treeKeyNodes.Add(child.id,newTreeNodeItem);
						
						//tengo conto della progressione di righe x ogni nodo del tree
						int seq = 0;
						if(!nodeRowNumber.TryGetValue(child.level_up,out seq)){
							seq = -1;
						}
						seq++;
						nodeRowNumber.Add(child.id,seq);
						
						// Remove the item from my remaining list
						remainsList.Remove(child);
						bigiterator = 0;

					}else{
						
						// Find the parent reference using a Lookup (quick)
						Cms_menu lineRef = null;
						if(lookup.TryGetValue(child.level_up,out lineRef)){
							// Parent still waiting in the remaining list: move the item to the end
							remainsList.Remove(child);
							remainsList.Add(child);
							bigiterator++;
							
						}else{
                            SKTreeNode<Cms_menu> newTreeNodeItem = new SKTreeNode<Cms_menu>(child,root);
                            treeKeyNodes.Add(child.id,newTreeNodeItem);
								
							//tengo conto della progressione di righe x ogni nodo del tree
							nodeRowNumber.Add(child.id,0);
								
							// Remove the item from my remaining list
							remainsList.Remove(child);								
							bigiterator = 0;
						}//fine lookup
					}
					
					break;
				}
			}


			return root;
		}else{
			return null;
		}
		}//createTreeFromList
		


		/**
         * CompareTo
         */
        public int CompareTo(Object obj)
        {
            if (obj is Cms_menu)
            {
            	Cms_menu param = (Cms_menu)obj;
                return this.level_order.CompareTo(param.level_order);
            }
            else
            {
                throw new ArgumentException("Can't compare " + this.GetType().FullName + " with " + obj.GetType().FullName);
            }
        }

	}//class

}//NameSpace
