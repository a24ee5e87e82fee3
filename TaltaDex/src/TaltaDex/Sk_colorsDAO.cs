/*
 * Builds SQL text for the sk_colors table by string concatenation and runs it through an
 * SKDBManagerInterface: table create and drop, select by filter or id, insert, update and delete
 * keyed on id, and batched bulk insert. Text values go through SKUtils quoting helpers, while
 * numbers are inserted directly. getItem and getList share getTableSelectString, and getNextId
 * reads max(id) so callers can number new rows.
 */
using System;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;
using TaltaDex;

namespace TaltaDex
{
	public class Sk_colorsDAO : SKDAOBase, SKDAOInterface {

		public Sk_colorsDAO () {
		}

		/// <summary>
		/// A null tableName gives the default sk_colors; any other name is inserted into the DDL
		/// unchanged.
		/// </summary>
		public static string getTableCreateString(string tableName=null) {
			if (tableName == null) { tableName = "sk_colors"; }
			return @"
 create table " + tableName +@" (
id integer primary key not null
, pantone character varying
, hex character varying
, red integer
, green integer
, blue integer
)";
		} // getTableCreateString

		public static string getTableSelectString(SKSqlOptions sqlOptions) {
			// The fixed where 1=1 lets every filter fragment start with and, as getItem's does.
			string sql = @"
 select 
 tbl.id as id
, tbl.pantone as pantone
, tbl.hex as hex
, tbl.red as red
, tbl.green as green
, tbl.blue as blue
 from sk_colors tbl
 where 1=1";
			// sqlFilter, sqlGroupBy and sqlOrderBy must be non-null, since Trim is called on each.
			// A filter such as "and [tb:sk_colors]red > 10" first becomes "and tbl.red > 10", then
			// fieldPlaceholdersToSql rewrites any remaining placeholders before the text is
			// appended.
			if (!sqlOptions.sqlFilter.Trim().Equals("")) {
				string sqlFilter = sqlOptions.sqlFilter;
				// interpreting placeholders
				 sqlFilter = sqlFilter.Replace("[tb:sk_colors]","tbl.");
				 sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				 sql += "\n" + sqlFilter;
			} // if
			if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				// interpreting placeholders
				 sqlGroupBy = sqlGroupBy.Replace("[tb:sk_colors]","tbl.");
				 sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				 sql += "\ngroup by " + sqlGroupBy;
			} // if
			if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				// interpreting placeholders
				 sqlOrderBy = sqlOrderBy.Replace("[tb:sk_colors]","tbl.");
				 sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				 sql += "\norder by " + sqlOrderBy;
			} else {
				sql +="\norder by tbl.id";
			} // if

			return sql;
		} // getTableSelectString

		public static Sk_colors getItem(SKDBManagerInterface conn, Sk_colors_pkey table) {	
			SKSqlOptions sqlOptions = new SKSqlOptions();
			// For a key with id 7 the filter is "and tbl.id = 7", so at most one row matches the
			// primary key.
			sqlOptions.sqlFilter = @"
 and tbl.id = " + table.id;
			string sql = getTableSelectString(sqlOptions);
			return (Sk_colors) SKDAOBase.getGenericItem(conn, new Sk_colors(), sql);
		} // getItem

		public static List<Sk_colors> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {
			string sql = getTableSelectString(sqlOptions);
			// The generic list holds SKBeanInterface items; ConvertAll casts each to Sk_colors,
			// keeping their order.
			List<SKBeanInterface> lst = SKDAOBase.getGenericList(conn, new Sk_colors(), sql);
			System.Converter<SKBeanInterface, Sk_colors> converter = delegate (SKBeanInterface x) {
				return (Sk_colors)x;
			};
			return lst.ConvertAll(converter);
		} // getList

		public static int delete(SKDBManagerInterface conn, Sk_colors table) {
			// Deletes by id only, in the table the bean reports through getTableName; the other
			// properties are ignored.
			string sql = "delete from " + table.getTableName() + @"
 where 1=1
 and id = " + table.id + "";
			return conn.executeUpdate(sql); 
		} // delete

		public static int insert(SKDBManagerInterface conn, Sk_colors table) {
			// Writes the bean's id as given, so callers must set it first; pantone and hex are
			// escaped by stringToSql and wrapped in quotes here.
			string sql = @"
 insert into " + table.getTableName() + @"
(
id
, pantone
, hex
, red
, green
, blue
)
 values (
  " + table.id + @"
,   '" + SKUtils.stringToSql(table.pantone) + @"'
,   '" + SKUtils.stringToSql(table.hex) + @"'
,   " + table.red + @"
,   " + table.green + @"
,   " + table.blue + @"
)";
			return conn.executeUpdate(sql); 
		} // insert

		public static int update(SKDBManagerInterface conn, Sk_colors table) {
			// Rewrites every column, setting id to its own value, for the row whose id matches the
			// bean.
			string sql = @"
 update " + table.getTableName() + @"
 set id =  " + table.id + @"
, pantone =  '" + SKUtils.stringToSql(table.pantone) + @"'
, hex =  '" + SKUtils.stringToSql(table.hex) + @"'
, red =  " + table.red + @"
, green =  " + table.green + @"
, blue =  " + table.blue + @"";
			sql += @"
 where 1=1
 and id = " + table.id + "";
			return conn.executeUpdate(sql); 
		} // update

		public static int deleteAll(SKDBManagerInterface conn, string tableName=null) {
			if (tableName == null) { tableName = "sk_colors";}
			string sql = @"delete from " + tableName + @"
 where 1=1";
			return conn.executeUpdate(sql); 
		} // deleteAll

		public static int deleteTable(SKDBManagerInterface conn, string tableName=null) {
			if (tableName == null) { tableName = "sk_colors";}
			string sql = @"DROP TABLE " + tableName + ";";
			return conn.executeUpdate(sql); 
		} // deleteTable

		/// <summary>
		/// Performs a Bulk Insert using SQlite syntax. 500 records per command are performed. If column 
		/// is of type 'string' inserted value will be quoted
		/// </summary>
		/// <param name="conn">Conn.</param>
		/// <param name="itemList">Item list.</param>
		/// <param name="tableName">Table name.</param>
		/// <param name="startIndex">Start index.</param>
		public static int insertAll(SKDBManagerInterface conn, List<Sk_colors> itemList, string tableName=null, int startIndex=1) {
			// Overwrites each item's id with startIndex plus its position and sends one INSERT ...
			// select ... union select statement per 500 items. With 1200 items and startIndex 1,
			// ids run 1 to 1200; the buffer runs when index reaches 500 and 1000 and once after
			// the loop, so three commands execute and their results are summed. An empty list
			// sends nothing and returns 0.
			if (tableName == null) { tableName = "sk_colors";}
			StringBuilder sql = new StringBuilder();
            int index = 0;
            int result = 0;
			foreach (Sk_colors item in itemList) {
				// generate the key - > incremental from the start index
				item.id = startIndex + index;
                if (index % 500 == 0) {
                    // every 500 commands perform a bulk insert
                    if (sql.Length > 0) {
                        string command = sql.ToString();
                        result += conn.executeUpdate(command);
                        sql.Clear();
                    }
                    sql.AppendFormat("INSERT INTO {0} \n", tableName);
                    sql.Append(" select ");
                    // The INSERT names no columns, so the select values must follow the table's
                    // column order: id, pantone, hex, red, green, blue.
                    sql.AppendFormat("{0} as id, ", item.id);
                    sql.AppendFormat("{0} as pantone, ", SKUtils.stringToQuotedSql(item.pantone, false));
                    sql.AppendFormat("{0} as hex, ", SKUtils.stringToQuotedSql(item.hex, false));
                    sql.AppendFormat("{0} as red, ", item.red);
                    sql.AppendFormat("{0} as green, ", item.green);
                    sql.AppendFormat("{0} as blue\n ", item.blue);
                } else {
                    sql.Append("union select ");
                    sql.AppendFormat("{0}, ", item.id);
                    sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(item.pantone, false));
                    sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(item.hex, false));
                    sql.AppendFormat("{0}, ", item.red);
                    sql.AppendFormat("{0}, ", item.green);
                    sql.AppendFormat("{0}\n ", item.blue);
                } // if
                index++;
			} // foreach
            if (sql.Length > 0) {
                string command = sql.ToString();
                result += conn.executeUpdate(command);
                sql.Clear();
            }
			return result; 
		}// insertAll

		public static int getNextId(SKDBManagerInterface conn, string tableName=null) {
			if (tableName == null) { tableName = "sk_colors";}
			int nextId = 0;
			
			// On an empty table max(id) is NULL; if the helper then returns its 0 fallback, the
			// nextId <= 0 step turns that into 1, and a maximum of 41 yields 42.
			string sql = @"select max(id) as ultimo from " + tableName + ";";

			DbCommand dbcmd = conn.getSysConn().CreateCommand();
			dbcmd.CommandText = sql; 
			DbDataReader reader = dbcmd.ExecuteReader();
			if (reader.Read()) {
				nextId = SKUtils.getDBInteger(reader, "ultimo", nextId);
			}// if
			reader.Close();
			reader = null;
			dbcmd.Dispose();

			if (nextId <= 0) nextId = 1;
			else nextId++;
			return nextId;
		} // getNextId
	} // end class
}// end namespace
