/*
 * Builds and runs SQL text for the cms_config table, keyed by the string company_id.
 * getTableSelectString makes a base query aliased tbl and appends the filter, group-by and
 * order-by fragments of an SKSqlOptions. getItem and getList run that query through SKDAOBase,
 * whose results are cast back to Cms_config. The write methods inline every value into the
 * statement text and return conn.executeUpdate's result.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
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

           // A null name means cms_config; any other name creates the same layout under that name.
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

		   // where 1=1 lets every appended filter begin with "and", as the one built by getItem
		   // does.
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

			// A filter that is empty or only whitespace adds nothing.
			if(!sqlOptions.sqlFilter.Trim().Equals("")){
				string mySql = sqlOptions.sqlFilter;
				// Table placeholders become the tbl alias, so "[tb:cms_config]company_id = 'x'"
				// turns into "tbl.company_id = 'x'". Any remaining placeholders then go through
				// fieldPlaceholdersToSql.
				mySql = mySql.Replace("[tb:cms_config]","tbl.");
				mySql = SKUtils.fieldPlaceholdersToSql(mySql);
				// The fragment is appended as given, so the caller supplies its own leading "and".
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
				// Without an explicit order, rows come back sorted by the company_id primary key.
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
			// A fresh Cms_config is handed to getGenericItem along with the SQL, and the result is
			// cast back to Cms_config.
			return (Cms_config) SKDAOBase.getGenericItem(conn,new Cms_config(), sql);
        }//getItem


        /**
         * getList
         */
        public static List<Cms_config> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {

            string sql = Cms_configDAO.getTableSelectString(sqlOptions);
            // ConvertAll casts each generic result back to Cms_config; an element of another type
            // would throw InvalidCastException.
            return SKDAOBase.getGenericList(conn,new Cms_config(), sql).ConvertAll<Cms_config>(x => (Cms_config)x);
		}//getList




        /**
         * delete
         */
        public static int delete(SKDBManagerInterface conn, Cms_config table) {

            // Rows are matched on company_id only, and the count returned is whatever
            // conn.executeUpdate returns.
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


            // Strings are escaped with stringToSql and wrapped in quotes, while
            // contact_email_template_id is written bare as an integer.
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

			// company_id is both set and matched in the where clause with the same value, so this
			// method can't move a row to a different key.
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

			// Removes every row but keeps the table, unlike deleteTable.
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

}//NameSpace
