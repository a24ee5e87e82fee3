/*
 * Holds one cms_page row as typed properties and fills them from a DbDataReader in setFields,
 * which reads each column through an SKUtils helper picked by the property's type. When the row
 * also has a non-null cp_id column, setFields runs the dictionary base's setFields as well. It
 * then builds a Com_partner from the base's _values with the "cp_" prefix and reads map
 * coordinates into geocor_x and geocor_y. ExternalCodeString and hasValidPosition work only from
 * fields already loaded, so they reflect the row only after setFields has run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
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
			// Only the table name is set here; every property keeps its type default (0, false or
			// null) until setFields or a setter assigns it.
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
            // Example: ext_code_str "A12" returns "A12". If ext_code_str is null or "" and
            // ext_code_int is 57, the result is "57". With neither set, the result is "0", never
            // null.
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
				// Both coordinates must be non-zero, so (0, 12.5) gives false even though 12.5 is
				// set. The coordinates are filled only in the partner branch of setFields, so
				// pages loaded without a cp_id column stay at 0 and return false.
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

                // A null reader returns at once and leaves every property as it was.
                if (rs == null)
                    return;
        
                // Each helper gets the column name and the property's current value. Integers,
                // booleans, dates and doubles go through typed helpers; strings go through
                // notNullObject followed by a (string) cast.
                this.id =  SKUtils.getDBInteger(rs, "id", this.id);
                this.id_template =  SKUtils.getDBInteger(rs, "id_template", this.id_template);
                this.id_com_partner =  SKUtils.getDBInteger(rs, "id_com_partner", this.id_com_partner);
                this.id_cms_menu =  SKUtils.getDBInteger(rs, "id_cms_menu", this.id_cms_menu);
                this.sortby =  SKUtils.getDBInteger(rs, "sortby", this.sortby);
                // The (string) cast throws InvalidCastException if the value it receives is not a
                // string or null. Nothing here catches that, because these reads sit outside the
                // try block.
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
                // The date and time halves of each window are both read with getDBDate into
                // DateTime? properties, so a time column also arrives as a full DateTime.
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
                // These two columns feed ExternalCodeString, which prefers the string over the
                // integer.
                this.ext_code_str = (string) SKUtils.notNullObject(rs["ext_code_str"], this.ext_code_str);
                this.ext_code_int =  SKUtils.getDBInteger(rs, "ext_code_int", this.ext_code_int);
                this.direct_link = (string) SKUtils.notNullObject(rs["direct_link"], this.direct_link);
                this.direct_link_type = (string) SKUtils.notNullObject(rs["direct_link_type"], this.direct_link_type);
                this.json_params = (string) SKUtils.notNullObject(rs["json_params"], this.json_params);
               
				//COMPANY CUSTOM RESULTSET FIELDS 
				try{
					// Checking both null and DBNull skips rows whose joined partner column is
					// empty. Any exception in this block is swallowed by the empty catch,
					// including one from a reader that has no cp_id column at all, so such rows
					// load without a partner.
					if(rs["cp_id"]!=null && !(rs["cp_id"] is DBNull)){
									// The dictionary base is filled from the row only on this
									// path, and only after the typed properties above.
									// Com_partner's constructor needs the _values that this call
									// populates, so the two lines cannot be swapped.
									base.setFields(rs);
									// The page's _values and the "cp_" prefix are handed to the
									// Com_partner constructor. Before this line com_partner stays
									// null, so callers must check it before use.
									com_partner = new Com_partner(_values, "cp_");
									// The columns read are map_geocor_x and map_geocor_y, not
									// geocor_x and geocor_y. If one of these reads throws,
									// com_partner is already set but the coordinates keep their
									// earlier values, because the catch undoes nothing.
									this.geocor_x =  SKUtils.getDBDouble(rs, "map_geocor_x", this.geocor_x);
									this.geocor_y =  SKUtils.getDBDouble(rs, "map_geocor_y", this.geocor_y);
					}
				}catch(Exception){
					//do nothing
				}

		}//setField

	}//class

}//NameSpace
