/*
 * Builds and runs SQL text for the cms_page_template_translation table: its create statement, a
 * select with optional filter, group and order clauses, a fetch by id, one-row insert, update and
 * delete, clearing or dropping the table, a batched multi-row insert and a next-id lookup. Every
 * statement is made by joining strings, with text columns passed through SKUtils.stringToSql and
 * wrapped in single quotes, while integer columns are written as they are. getItem and getList
 * both go through getTableSelectString, so they share one column list and default order. insertAll
 * numbers the items itself, and getNextId gives one past the current maximum id.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace TaltaDex
{
	//
	//  DAO  -  SKhomenetDal
	//
	public class Cms_page_template_translationDAO : SKDAOBase,SKDAOInterface
	{
		public Cms_page_template_translationDAO( ) { }

		/// <summary>
		/// When tableName is null, the default table name is used; an empty string is not replaced.
		/// </summary>
		public static string getTableCreateString(string tableName=null)
		{
			if ( tableName==null ) tableName = "cms_page_template_translation";
			return @"
 create table " + tableName + @" (
id integer primary key not null
, cms_page_template_id integer
, lang_id character varying
, title character varying
, html_template character varying
)";
		}

		/// <summary>
		/// Starts from "where 1=1", so every appended filter can begin with "and". sqlFilter,
		/// sqlGroupBy and sqlOrderBy must not be null, because Trim is called on each of them.
		/// </summary>
		public static string getTableSelectString(SKSqlOptions sqlOptions)
		{
			string sql = @"
 select 
 tbl.id as id
, tbl.cms_page_template_id as cms_page_template_id
, tbl.lang_id as lang_id
, tbl.title as title
, tbl.html_template as html_template
 from cms_page_template_translation tbl
 where 1=1";

			if ( !sqlOptions.sqlFilter.Trim().Equals("") ) 
			{ 
				string sqlFilter = sqlOptions.sqlFilter;
				// The table placeholder becomes the "tbl." alias, so "and
				// [tb:cms_page_template_translation]lang_id = 'it'" turns into "and tbl.lang_id =
				// 'it'" before any other placeholders are converted.
				sqlFilter = sqlFilter.Replace("[tb:cms_page_template_translation]","tbl."); 
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter); 
				// The filter is appended as it is after a newline, so it must start with a
				// connective such as "and", as getItem's filter does.
				sql = sql + "\n" + sqlFilter;
			}

			if ( !sqlOptions.sqlGroupBy.Trim().Equals("") ) 
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page_template_translation]","tbl."); 
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy); 
				sql = sql + "\ngroup by " + sqlGroupBy;
			}

			if ( !sqlOptions.sqlOrderBy.Trim().Equals("") ) 
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page_template_translation]","tbl."); 
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy); 
				sql = sql + "\norder by " + sqlOrderBy;
			}
			else sql = sql + "\norder by tbl.id";

			return sql;
		}

		/// <summary>
		/// Selects by the key's id alone; for id 7 the filter is "\n and tbl.id = 7". A new empty
		/// bean is passed to getGenericItem as the item to fill or clone.
		/// </summary>
		public static Cms_page_template_translation getItem(SKDBManagerInterface conn, Cms_page_template_translation_pkey table )
		{
			SKSqlOptions sqlOptions = new SKSqlOptions();
			sqlOptions.sqlFilter = "\n and tbl.id = " + table.id + "";
			string sql = getTableSelectString(sqlOptions);
			return (Cms_page_template_translation)SKDAOBase.getGenericItem(conn, new Cms_page_template_translation(), sql );
		}

		public static List<Cms_page_template_translation> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions )
		{
			string sql = getTableSelectString( sqlOptions );
			// getGenericList returns base-typed items, and each one is cast back to the
			// translation type.
			return SKDAOBase.getGenericList(conn,new Cms_page_template_translation(),sql).ConvertAll<Cms_page_template_translation>(x => (Cms_page_template_translation)x);
		}

		/// <summary>
		/// Deletes by id from the table named by the item, and returns the count reported by
		/// executeUpdate.
		/// </summary>
		public static int delete( SKDBManagerInterface conn, Cms_page_template_translation table )
		{
			string sql = @"delete from " + table.getTableName() + @"
 where 1=1
 and id = " + table.id + "";
			return conn.executeUpdate( sql );
		}

		/// <summary>
		/// Writes the id exactly as set on the item, so the caller must assign it first; the
		/// Action's insert does this through getNextId when the id is 0.
		/// </summary>
		public static int insert( SKDBManagerInterface conn, Cms_page_template_translation table )
		{
			string sql = @"
 insert into " + table.getTableName() + @"
(
id
, cms_page_template_id
, lang_id
, title
, html_template
)
 values (
  " + table.id + @"
,   " + table.cms_page_template_id + @"
,   '" + SKUtils.stringToSql(table.lang_id) + @"'
,   '" + SKUtils.stringToSql(table.title) + @"'
,   '" + SKUtils.stringToSql(table.html_template) + @"'
)";
			return conn.executeUpdate( sql );
		}

		/// <summary>
		/// Every column, including id, is set from the item, and the row is matched by that same
		/// id, so this cannot move a row to a new id.
		/// </summary>
		public static int update( SKDBManagerInterface conn, Cms_page_template_translation table )
		{
			string sql = @"
 update " + table.getTableName() + @"
 set id =  " + table.id + @"
, cms_page_template_id =  " + table.cms_page_template_id + @"
, lang_id =  '" + SKUtils.stringToSql(table.lang_id) + @"'
, title =  '" + SKUtils.stringToSql(table.title) + @"'
, html_template =  '" + SKUtils.stringToSql(table.html_template) + @"'
 where 1=1
 and id = " + table.id + "";
			return conn.executeUpdate( sql );
		}

		//
		//  DAO scope functions
		//
		// delete all records in table
		public static int deleteAll( SKDBManagerInterface conn, string tableName=null )
		{
			// deleteAll removes every row but keeps the table; dropping it is left to deleteTable.
			if ( tableName==null ) tableName = "cms_page_template_translation";
			string sql = @"delete from " + tableName + @"
 where 1=1";
			return conn.executeUpdate( sql );
		}

		// delete table
		public static int deleteTable( SKDBManagerInterface conn , string tableName=null)
		{
			if ( tableName==null ) tableName = "cms_page_template_translation";
			string sql = @"DROP TABLE " + tableName + ";";
			return conn.executeUpdate( sql );
		}

		//  INSERT MULTI
		public static int insertAll( SKDBManagerInterface conn, List<Cms_page_template_translation> itemList, string tableName=null, int startIndex = 1 )
		{
			if ( tableName == null) tableName = "cms_page_template_translation";
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int i = 0;
			int retVal = 0;
			foreach ( Cms_page_template_translation item in itemList )
			{
				item.id = startIndex + i;
				// True at positions 0, 500 and 1000, and so on; 1200 items therefore run three
				// statements of 500, 500 and 200 rows.
				if ( i % 500 == 0 )
				{
					// At position 0 the buffer is still empty, so nothing is flushed before the
					// first statement starts.
					if ( sb.Length > 0 )
					{
						string sql = sb.ToString();
						retVal = retVal + conn.executeUpdate( sql );
						sb.Clear();
					}
					// Only the first select in each statement names its columns; the selects
					// joined after it by union take their columns by position.
					sb.AppendFormat("INSERT INTO {0} \n select ", tableName);
					sb.AppendFormat("{0} as id, ", item.id);
					sb.AppendFormat("{0} as cms_page_template_id, ", item.cms_page_template_id);
					sb.AppendFormat("{0} as lang_id, ", SKUtils.stringToQuotedSql(item.lang_id,false));
					sb.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(item.title,false));
					sb.AppendFormat("{0} as html_template\n ", SKUtils.stringToQuotedSql(item.html_template,false));
				}
				else
				{
					// Plain "union" drops duplicate rows, but no two rows here are equal, because
					// each has its own id.
					sb.Append("union select ");
					sb.AppendFormat("{0}, ", item.id);
					sb.AppendFormat("{0}, ", item.cms_page_template_id);
					sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(item.lang_id,false));
					sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(item.title,false));
					sb.AppendFormat("{0}\n ", SKUtils.stringToQuotedSql(item.html_template,false));
				}
				i++;
			}
			// Sends the last, partly filled batch, which is still in the buffer when the loop
			// ends.
			if ( sb.Length > 0 )
			{
				string sql = sb.ToString();
				retVal = retVal + conn.executeUpdate( sql );
				sb.Clear();
			}
			return retVal;
		}

		//
		//  PKEY
		//

		// get next pkey
		public static int getNextId( SKDBManagerInterface conn, string tableName=null)
		{
			if ( tableName==null ) tableName = "cms_page_template_translation";
			int retVal = 0;
			string sql = @"select max(id) as ultimo from " + tableName + ";";
			DbCommand cmd = conn.getSysConn().CreateCommand();
			cmd.CommandText = sql;
			DbDataReader rs = cmd.ExecuteReader();
			if ( rs.Read() ) retVal = SKUtils.getDBInteger( rs, "ultimo", retVal );
			// The reader is closed before the command is disposed.
			rs.Close(); rs = null;
			cmd.Dispose();
			if  (retVal > 0) return retVal + 1; 
			else return 1;
		}
	}
}
