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

	//-------------------------------------------------------------------------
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


	//-------------------------------------------------------------------------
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

                if (rs == null)
                    return;

				this.id =  SKUtils.getDBInteger(rs, "id", this.id);
				this.title = (string) SKUtils.notNullObject(rs["title"], this.title);
				this.code = (string) SKUtils.notNullObject(rs["code"], this.code);
				this.keyed =  SKUtils.getDBBoolean(rs, "keyed", this.keyed);
				this.html_template = (string) SKUtils.notNullObject(rs["html_template"], this.html_template);
				this.lang_id = (string) SKUtils.notNullObject(rs["lang_id"], this.lang_id);
				this.event_enable =  SKUtils.getDBBoolean(rs, "event_enable", this.event_enable);

		}//setField
	}//class

	//-------------------------------------------------------------------------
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



	//-------------------------------------------------------------------------
	/**
	 *
	 * Bean Class for table "cms_page
	 *
	 */
	public class Cms_page : SKDictionaryBean, SKBeanInterface {
		/**
		 * id		
		 */
		public 	int		id			{get;set;}
		/**
		 * id_template		
		 */
		public 	int		id_template			{get;set;}
		/**
		 * id_com_partner		
		 */
		public 	int		id_com_partner			{get;set;}
		/**
		 * id_cms_menu		
		 */
		public 	int		id_cms_menu			{get;set;}
		/**
		 * sortby		
		 */
		public 	int		sortby			{get;set;}
		/**
		 * cate01		
		 */
		public 	string		cate01			{get;set;}
		/**
		 * cate02		
		 */
		public 	string		cate02			{get;set;}
		/**
		 * active		
		 */
		public 	bool		active			{get;set;}
		/**
		 * sticky		
		 */
		public 	bool		sticky			{get;set;}
		/**
		 * search_key		
		 */
		public 	string		search_key			{get;set;}
		/**
		 * title		
		 */
		public 	string		title			{get;set;}
		/**
		 * subtitle		
		 */
		public 	string		subtitle			{get;set;}
		/**
		 * info		
		 */
		public 	string		info			{get;set;}
		/**
		 * times		
		 */
		public 	string		times			{get;set;}
		/**
		 * ready_for_publication		
		 */
		public 	bool		ready_for_publication			{get;set;}
		/**
		 * date_start_publication		
		 */
		public 	DateTime?		date_start_publication			{get;set;}
		/**
		 * time_start_publication		
		 */
		public 	DateTime?		time_start_publication			{get;set;}
		/**
		 * date_end_publication		
		 */
		public 	DateTime?		date_end_publication			{get;set;}
		/**
		 * time_end_publication		
		 */
		public 	DateTime?		time_end_publication			{get;set;}
		/**
		 * keyed		
		 */
		public 	bool		keyed			{get;set;}
		/**
		 * owner_tag		
		 */
		public 	string		owner_tag			{get;set;}
		/**
		 * insert_date		
		 */
		public 	DateTime?		insert_date			{get;set;}
		/**
		 * last_edit_user		
		 */
		public 	string		last_edit_user			{get;set;}
		/**
		 * last_edit_date		
		 */
		public 	DateTime?		last_edit_date			{get;set;}
		/**
		 * id_shop		
		 */
		public 	string		id_shop			{get;set;}
		/**
		 * c_status		
		 */
		public 	string		c_status			{get;set;}
		/**
		 * agent_id		
		 */
		public 	string		agent_id			{get;set;}
		/**
		 * cod_ateco		
		 */
		public 	int		cod_ateco			{get;set;}
		/**
		 * cod_rea		
		 */
		public 	string		cod_rea			{get;set;}
		/**
		 * date_start		
		 */
		public 	DateTime?		date_start			{get;set;}
		/**
		 * date_end		
		 */
		public 	DateTime?		date_end			{get;set;}
		/**
		 * time_start		
		 */
		public 	DateTime?		time_start			{get;set;}
		/**
		 * time_end		
		 */
		public 	DateTime?		time_end			{get;set;}
		/**
		 * image_1		
		 */
		public 	string		image_1			{get;set;}
		/**
		 * image_2		
		 */
		public 	string		image_2			{get;set;}
		/**
		 * image_3		
		 */
		public 	string		image_3			{get;set;}
		/**
		 * image_4		
		 */
		public 	string		image_4			{get;set;}
		/**
		 * pdf_sheet		
		 */
		public 	string		pdf_sheet			{get;set;}
		/**
		 * ext_code_str		
		 */
		public 	string		ext_code_str			{get;set;}
		/**
		 * ext_code_int		
		 */
		public 	int		ext_code_int			{get;set;}
		/**
		 * direct_link		
		 */
		public 	string		direct_link			{get;set;}
		/**
		 * direct_link_type		
		 */
		public 	string		direct_link_type			{get;set;}
		/**
		 * json_params		
		 */
		public 	string		json_params			{get;set;}

		//GEOREFERENZAZIONE 
		/**
		 * geocor_x		
		 */
		public 	double		geocor_x			{get;set;}
		/**
		 * geocor_y		
		 */
		public 	double		geocor_y			{get;set;}

		//COMPANY CUSTOM RESULTSET FIELDS 
		/**
		 * Com_partner com_partner		CAMPO CHE RIFERISCE A com_partner QUANDO RICHIAMATO DA update_join (SEE LIBLARY)
		 */
		public Com_partner com_partner;

		
		/**
		 * CONSTRUCTORS 
		 */
		public Cms_page(){
			this.tableName = "cms_page";
        }



		/**
		 * 
		 *
		 * Return the external code to use (priority the ext_code_str, than the ext_code_int) 
		 *
		*/     
        public string ExternalCodeString
        {
            get
            {
				if(!String.IsNullOrEmpty(ext_code_str)){
					return ext_code_str;
				}else{
					return ext_code_int.ToString();
				}
            }
        }        


		/**
		 * return if has valid position on geographic map
		 */     
        public bool hasValidPosition{
            get{
				if(geocor_x!=0 && geocor_y!=0){
					return true;
				}else{
					return false;
				}
            }
        }
		
		



		/**
		 * setFields 
		 */
		public override void setFields(DbDataReader rs) {

                if (rs == null)
                    return;
        
                this.id =  SKUtils.getDBInteger(rs, "id", this.id);
                this.id_template =  SKUtils.getDBInteger(rs, "id_template", this.id_template);
                this.id_com_partner =  SKUtils.getDBInteger(rs, "id_com_partner", this.id_com_partner);
                this.id_cms_menu =  SKUtils.getDBInteger(rs, "id_cms_menu", this.id_cms_menu);
                this.sortby =  SKUtils.getDBInteger(rs, "sortby", this.sortby);
                this.cate01 = (string) SKUtils.notNullObject(rs["cate01"], this.cate01);
                this.cate02 = (string) SKUtils.notNullObject(rs["cate02"], this.cate02);
                this.active =  SKUtils.getDBBoolean(rs, "active", this.active);
                this.sticky =  SKUtils.getDBBoolean(rs, "sticky", this.sticky);
                this.search_key = (string) SKUtils.notNullObject(rs["search_key"], this.search_key);
                this.title = (string) SKUtils.notNullObject(rs["title"], this.title);
                this.subtitle = (string) SKUtils.notNullObject(rs["subtitle"], this.subtitle);
                this.info = (string) SKUtils.notNullObject(rs["info"], this.info);
                this.times = (string) SKUtils.notNullObject(rs["times"], this.times);
                this.ready_for_publication =  SKUtils.getDBBoolean(rs, "ready_for_publication", this.ready_for_publication);
                this.date_start_publication =  SKUtils.getDBDate(rs, "date_start_publication", this.date_start_publication);
                this.time_start_publication =  SKUtils.getDBDate(rs, "time_start_publication", this.time_start_publication);
                this.date_end_publication =  SKUtils.getDBDate(rs, "date_end_publication", this.date_end_publication);
                this.time_end_publication =  SKUtils.getDBDate(rs, "time_end_publication", this.time_end_publication);
                this.keyed =  SKUtils.getDBBoolean(rs, "keyed", this.keyed);
                this.owner_tag = (string) SKUtils.notNullObject(rs["owner_tag"], this.owner_tag);
                this.insert_date =  SKUtils.getDBDate(rs, "insert_date", this.insert_date);
                this.last_edit_user = (string) SKUtils.notNullObject(rs["last_edit_user"], this.last_edit_user);
                this.last_edit_date =  SKUtils.getDBDate(rs, "last_edit_date", this.last_edit_date);
                this.id_shop = (string) SKUtils.notNullObject(rs["id_shop"], this.id_shop);
                this.c_status = (string) SKUtils.notNullObject(rs["c_status"], this.c_status);
                this.agent_id = (string) SKUtils.notNullObject(rs["agent_id"], this.agent_id);
                this.cod_ateco =  SKUtils.getDBInteger(rs, "cod_ateco", this.cod_ateco);
                this.cod_rea = (string) SKUtils.notNullObject(rs["cod_rea"], this.cod_rea);
                this.date_start =  SKUtils.getDBDate(rs, "date_start", this.date_start);
                this.date_end =  SKUtils.getDBDate(rs, "date_end", this.date_end);
                this.time_start =  SKUtils.getDBDate(rs, "time_start", this.time_start);
                this.time_end =  SKUtils.getDBDate(rs, "time_end", this.time_end);
                this.image_1 = (string) SKUtils.notNullObject(rs["image_1"], this.image_1);
                this.image_2 = (string) SKUtils.notNullObject(rs["image_2"], this.image_2);
                this.image_3 = (string) SKUtils.notNullObject(rs["image_3"], this.image_3);
                this.image_4 = (string) SKUtils.notNullObject(rs["image_4"], this.image_4);
                this.pdf_sheet = (string) SKUtils.notNullObject(rs["pdf_sheet"], this.pdf_sheet);
                this.ext_code_str = (string) SKUtils.notNullObject(rs["ext_code_str"], this.ext_code_str);
                this.ext_code_int =  SKUtils.getDBInteger(rs, "ext_code_int", this.ext_code_int);
                this.direct_link = (string) SKUtils.notNullObject(rs["direct_link"], this.direct_link);
                this.direct_link_type = (string) SKUtils.notNullObject(rs["direct_link_type"], this.direct_link_type);
                this.json_params = (string) SKUtils.notNullObject(rs["json_params"], this.json_params);
               
				//COMPANY CUSTOM RESULTSET FIELDS 
				try{
					if(rs["cp_id"]!=null && !(rs["cp_id"] is DBNull)){
									base.setFields(rs);
									com_partner = new Com_partner(_values, "cp_");
									this.geocor_x =  SKUtils.getDBDouble(rs, "map_geocor_x", this.geocor_x);
									this.geocor_y =  SKUtils.getDBDouble(rs, "map_geocor_y", this.geocor_y);
					}
				}catch(Exception){
					//do nothing
				}

		}//setField

	}//class
	
	
	//-------------------------------------------------------------------------
	/**
	 *
	 * Bean Primary Key Class for table "cms_page
	 *
	 */
	public class Cms_page_pkey : SKPKeyBase, SKPkeyInterface	{
		/**
		 * id		
		 */
		public 	int		id			{get;set;}

		/**
		 * CONSTRUCTORS 
		 */
		public Cms_page_pkey(){
		}
		
		public Cms_page_pkey(int id){
			this.id = id;
		}

	}//class


//*******************************************************************************
//*******************************************************************************
//*******************************************************************************


	
	/**
	 *
	 * Bean DAO Class for table "cms_config
	 *
	 */
	public class Cms_configDAO : SKDAOBase, SKDAOInterface {

		/**
         * CONSTRUCTOR
         */
		public Cms_configDAO() {
		}	

		/**
         * getTableCreateString: ritorna la stringa definizione della tabella
         */
		public static string getTableCreateString(string tableName = null) {

           if(tableName==null){tableName="cms_config";}

		   return @"
 create table "+tableName+@" (
company_id character varying primary key not null
, template_path character varying
, tags_path character varying
, res_path character varying
, contact_email_template_id integer
, contact_email_receivers character varying
, default_lang character varying
)";

		}

		/**
         * getTableSelectString: ritorna la stringa SELECT SQL
         */
		public static string getTableSelectString(SKSqlOptions sqlOptions) {

		   String buff = @"
 select 
 tbl.company_id as company_id
, tbl.template_path as template_path
, tbl.tags_path as tags_path
, tbl.res_path as res_path
, tbl.contact_email_template_id as contact_email_template_id
, tbl.contact_email_receivers as contact_email_receivers
, tbl.default_lang as default_lang
 from cms_config tbl
 where 1=1";

			if(!sqlOptions.sqlFilter.Trim().Equals("")){
				string mySql = sqlOptions.sqlFilter;
				mySql = mySql.Replace("[tb:cms_config]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\n"+mySql;
			}

			if(!sqlOptions.sqlGroupBy.Trim().Equals("")){
				string mySql = sqlOptions.sqlGroupBy;
				mySql = mySql.Replace("[tb:cms_config]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\ngroup by "+mySql;
			}

			if(!sqlOptions.sqlOrderBy.Trim().Equals("")){
				string mySql = sqlOptions.sqlOrderBy;
				mySql = mySql.Replace("[tb:cms_config]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\norder by "+mySql;
			}else {
				buff += "\norder by tbl.company_id";
			}

			return buff;
		}//getTableSelectString
		
		 /**
         * getItem
         */
        public static Cms_config getItem(SKDBManagerInterface conn, Cms_config_pkey table) {

			string sql = Cms_configDAO.getTableSelectString(
					new SKSqlOptions{
						sqlFilter = "\n and tbl.company_id = '"+SKUtils.stringToSql(table.company_id)+"'"
					});
			return (Cms_config) SKDAOBase.getGenericItem(conn,new Cms_config(), sql);
        }//getItem


        /**
         * getList
         */
        public static List<Cms_config> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {

            string sql = Cms_configDAO.getTableSelectString(sqlOptions);
            return SKDAOBase.getGenericList(conn,new Cms_config(), sql).ConvertAll<Cms_config>(x => (Cms_config)x);
		}//getList




        /**
         * delete
         */
        public static int delete(SKDBManagerInterface conn, Cms_config table) {

            string sql = "delete from " + table.getTableName() +
             @"
 where 1=1
 and company_id = '" + SKUtils.stringToSql(table.company_id) + "'";

            return conn.executeUpdate(sql);
        }//delete

        /**
         * insert
         */
        public static int insert(SKDBManagerInterface conn, Cms_config table) {


            string sql = @"
 insert into "+table.getTableName()+@"
(
company_id
, template_path
, tags_path
, res_path
, contact_email_template_id
, contact_email_receivers
, default_lang
)
 values (
  '"+SKUtils.stringToSql(table.company_id)+@"'
,   '"+SKUtils.stringToSql(table.template_path)+@"'
,   '"+SKUtils.stringToSql(table.tags_path)+@"'
,   '"+SKUtils.stringToSql(table.res_path)+@"'
,   "+table.contact_email_template_id+@"
,   '"+SKUtils.stringToSql(table.contact_email_receivers)+@"'
,   '"+SKUtils.stringToSql(table.default_lang)+@"'
)";

            return conn.executeUpdate(sql);

        }//insert


        /**
         * update
         */
        public static int update(SKDBManagerInterface conn, Cms_config table) {

			string sql = @"
 update "+table.getTableName()+@"
 set company_id =  '"+SKUtils.stringToSql(table.company_id)+@"'
, template_path =  '"+SKUtils.stringToSql(table.template_path)+@"'
, tags_path =  '"+SKUtils.stringToSql(table.tags_path)+@"'
, res_path =  '"+SKUtils.stringToSql(table.res_path)+@"'
, contact_email_template_id =  "+table.contact_email_template_id+@"
, contact_email_receivers =  '"+SKUtils.stringToSql(table.contact_email_receivers)+@"'
, default_lang =  '"+SKUtils.stringToSql(table.default_lang)+@"'
 where 1=1
 and company_id = '"+SKUtils.stringToSql(table.company_id)+@"'";

            return conn.executeUpdate(sql);
        }//update

        /**
         * deleteAll
         */
        public static int deleteAll(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_config";}

			string sql = @"delete from "+tableName+@"
 where 1=1";
            return conn.executeUpdate(sql);
        }//deleteAll

        /**
         * deleteTable
         */
        public static int deleteTable(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_config";}

            string sql = "DROP TABLE "+tableName+";";
            return conn.executeUpdate(sql);
        }//deleteTable

		//-------------------------------------------------------------------------

	}//Class
		


	
	/**
	 *
	 * Bean DAO Class for table "cms_menu_application
	 *
	 */
	public class Cms_menu_applicationDAO : SKDAOBase, SKDAOInterface {

		/**
         * CONSTRUCTOR
         */
		public Cms_menu_applicationDAO() {
		}	

		/**
         * getTableCreateString: ritorna la stringa definizione della tabella
         */
		public static string getTableCreateString(string tableName = null) {

           if(tableName==null){tableName="cms_menu_application";}

		   return @"
 create table "+tableName+@" (
id integer primary key not null
, title character varying
, code character varying
, icon character varying
, intranet_path character varying
, enabled boolean
, keyed boolean
)";

		}

		/**
         * getTableSelectString: ritorna la stringa SELECT SQL
         */
		public static string getTableSelectString(SKSqlOptions sqlOptions) {

		   String buff = @"
 select 
 tbl.id as id
, tbl.title as title
, tbl.code as code
, tbl.icon as icon
, tbl.intranet_path as intranet_path
, tbl.enabled as enabled
, tbl.keyed as keyed
 from cms_menu_application tbl
 where 1=1";

			if(!sqlOptions.sqlFilter.Trim().Equals("")){
				string mySql = sqlOptions.sqlFilter;
				mySql = mySql.Replace("[tb:cms_menu_application]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\n"+mySql;
			}

			if(!sqlOptions.sqlGroupBy.Trim().Equals("")){
				string mySql = sqlOptions.sqlGroupBy;
				mySql = mySql.Replace("[tb:cms_menu_application]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\ngroup by "+mySql;
			}

			if(!sqlOptions.sqlOrderBy.Trim().Equals("")){
				string mySql = sqlOptions.sqlOrderBy;
				mySql = mySql.Replace("[tb:cms_menu_application]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				buff += "\norder by "+mySql;
			}else {
				buff += "\norder by tbl.id";
			}

			return buff;
		}//getTableSelectString
		
		 /**
         * getItem
         */
        public static Cms_menu_application getItem(SKDBManagerInterface conn, Cms_menu_application_pkey table) {

			string sql = Cms_menu_applicationDAO.getTableSelectString(
					new SKSqlOptions{
						sqlFilter = "\n and tbl.id = "+table.id
					});
			return (Cms_menu_application) SKDAOBase.getGenericItem(conn,new Cms_menu_application(), sql);
        }//getItem


        /**
         * getList
         */
        public static List<Cms_menu_application> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {

            string sql = Cms_menu_applicationDAO.getTableSelectString(sqlOptions);
            return SKDAOBase.getGenericList(conn,new Cms_menu_application(), sql).ConvertAll<Cms_menu_application>(x => (Cms_menu_application)x);
		}//getList




        /**
         * delete
         */
        public static int delete(SKDBManagerInterface conn, Cms_menu_application table) {

            string sql = "delete from " + table.getTableName() +
             @"
 where 1=1
 and id = " + table.id;

            return conn.executeUpdate(sql);
        }//delete

        /**
         * insert
         */
        public static int insert(SKDBManagerInterface conn, Cms_menu_application table) {


            string sql = @"
 insert into "+table.getTableName()+@"
(
id
, title
, code
, icon
, intranet_path
, enabled
, keyed
)
 values (
  "+table.id+@"
,   '"+SKUtils.stringToSql(table.title)+@"'
,   '"+SKUtils.stringToSql(table.code)+@"'
,   '"+SKUtils.stringToSql(table.icon)+@"'
,   '"+SKUtils.stringToSql(table.intranet_path)+@"'
,   "+SKUtils.booleanToSql(table.enabled)+@"
,   "+SKUtils.booleanToSql(table.keyed)+@"
)";

            return conn.executeUpdate(sql);

        }//insert


        /**
         * update
         */
        public static int update(SKDBManagerInterface conn, Cms_menu_application table) {

			string sql = @"
 update "+table.getTableName()+@"
 set id =  "+table.id+@"
, title =  '"+SKUtils.stringToSql(table.title)+@"'
, code =  '"+SKUtils.stringToSql(table.code)+@"'
, icon =  '"+SKUtils.stringToSql(table.icon)+@"'
, intranet_path =  '"+SKUtils.stringToSql(table.intranet_path)+@"'
, enabled =  "+SKUtils.booleanToSql(table.enabled)+@"
, keyed =  "+SKUtils.booleanToSql(table.keyed)+@"
 where 1=1
 and id = "+table.id+@"";

            return conn.executeUpdate(sql);
        }//update

        /**
         * deleteAll
         */
        public static int deleteAll(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_menu_application";}

			string sql = @"delete from "+tableName+@"
 where 1=1";
            return conn.executeUpdate(sql);
        }//deleteAll

        /**
         * deleteTable
         */
        public static int deleteTable(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_menu_application";}

            string sql = "DROP TABLE "+tableName+";";
            return conn.executeUpdate(sql);
        }//deleteTable

		//-------------------------------------------------------------------------

        /**
         * insertAll
         */
        public static int insertAll(SKDBManagerInterface conn, List<Cms_menu_application> itemList, string tableName = null, int startIndex = 1) {

			if(tableName==null){tableName="cms_menu_application";}
			
			StringBuilder buff = new StringBuilder();
		  
			int options = 0;
			int results = 0;
			foreach(Cms_menu_application beanItem in itemList){
				// The id is always overwritten with startIndex plus the item's position, as in the other DAOs
				beanItem.id = startIndex + options;
				
				if (options % 500 == 0) {
					if (buff.Length > 0) {
						String querySql = buff.ToString();
						results += conn.executeUpdate(querySql);
						buff.Clear();
					}

					buff.AppendFormat("INSERT INTO {0} \n select ",tableName);
					buff.AppendFormat("{0} as id, ",beanItem.id);
					buff.AppendFormat("{0} as title, ",SKUtils.stringToQuotedSql(beanItem.title,false));
					buff.AppendFormat("{0} as code, ",SKUtils.stringToQuotedSql(beanItem.code,false));
					buff.AppendFormat("{0} as icon, ",SKUtils.stringToQuotedSql(beanItem.icon,false));
					buff.AppendFormat("{0} as intranet_path, ",SKUtils.stringToQuotedSql(beanItem.intranet_path,false));
					buff.AppendFormat("{0} as enabled, ",SKUtils.booleanToSql(beanItem.enabled));
					buff.AppendFormat("{0} as keyed\n ",SKUtils.booleanToSql(beanItem.keyed));
				}else{
					buff.Append("union select ");
					buff.AppendFormat("{0}, ",beanItem.id);
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.title,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.code,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.icon,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.intranet_path,false));
					buff.AppendFormat("{0}, ",SKUtils.booleanToSql(beanItem.enabled));
					buff.AppendFormat("{0}\n ",SKUtils.booleanToSql(beanItem.keyed));
				}
				options++;
			}
			
			if(buff.Length >0){
        		String querySql = buff.ToString();
        		results += conn.executeUpdate(querySql);
				buff.Clear();
			}

            return results;
        }//insertAll


        /**
         * getNextId
         */
        public static int getNextId(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_menu_application";}

			int ultimo = 0;
            string sql = "select max(id) as ultimo from "+tableName+";";

            DbCommand cmd = conn.getSysConn().CreateCommand();
            cmd.CommandText = sql;
            DbDataReader rs = cmd.ExecuteReader();
            if (rs.Read()) {
                ultimo = (int) SKUtils.getDBInteger(rs, "ultimo", ultimo);
            }
            rs.Close();
            rs = null;
            cmd.Dispose();
            if (ultimo <= 0) {
                return 1;
            } else {
                return ultimo + 1;
            }
		}//getNextId

	}//Class
		
}//NameSpace
