/*
 * Builds SQL text for the com_partner_event_category_name table (id, title, sortby, keyed) by
 * joining strings and runs it on an SKDBManagerInterface connection. Reads share one select
 * builder. It adds optional filter, group-by and order-by fragments from SKSqlOptions, and
 * SKDAOBase maps the rows onto a blank Com_partner_event_category_name prototype. Each write
 * returns the count from conn.executeUpdate. Ids are assigned by the caller: the Action reads
 * getNextId before single inserts and bulk appends, and insertAll numbers a list itself.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.Common;

namespace TaltaDex
{
   public class Com_partner_event_category_nameDAO : SKDAOBase, SKDAOInterface
   {
		public Com_partner_event_category_nameDAO()
		{

		}

	    /// <summary>
	    /// Returns the DDL only and runs nothing. A null tableName falls back to the default table,
	    /// so the same column layout can be created under another name.
	    /// </summary>
	    public static string getTableCreateString(string tableName = null)
	    {
			if (tableName == null)
			{
				tableName = "com_partner_event_category_name";
			}

			String sql = @"
 create table " + tableName + @" (
id integer primary key not null
, title character varying
, sortby integer
, keyed boolean
)";

			return sql;
		}

	    /// <summary>
	    /// The fixed select aliases the table as tbl and ends in where 1=1, so a caller filter can
	    /// be appended as a fragment starting with and. sqlFilter, sqlGroupBy and sqlOrderBy are
	    /// each trimmed, so none may be null; a blank value skips that clause.
	    /// </summary>
	    public static string getTableSelectString(SKSqlOptions sqlOptions)
	    {
			String sql = @"
 select 
 tbl.id as id
, tbl.title as title
, tbl.sortby as sortby
, tbl.keyed as keyed
 from com_partner_event_category_name tbl
 where 1=1";

		    // baseCondition
		    if (!sqlOptions.sqlFilter.Trim().Equals(""))
		    {
                string sqlFilter = sqlOptions.sqlFilter;
                // Placeholders like "[tb:com_partner_event_category_name][fd:title]" become
                // "tbl.title".
                sqlFilter = sqlFilter.Replace("[tb:com_partner_event_category_name]", "tbl.");
                sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				// The filter is appended as given, so it must carry its own connective, as
				// getItem's " and tbl.id = " does.
				sql += "\n" + sqlFilter;
			}

		    // groupBy
		    if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
		    {
                string sqlGroupBy = sqlOptions.sqlGroupBy;
                sqlGroupBy = sqlGroupBy.Replace("[tb:com_partner_event_category_name]", "tbl.");
                sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
                // The group by keyword is added here, so callers pass only the column list, with
                // the same table placeholder swap as the filter.
                sql += "\ngroup by " + sqlGroupBy;

            }

		    // order by
		    if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
		    {
                string sqlOrderBy = sqlOptions.sqlOrderBy;
                sqlOrderBy = sqlOrderBy.Replace("[tb:com_partner_event_category_name]", "tbl.");
                sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
                // A caller's order replaces the default id ordering rather than adding to it.
                sql += "\norder by " + sqlOrderBy;

            }else{
				// With no caller ordering, rows come back sorted by id.
				sql += @"
order by tbl.id";
			}

			return sql;
		}


      public static List<Com_partner_event_category_name> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
      {
		  String sql = Com_partner_event_category_nameDAO.getTableSelectString(sqlOptions);
		  // getGenericList fills objects shaped like the blank prototype, and ConvertAll casts
		  // each one back to the concrete type.
		  return SKDAOBase.getGenericList(conn, new Com_partner_event_category_name(), sql).ConvertAll(x => (Com_partner_event_category_name)x);
      }

      public static int delete(SKDBManagerInterface conn, Com_partner_event_category_name table)
      {
			// Only the id of the passed object picks the row, and the other fields are ignored.
			// The table comes from table.getTableName(), not from the default name.
			string sql = @"delete from " + table.getTableName() + @"
 where 1=1
 and id = " + table.id + @"";

		  return conn.executeUpdate(sql);
      }
   
      public static int insert(SKDBManagerInterface conn, Com_partner_event_category_name table)
      {
			// Every column is written, including id, so the caller must set id first. The Action
			// does this through getNextId when id is 0. title passes through SKUtils.stringToSql
			// and is wrapped in single quotes here, and keyed passes through SKUtils.booleanToSql.
			string sql = @"
 insert into " + table.getTableName() + @"
(
id
, title
, sortby
, keyed
)
 values (
  " + table.id + @"
,   '" + SKUtils.stringToSql(table.title) + @"'
,   " + table.sortby + @"
,   " + SKUtils.booleanToSql(table.keyed) + @"
)";

        return conn.executeUpdate(sql);
      }

      public static int update(SKDBManagerInterface conn, Com_partner_event_category_name table)
      {
		   // All columns, including id, are rewritten on the row whose id equals table.id, so set
		   // id writes the same key back.
		   string sql = @"
 update " + table.getTableName() + @"
 set id =  " + table.id + @"
, title =  '" + SKUtils.stringToSql(table.title) + @"'
, sortby =  " + table.sortby + @"
, keyed =  " + SKUtils.booleanToSql(table.keyed) + @"
 where 1=1
 and id = " + table.id + @"";

		  return conn.executeUpdate(sql);
      }
      
      public static int deleteAll(SKDBManagerInterface conn, string tableName = null)
      {
			if (tableName == null)
			{
				tableName = "com_partner_event_category_name";
			}

		  // Removes every row but keeps the table, unlike deleteTable, which drops it.
		  string sql = "delete from " + tableName + @"
 where 1=1";

		  return conn.executeUpdate(sql);
      }

      public static int deleteTable(SKDBManagerInterface conn, string tableName = null)
      {
			if (tableName == null)
			{
				tableName = "com_partner_event_category_name";
			}

		  string sql = @"DROP TABLE " + tableName + @";";

		  return conn.executeUpdate(sql);
      }

      /// <summary>
      /// Overwrites each item's id in place with startIndex, startIndex+1 and so on, so the
      /// caller's list shows the stored ids afterwards. Rows go into one INSERT ... select ...
      /// union select statement per 500 items. With 1200 items and startIndex 1, the statements
      /// cover ids 1–500, 501–1000 and 1001–1200, and the result sums the three executeUpdate
      /// counts. An empty list runs nothing and returns 0.
      /// </summary>
      public static int insertAll(SKDBManagerInterface conn, List<Com_partner_event_category_name> itemList, string tableName = null, int startIndex = 1)
      {
			if (tableName == null)
			{
				tableName = "com_partner_event_category_name";
			}

            StringBuilder sqlBuffer = new StringBuilder();
		    int i = 0;
		    int insertResult = 0;
            foreach (Com_partner_event_category_name item in itemList)
            {
                item.id = startIndex + i;

                // Items with i equal to 0, 500, 1000 and so on start a new statement. The buffered
                // one is run and cleared first, then a new INSERT head with column aliases begins.
                if (i%500 == 0)
                {
                    //bulk a 500 per volta
                    if (sqlBuffer.Length > 0)
                    {
                        string sql = sqlBuffer.ToString();
                        insertResult += conn.executeUpdate(sql);
                        sqlBuffer.Clear();
                   }
                    sqlBuffer.AppendFormat("INSERT INTO {0} \n select ", tableName);
                    sqlBuffer.AppendFormat("{0} as id, ", item.id);
                    // Unlike insert, title here goes through SKUtils.stringToQuotedSql rather than
                    // manual quoting.
                    sqlBuffer.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(item.title, false));
                    sqlBuffer.AppendFormat("{0} as sortby, ", item.sortby);
                    sqlBuffer.AppendFormat("{0} as keyed\n ", SKUtils.booleanToSql(item.keyed));
                }else{
                    // Continuation rows match the first select by position, so the value order
                    // must stay id, title, sortby, keyed.
                    sqlBuffer.Append("union select ");
                    sqlBuffer.AppendFormat("{0}, ", item.id);
                    sqlBuffer.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(item.title, false));
                    sqlBuffer.AppendFormat("{0}, ", item.sortby);
                    sqlBuffer.AppendFormat("{0}\n ", SKUtils.booleanToSql(item.keyed));
                }
                i++;
            }
            // Runs the last batch, which holds between 1 and 500 rows whenever the list was not
            // empty.
            if (sqlBuffer.Length > 0)
            {
                string sql = sqlBuffer.ToString();
                insertResult += conn.executeUpdate(sql);
                sqlBuffer.Clear();
            }
            return insertResult;
      }
      

      /// <summary>
      /// Returns max(id)+1, or 1 when the value read is 0 or less or no row is read. For example, a
      /// max of 41 gives 42. It uses the raw connection from getSysConn instead of executeUpdate,
      /// so the reader and command are closed and disposed here.
      /// </summary>
      public static int getNextId(SKDBManagerInterface conn, string tableName = null)
      {
			if (tableName == null)
			{
				tableName = "com_partner_event_category_name";
			}
		  int maxId = 0;
		  string selectSql = "select max(id) as ultimo from " + tableName + @";";
		  DbCommand selCmd = conn.getSysConn().CreateCommand();
		  selCmd.CommandText = selectSql;
		  DbDataReader rdr = selCmd.ExecuteReader();

		  if (rdr.Read())
		  {
				maxId = SKUtils.getDBInteger(rdr, "ultimo", maxId);
		  }

		  rdr.Close();
		  rdr = null;
		  selCmd.Dispose();
		  if (maxId <= 0)
		  {
				return 1;
		  }
		  else
		  {
				return maxId + 1;
		  }

      }
            
      public static Com_partner_event_category_name getItem(SKDBManagerInterface conn, Com_partner_event_category_name_pkey pkey)
      {
	
	      var sqlOptions = new SKSqlOptions();
	      // The pkey id is joined into the filter text, and the leading and attaches it to where
	      // 1=1.
	      sqlOptions.sqlFilter = @" and tbl.id = " + pkey.id;
     
	      string sql = Com_partner_event_category_nameDAO.getTableSelectString(sqlOptions);
		  SKLog.debug(sql);

	      return (Com_partner_event_category_name) SKDAOBase.getGenericItem(conn, new Com_partner_event_category_name(), sql);
       }
   

      public static List<Com_partner_event_category_name> getList(SKDBManagerInterface conn)
      {
	      var sqlOptions = new SKSqlOptions();
	      string sql = Com_partner_event_category_nameDAO.getTableSelectString(sqlOptions);
		  SKLog.debug(sql);

	      // Uses a fresh SKSqlOptions, so getTableSelectString needs its three strings to be
	      // non-null by default in order to trim them.
	      return SKDAOBase.getGenericList(conn, new Com_partner_event_category_name(), sql).ConvertAll(x => (Com_partner_event_category_name)x);
      }

      public static List<Com_partner_event_category_name> getList_id(SKDBManagerInterface conn, int id)
      {
		 
	      var sqlOptions = new SKSqlOptions();
	      // Returns a list even though the filter is on the primary key, so callers get zero or
	      // one element.
	      sqlOptions.sqlFilter = @" and tbl.id = " + id;
	      string sql = Com_partner_event_category_nameDAO.getTableSelectString(sqlOptions);
		  SKLog.debug(sql);

	      return SKDAOBase.getGenericList(conn, new Com_partner_event_category_name(), sql).ConvertAll(x => (Com_partner_event_category_name)x);
      }
}

}
