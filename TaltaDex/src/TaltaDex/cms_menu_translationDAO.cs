/*
 * Builds SQL text for the cms_menu_translation table, which holds per-language titles and
 * descriptions linked to a menu through cms_menu_id. The cms_menu translated select joins on that
 * column, keyed by cms_menu_id and lang_id. It offers DDL, a filtered select mapped to
 * Cms_menu_translation beans through the inherited generic readers, single-row insert, update and
 * delete by id, batched bulk insert, and the next id. Table-name parameters default to
 * cms_menu_translation.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using TaltaDex;

namespace TaltaDex
{
	/// <summary>
	/// All members are static, the same layout as the other DAO classes here, with no instance
	/// state.
	/// </summary>
	public class Cms_menu_translationDAO : SKDAOBase, SKDAOInterface
	{
		#region Constructor
		public Cms_menu_translationDAO ()
		{		}
		#endregion

		#region Table
		/// <summary>
		/// The column order here is the positional order insertAll relies on.
		/// </summary>
		public static string getTableCreateString(string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu_translation";
			}
			string sqlCreate = "" +
				"\n create table " + tableName + " (" +
				"\nid integer primary key not null" +
				"\n, cms_menu_id integer" +
				"\n, lang_id character varying" +
				"\n, title character varying" +
				"\n, description character varying" +
				"\n)";

			return sqlCreate;
		}
		#endregion

		#region Sql Routines
		/** Retorna a instrução sql para o select dos dados principais da tabela
		 * Utilize a montagem do Sql no próprio sistema
		 * */
		public static string getTableSelectString (SKSqlOptions sqlOptions)
		{
			#region Montagem do SQL principal
			string sql = ""; 
			sql += "\n select "; 
			sql += "\n tbl.id as id"; 
			sql += "\n, tbl.cms_menu_id as cms_menu_id"; 
			sql += "\n, tbl.lang_id as lang_id"; 
			sql += "\n, tbl.title as title"; 
			sql += "\n, tbl.description as description"; 
			// Aliases the table as tbl, so the [tb:cms_menu_translation] marker in filters,
			// groupings and orderings maps to it.
			sql += "\n from cms_menu_translation tbl"; 
			sql += "\n where 1=1"; 

			// An empty or whitespace-only filter adds nothing; otherwise it is appended after
			// where 1=1 and must start with its own connector, such as "and".
			if (!sqlOptions.sqlFilter.Trim().Equals(""))
			{
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:cms_menu_translation]", "tbl.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			}

			if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_menu_translation]", "tbl.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			}

			if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_menu_translation]", "tbl.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			}
			else{
				// Ordering falls back to ascending id when none is given.
				sql += "\norder by tbl.id";
			}
			#endregion

			return sql;
		}

		/// <summary>
		/// Reads one translation row by numeric id through the plain select.
		/// </summary>
		public static Cms_menu_translation getItem(SKDBManagerInterface conn, Cms_menu_translation_pkey table)
		{
			string sql = getTableSelectString(new SKSqlOptions{ sqlFilter = "\n and tbl.id = " + table.id});
			return (Cms_menu_translation)getGenericItem(conn, new Cms_menu_translation(), sql);
		}

		public static List<Cms_menu_translation> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
		{
			string sql = getTableSelectString(sqlOptions);
			List<SKBeanInterface> genericList = getGenericList(conn, new Cms_menu_translation(), sql);
			return genericList.ConvertAll(x => {return (Cms_menu_translation)x;});
		}

		/// <summary>
		/// Deletes only the row with this id and returns the affected count, 0 when it is absent.
		/// </summary>
		public static int delete(SKDBManagerInterface conn, Cms_menu_translation table)
		{
			string sql = "" +
             "delete from " + table.getTableName() +
                 "\n where 1=1" +
                 "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// The id must already be set on the object. lang_id, title and description are escaped and
		/// quoted, and cms_menu_id is written as a number.
		/// </summary>
		public static int insert(SKDBManagerInterface conn, Cms_menu_translation table)
		{
			string sql = "" +
             "\n insert into " + table.getTableName() +
             "\n(" + 
             "\nid" + 
             "\n, cms_menu_id" + 
             "\n, lang_id" + 
             "\n, title" + 
             "\n, description" + 
             "\n)" + 
             "\n values (" + 
             "\n  " + table.id + 
             "\n,   " + table.cms_menu_id + 
             "\n,   '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.description) + "'" + 
             "\n)";
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Rewrites every column of the matching row; setting id to its own value leaves the key
		/// unchanged.
		/// </summary>
		public static int update(SKDBManagerInterface conn, Cms_menu_translation table)
		{
			string sql = "" +
             "\n update " + table.getTableName() +
             "\n set id =  " + table.id + 
             "\n, cms_menu_id =  " + table.cms_menu_id + 
             "\n, lang_id =  '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n, title =  '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n, description =  '" + SKUtils.stringToSql(table.description) + "'" + 
             "\n where 1=1" + 
             "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Clears all translation rows while keeping the table, whereas deleteTable drops it.
		/// </summary>
		public static int deleteAll(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu_translation";
			}
			string sql = "delete from " + tableName + "" +
				"\n where 1=1";
			return  conn.executeUpdate(sql);
		}

		public static int deleteTable(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu_translation";
			}
			String sql = "DROP TABLE " + tableName + ";";
			return conn.executeUpdate(sql);
		}

		/// <summary>
		/// Uses batches of 500 like the cms_menu version: ids are renumbered from startIndex and
		/// written back onto each object, batches are sent as INSERT ... select ... union select,
		/// and the summed count is returned, 0 for an empty list.
		/// </summary>
		public static int insertAll(SKDBManagerInterface conn, List<Cms_menu_translation> itemList, String tableName = null, int startIndex = 1)
		{
			if (tableName == null)
			{
				tableName = "cms_menu_translation";
			}
			///O insert está no formato insert em t, select x1 union select x2...

			StringBuilder sql = new StringBuilder();
			int cont = 0;
			int commandRowCount = 0;
			foreach (Cms_menu_translation table in itemList) {
				///Garante que os IDs serão sempre sequenciais, caso o objeto esteja grupado
				table.id = startIndex + cont;
				// Every 500 rows the pending statement is executed and a new one begins; the last
				// partial batch is sent after the loop.
				if (cont % 500 == 0){
					if (sql.Length > 0){
						///Aplicar o select e monta o insert
						String sqlSelect = sql.ToString();
						commandRowCount += conn.executeUpdate(sqlSelect);
						sql.Clear();
					}
					// There is no column list, so the values must run id, cms_menu_id, lang_id,
					// title, description, matching the create order.
					sql.AppendFormat("INSERT INTO {0} \n select ", tableName);
					sql.AppendFormat("{0} as id, ", table.id);
					sql.AppendFormat("{0} as cms_menu_id, ", table.cms_menu_id);
					sql.AppendFormat("{0} as lang_id, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0} as description\n ", SKUtils.stringToQuotedSql(table.description, false));
				}
				else {
					sql.Append("union select ");
					sql.AppendFormat("{0}, ", table.id);
					sql.AppendFormat("{0}, ", table.cms_menu_id);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0}\n ", SKUtils.stringToQuotedSql(table.description, false));
				}
				cont++;
			}
			///Apronta os registros que tenham ficado pendentes
			if (sql.Length > 0){
				String sqlSelect = sql.ToString();
				commandRowCount += conn.executeUpdate(sqlSelect);
				sql.Clear();
			}
			return commandRowCount;
		}

		/// <summary>
		/// Computes max(id) + 1 without reserving it, returning 1 when the table is empty or its
		/// max is 0 or less.
		/// </summary>
		public static int getNextId(SKDBManagerInterface conn, string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu_translation";
			}
			int result = 0;
			string sql = "select max(id) as ultimo from " + tableName + ";";
			DbCommand dcmd = conn.getSysConn().CreateCommand();
			dcmd.CommandText = sql;
			DbDataReader dr = dcmd.ExecuteReader();
			if (dr.Read())
			{
				result = SKUtils.getDBInteger(dr, "ultimo", result);
			}
			dr.Close();
			dr = null;
			dcmd.Dispose();
			if (result <= 0)
			{
				return 1;
			}
			return result + 1;
		}

		#endregion
	}
}
