/*
 * Static SQL access for the com_partner_banner table. getTableSelectString builds one SELECT and
 * extends it from SKSqlOptions. getItem and getList run that SELECT through
 * SKDAOBase.getGenericList and cast the results to banners, while delete, insert and update run
 * single statements through executeUpdate. Every statement binds the id, or the row limit in
 * getList, as the parameter @p0.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Com_partner_bannerDAO : SKDAOBase, SKDAOInterface {

		public Com_partner_bannerDAO () {
		}

		public static string getTableSelectString(SKSqlOptions sqlOptions) {
			// "where 1=1" lets every filter start with "and", as the one in getItem does.
			string sql = @"
 select 
 tbl.id as id
 from com_partner_banner tbl
 where 1=1";
			// sqlFilter, sqlGroupBy and sqlOrderBy must not be null, since Trim on null throws
			// NullReferenceException.
			if (!sqlOptions.sqlFilter.Trim().Equals("")) {
				string sqlFilter = sqlOptions.sqlFilter;
				// Example: "and [tb:com_partner_banner]id > 5" becomes "and tbl.id > 5" before the
				// field placeholders are converted.
				sqlFilter = sqlFilter.Replace("[tb:com_partner_banner]","tbl.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			} // if
			if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:com_partner_banner]","tbl.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			} // if
			if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:com_partner_banner]","tbl.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			} else {
				// Without an ordering option, rows come back sorted by id.
				sql += "\norder by tbl.id";
			} // if
			return sql;
		} // getTableSelectString

		public static Com_partner_banner getItem(SKDBManagerInterface conn, Com_partner_banner_pkey table) {
			string sql = getTableSelectString(new SKSqlOptions{ sqlFilter = " and tbl.id = @p0" });
			List<SKBeanInterface> lst = SKDAOBase.getGenericList(conn, new Com_partner_banner(), sql, table.id);
			// No matching row returns a new banner with id 0 instead of null.
			return lst.Count > 0 ? (Com_partner_banner)lst[0] : new Com_partner_banner();
		} // getItem

		public static List<Com_partner_banner> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {
			// SQLite reads a limit of -1 as none, the value for sqlQueryLimit 0 or less.
			string sql = getTableSelectString(sqlOptions) + "\nlimit @p0";
			return SKDAOBase.getGenericList(conn, new Com_partner_banner(), sql, sqlOptions.sqlQueryLimit > 0 ? sqlOptions.sqlQueryLimit : -1).ConvertAll(x => (Com_partner_banner)x);
		} // getList

		public static int delete(SKDBManagerInterface conn, Com_partner_banner table) {
			return SKDAOBase.executeUpdate(conn, "delete from " + table.getTableName() + " where id = @p0", table.id);
		} // delete

		public static int insert(SKDBManagerInterface conn, Com_partner_banner table) {
			return SKDAOBase.executeUpdate(conn, "insert into " + table.getTableName() + " (id) values (@p0)", table.id);
		} // insert

		public static int update(SKDBManagerInterface conn, Com_partner_banner table) {
			// id is both the only column and the key, so the one @p0 fills both the set and the
			// where.
			return SKDAOBase.executeUpdate(conn, "update " + table.getTableName() + " set id = @p0 where id = @p0", table.id);
		} // update
	} // end class
}// end namespace
