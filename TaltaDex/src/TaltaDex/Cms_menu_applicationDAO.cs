/*
 * Builds and runs SQL text for the cms_menu_application table, keyed by the integer id.
 * getTableSelectString makes the base query that getItem and getList hand to SKDAOBase to map rows
 * onto beans. Single-row writes inline their values into the statement. insertAll renumbers a list
 * from startIndex and loads it in INSERT ... SELECT ... UNION chunks of 500 rows. getNextId reads
 * max(id) straight from the underlying connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Json;
using System.Text;

namespace TaltaDex{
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

           // A null name means cms_menu_application; getTableCreateString, deleteAll, deleteTable,
           // insertAll and getNextId all default this way.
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

		   // Same shape as the other DAO selects: where 1=1, optional fragments with
		   // [tb:cms_menu_application] mapped to "tbl.", and id as the default order.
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

			// The integer id is appended unquoted, so id 7 gives "and tbl.id = 7".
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

            // Deletes by id only; the result is conn.executeUpdate's return value.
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


            // id is written bare, strings are quoted after stringToSql, and booleans go through
            // booleanToSql.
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

			// id is set to itself and matched in the where clause, so the key can't be changed
			// through this method.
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

            // Drops the table itself, not just its rows as deleteAll does.
            string sql = "DROP TABLE "+tableName+";";
            return conn.executeUpdate(sql);
        }//deleteTable

		//-------------------------------------------------------------------------

        /**
         * insertAll
         */
        public static int insertAll(SKDBManagerInterface conn, List<Cms_menu_application> itemList, string tableName = null, int startIndex = 1) {

			if(tableName==null){tableName="cms_menu_application";}
			
			// buff accumulates one multi-row INSERT at a time.
			StringBuilder buff = new StringBuilder();
		  
			int index = 0;
			int results = 0;
			foreach(Cms_menu_application beanItem in itemList){
				// The id is always overwritten with startIndex plus the item's position, as in the other DAOs
				beanItem.id = startIndex + index;
				
				// Every 500th item (index 0, 500, 1000...) flushes the previous statement and
				// opens a new INSERT ... SELECT. For example, 1200 items run as three statements
				// of 500, 500 and 200 rows.
				if (index % 500 == 0) {
					if (buff.Length > 0) {
						String querySql = buff.ToString();
						results += conn.executeUpdate(querySql);
						buff.Clear();
					}

					// The first row of a chunk names each column with "as"; later rows are matched
					// to those columns by position.
					buff.AppendFormat("INSERT INTO {0} \n select ",tableName);
					buff.AppendFormat("{0} as id, ",beanItem.id);
					buff.AppendFormat("{0} as title, ",SKUtils.stringToQuotedSql(beanItem.title,false));
					buff.AppendFormat("{0} as code, ",SKUtils.stringToQuotedSql(beanItem.code,false));
					buff.AppendFormat("{0} as icon, ",SKUtils.stringToQuotedSql(beanItem.icon,false));
					buff.AppendFormat("{0} as intranet_path, ",SKUtils.stringToQuotedSql(beanItem.intranet_path,false));
					buff.AppendFormat("{0} as enabled, ",SKUtils.booleanToSql(beanItem.enabled));
					buff.AppendFormat("{0} as keyed\n ",SKUtils.booleanToSql(beanItem.keyed));
				}else{
					// union discards duplicate rows, but each row carries a distinct id
					// (startIndex plus index), so none are lost.
					buff.Append("union select ");
					buff.AppendFormat("{0}, ",beanItem.id);
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.title,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.code,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.icon,false));
					buff.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(beanItem.intranet_path,false));
					buff.AppendFormat("{0}, ",SKUtils.booleanToSql(beanItem.enabled));
					buff.AppendFormat("{0}\n ",SKUtils.booleanToSql(beanItem.keyed));
				}
				index++;
			}
			
			// Flushes the last partial chunk; an empty list runs nothing and returns 0.
			if(buff.Length >0){
        		String querySql = buff.ToString();
        		results += conn.executeUpdate(querySql);
				buff.Clear();
			}

            // The sum of executeUpdate's returns across all executed chunks.
            return results;
        }//insertAll


        /**
         * getNextId
         */
        public static int getNextId(SKDBManagerInterface conn, string tableName = null) {

			if(tableName==null){tableName="cms_menu_application";}

			int ultimo = 0;
            string sql = "select max(id) as ultimo from "+tableName+";";

            // Uses a raw DbCommand on getSysConn() because the max has to be read back from a
            // result row.
            DbCommand cmd = conn.getSysConn().CreateCommand();
            cmd.CommandText = sql;
            DbDataReader rs = cmd.ExecuteReader();
            if (rs.Read()) {
                // On an empty table max(id) is NULL; ultimo starts at 0 and is passed to
                // getDBInteger as its last argument.
                ultimo = SKUtils.getDBInteger(rs, "ultimo", ultimo);
            }
            // The reader is closed and the command disposed before returning.
            rs.Close();
            rs = null;
            cmd.Dispose();
            // A max of 41 gives 42, while 0 or below gives 1, so numbering starts at 1.
            if (ultimo <= 0) {
                return 1;
            } else {
                return ultimo + 1;
            }
		}//getNextId

	}//Class

}//NameSpace
