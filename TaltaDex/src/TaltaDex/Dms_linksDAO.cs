/*
 * Static SQL helpers for the dms_links table, whose only column is the integer primary key id.
 * Reads build a select through getTableSelectString and pass it, with the key or limit bound as
 * @p0, to SKDAOBase.getGenericList, which fills Dms_links beans. Writes pass their statement and
 * the id to SKDAOBase.executeUpdate and return its count.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace TaltaDex
{
	public class Dms_linksDAO : SKDAOBase, SKDAOInterface {

		public Dms_linksDAO () {
		}

		/// <summary>
		/// A null name falls back to dms_links, and any other name goes unquoted into the
		/// statement.
		/// </summary>
		public static string getTableCreateString(string tableName=null) {
			if (tableName == null) { tableName = "dms_links"; }
			return @"
 CREATE TABLE IF NOT EXISTS " + tableName + @" (
id integer primary key not null
)";
		} // getTableCreateString

		public static string getTableSelectString(SKSqlOptions sqlOptions) {
			string sql = @"
 select 
 tbl.id as id
 from dms_links tbl
 where 1=1";
			// The filter is appended after where 1=1 as it is, so it must start with and. The
			// prefix [tb:dms_links] becomes tbl., which turns [tb:dms_links]id into tbl.id.
			// Calling Trim requires each of the three option strings to be non-null.
			if (!sqlOptions.sqlFilter.Trim().Equals("")) {
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:dms_links]","tbl.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			} // if
			if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:dms_links]","tbl.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			} // if
			if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:dms_links]","tbl.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			} else {
				// With no order given, rows come back sorted by id.
				sql += "\norder by tbl.id";
			} // if
			return sql;
		} // getTableSelectString

		public static int createTable(SKDBManagerInterface conn) {
			return conn.executeUpdate(getTableCreateString());
		} // createTable

		public static Dms_links getItem(SKDBManagerInterface conn, Dms_links_pkey table) {
			string sql = getTableSelectString(new SKSqlOptions{ sqlFilter = " and tbl.id = @p0" });
			List<SKBeanInterface> lst = SKDAOBase.getGenericList(conn, new Dms_links(), sql, table.id);
			// No match gives a new empty Dms_links, not null.
			return lst.Count > 0 ? (Dms_links)lst[0] : new Dms_links();
		} // getItem

		public static List<Dms_links> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {
			// SQLite reads a limit of -1 as none, the value for sqlQueryLimit 0 or less.
			string sql = getTableSelectString(sqlOptions) + "\nlimit @p0";
			return SKDAOBase.getGenericList(conn, new Dms_links(), sql, sqlOptions.sqlQueryLimit > 0 ? sqlOptions.sqlQueryLimit : -1).ConvertAll(x => (Dms_links)x);
		} // getList

		public static int delete(SKDBManagerInterface conn, Dms_links table) {
			return SKDAOBase.executeUpdate(conn, "delete from " + table.getTableName() + " where id = @p0", table.id);
		} // delete

		public static int insert(SKDBManagerInterface conn, Dms_links table) {
			return SKDAOBase.executeUpdate(conn, "insert into " + table.getTableName() + " (id) values (@p0)", table.id);
		} // insert

		public static int update(SKDBManagerInterface conn, Dms_links table) {
			return SKDAOBase.executeUpdate(conn, "update " + table.getTableName() + " set id = @p0 where id = @p0", table.id);
		} // update

		public static int deleteAll(SKDBManagerInterface conn, string tableName=null) {
			if (tableName == null) { tableName = "dms_links";}
			return conn.executeUpdate("delete from " + tableName);
		} // deleteAll

		public static int insertAll(SKDBManagerInterface conn, List<Dms_links> itemList, string tableName=null, int startIndex=1) {
			if (tableName == null) { tableName = "dms_links";}
			int result = 0;
			// Each item's id is overwritten with startIndex plus its position, so three items from
			// startIndex 1 get ids 1, 2 and 3. Rows that already hold those ids clash with the
			// primary key.
			for (int index = 0; index < itemList.Count; index++) {
				itemList[index].id = startIndex + index;
				result += SKDAOBase.executeUpdate(conn, "insert into " + tableName + " (id) values (@p0)", itemList[index].id);
			} // for
			// The result is the sum of the per-row counts from executeUpdate.
			return result;
		} // insertAll

		public static int getNextId(SKDBManagerInterface conn, string tableName=null) {
			if (tableName == null) { tableName = "dms_links";}
			int maxId = 0;
			// coalesce turns an empty table's null max into 0.
			conn.executeQuery("select coalesce(max(id), 0) as ultimo from " + tableName + ";", rs => maxId = SKUtils.getDBInteger(rs, "ultimo", maxId));
			// An empty table gives 1, and a max of 7 gives 8.
			return maxId <= 0 ? 1 : maxId + 1;
		} // getNextId
	} // end class
}// end namespace
