/*
 * Builds SQL text for the cms_menu table and runs it through the SKDBManagerInterface connection
 * passed in. It covers schema creation, plain and translated selects, single-row insert, update
 * and delete, bulk insert, and finding the next id. Every statement is assembled by string
 * concatenation: strings pass through SKUtils helpers, while numbers are written as they are. Read
 * methods build their text with a select builder and hand it to the inherited getGenericItem or
 * getGenericList, which fill Cms_menu objects. Write methods return the count from executeUpdate,
 * and the optional table names default to cms_menu.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using TaltaDex;

namespace TaltaDex
{
	/// <summary>
	/// Every member is static and the constructor keeps no state, so calls need no instance and
	/// nothing is shared between them.
	/// </summary>
	public class Cms_menuDAO : SKDAOBase, SKDAOInterface
	{
		#region Constructor
		public Cms_menuDAO ()
		{		}
		#endregion

		#region Table
		/// <summary>
		/// Only returns DDL and runs nothing. The column order here is the order insertAll depends
		/// on, because its INSERT names no columns. Passing another name gives the same layout
		/// under that name.
		/// </summary>
		public static string getTableCreateString(string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu";
			}
			string sqlCreate = "" +
				"\n create table " + tableName + " (" +
				"\nid integer primary key not null" +
				"\n, title character varying" +
				"\n, description character varying" +
				"\n, space_id integer" +
				"\n, application_id integer" +
				"\n, menu_type_key character varying" +
				"\n, keyed boolean" +
				"\n, deleted boolean" +
				"\n, icon character varying" +
				"\n, level_up integer" +
				"\n, level_order integer" +
				"\n, level_path character varying" +
				"\n, level_row integer" +
				"\n, level_title character varying" +
				"\n, lang_id character varying" +
				"\n, ext_code_str character varying" +
				"\n, ext_code_int integer" +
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
			// Builds the untranslated select, aliasing cms_menu as tbl so that caller filters,
			// groupings and orderings can refer to its columns.
			string sql = ""; 
			sql += "\n select "; 
			sql += "\n tbl.id as id"; 
			sql += "\n, tbl.title as title"; 
			sql += "\n, tbl.description as description"; 
			sql += "\n, tbl.space_id as space_id"; 
			sql += "\n, tbl.application_id as application_id"; 
			sql += "\n, tbl.menu_type_key as menu_type_key"; 
			sql += "\n, tbl.keyed as keyed"; 
			sql += "\n, tbl.deleted as deleted"; 
			sql += "\n, tbl.icon as icon"; 
			sql += "\n, tbl.level_up as level_up"; 
			sql += "\n, tbl.level_order as level_order"; 
			sql += "\n, tbl.level_path as level_path"; 
			sql += "\n, tbl.level_row as level_row"; 
			sql += "\n, tbl.level_title as level_title"; 
			sql += "\n, tbl.lang_id as lang_id"; 
			sql += "\n, tbl.ext_code_str as ext_code_str"; 
			sql += "\n, tbl.ext_code_int as ext_code_int"; 
			sql += "\n--cms_menu_application"; 
			sql += "\n, cma.title as app_title"; 
			sql += "\n, cma.code as app_code"; 
			sql += "\n from cms_menu tbl"; 
			// A left join keeps menus whose application_id matches no application row; app_title
			// and app_code are then null.
			sql += "\n left join cms_menu_application cma on cma.id = tbl.application_id"; 
			// where 1=1 lets each optional filter be appended unchanged, so the filter text must
			// begin with its own connector, such as "and".
			sql += "\n where 1=1"; 

			// An empty or whitespace-only filter adds nothing. The [tb:cms_menu] marker becomes
			// the alias, so "[tb:cms_menu]title = 'x'" turns into "tbl.title = 'x'" before
			// SKUtils.fieldPlaceholdersToSql handles other placeholders.
			if (!sqlOptions.sqlFilter.Trim().Equals(""))
			{
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:cms_menu]", "tbl.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			}

			if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_menu]", "tbl.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			}

			if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_menu]", "tbl.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			}
			else{
				// With no explicit ordering the rows come back by ascending id, which keeps list
				// order stable between calls.
				sql += "\norder by tbl.id";
			}
			#endregion

			return sql;
		}		
		/** Retorna a instrução sql para o select dos dados principais da tabela
		 * Utilize a montagem do Sql no próprio sistema
		 * */
		public static string getTableTranslatedSelectString (SKSqlOptions sqlOptions,String lang_id)
		{
			#region Montagem do SQL principal
			string sql = ""; 
			sql += "\n select "; 
			sql += "\n tbl.id as id"; 
			// Each text column prefers the translation and falls back to the base value when no
			// translation row joined. For example, base title "Home" with translated title "Start"
			// yields "Start", and yields "Home" when no translation exists in that language.
			sql += "\n, case when cmt.title is null then tbl.title else cmt.title end as title"; 
			sql += "\n, case when cmt.description is null then tbl.description else cmt.description end as description"; 
			sql += "\n, tbl.space_id as space_id"; 
			sql += "\n, tbl.application_id as application_id"; 
			sql += "\n, tbl.menu_type_key as menu_type_key"; 
			sql += "\n, tbl.keyed as keyed"; 
			sql += "\n, tbl.deleted as deleted"; 
			sql += "\n, tbl.icon as icon"; 
			sql += "\n, tbl.level_up as level_up"; 
			sql += "\n, tbl.level_order as level_order"; 
			sql += "\n, tbl.level_path as level_path"; 
			sql += "\n, tbl.level_row as level_row"; 
			sql += "\n, tbl.level_title as level_title"; 
			sql += "\n, tbl.lang_id as lang_id"; 
			sql += "\n, tbl.ext_code_str as ext_code_str"; 
			sql += "\n, tbl.ext_code_int as ext_code_int"; 
			sql += "\n--cms_menu_application"; 
			sql += "\n, cma.title as app_title"; 
			sql += "\n, cma.code as app_code"; 
			sql += "\n from cms_menu tbl"; 
			sql += "\n left join cms_menu_application cma on cma.id = tbl.application_id"; 
			// The language test sits in the join condition rather than in where, so menus with no
			// translation in lang_id are still returned, with the cmt columns null. The value is
			// escaped with SKUtils.stringToSql and quoted.
			sql += "\n left join cms_menu_translation cmt on cmt.cms_menu_id = tbl.id AND cmt.lang_id = '" + SKUtils.stringToSql(lang_id) + "'"; 
			sql += "\n where 1=1"; 

			if (!sqlOptions.sqlFilter.Trim().Equals(""))
			{
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:cms_menu]", "tbl.");
				// Filters, groupings and orderings here may also use [tb:cms_menu_translation],
				// which maps to the cmt alias; the plain select does not replace that marker.
				sqlFilter = sqlFilter.Replace("[tb:cms_menu_translation]", "cmt.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			}

			if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_menu]", "tbl.");
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_menu_translation]", "cmt.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			}

			if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_menu]", "tbl.");
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_menu_translation]", "cmt.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			}
			else{
				sql += "\norder by tbl.id";
			}
			#endregion

			return sql;
		}

		/// <summary>
		/// Reads one menu by primary key through the untranslated select, writing the id as a
		/// number into the filter.
		/// </summary>
		public static Cms_menu getItem(SKDBManagerInterface conn, Cms_menu_pkey table)
		{
			string sql = getTableSelectString(new SKSqlOptions{ sqlFilter = "\n and tbl.id = " + table.id});
			return (Cms_menu)getGenericItem(conn, new Cms_menu(), sql);
		}

		/// <summary>
		/// The options pass straight to getTableSelectString, and each generic bean is cast back to
		/// Cms_menu.
		/// </summary>
		public static List<Cms_menu> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
		{
			string sql = getTableSelectString(sqlOptions);
			List<SKBeanInterface> genericList = getGenericList(conn, new Cms_menu(), sql);
			return genericList.ConvertAll(x => {return (Cms_menu)x;});
		}

		/// <summary>
		/// Deletes by id alone, on the table name the object reports. The result is the
		/// executeUpdate count, which is 0 when no row has that id.
		/// </summary>
		public static int delete(SKDBManagerInterface conn, Cms_menu table)
		{
			string sql = "" +
             "delete from " + table.getTableName() +
                 "\n where 1=1" +
                 "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// The id is written exactly as set on the object, so it must already be assigned, for
		/// example from getNextId. Text columns are escaped and wrapped in quotes, integers are
		/// concatenated, and booleans go through SKUtils.booleanToSql.
		/// </summary>
		public static int insert(SKDBManagerInterface conn, Cms_menu table)
		{
			string sql = "" +
             "\n insert into " + table.getTableName() +
             "\n(" + 
             "\nid" + 
             "\n, title" + 
             "\n, description" + 
             "\n, space_id" + 
             "\n, application_id" + 
             "\n, menu_type_key" + 
             "\n, keyed" + 
             "\n, deleted" + 
             "\n, icon" + 
             "\n, level_up" + 
             "\n, level_order" + 
             "\n, level_path" + 
             "\n, level_row" + 
             "\n, level_title" + 
             "\n, lang_id" + 
             "\n, ext_code_str" + 
             "\n, ext_code_int" + 
             "\n)" + 
             "\n values (" + 
             "\n  " + table.id + 
             "\n,   '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.description) + "'" + 
             "\n,   " + table.space_id + 
             "\n,   " + table.application_id + 
             "\n,   '" + SKUtils.stringToSql(table.menu_type_key) + "'" + 
             "\n,   " + SKUtils.booleanToSql(table.keyed) + 
             "\n,   " + SKUtils.booleanToSql(table.deleted) + 
             "\n,   '" + SKUtils.stringToSql(table.icon) + "'" + 
             "\n,   " + table.level_up + 
             "\n,   " + table.level_order + 
             "\n,   '" + SKUtils.stringToSql(table.level_path) + "'" + 
             "\n,   " + table.level_row + 
             "\n,   '" + SKUtils.stringToSql(table.level_title) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.ext_code_str) + "'" + 
             "\n,   " + table.ext_code_int + 
             "\n)";
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Rewrites every column of the row whose id matches; setting id to its own value leaves it
		/// unchanged. A missing row gives a count of 0.
		/// </summary>
		public static int update(SKDBManagerInterface conn, Cms_menu table)
		{
			string sql = "" +
             "\n update " + table.getTableName() +
             "\n set id =  " + table.id + 
             "\n, title =  '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n, description =  '" + SKUtils.stringToSql(table.description) + "'" + 
             "\n, space_id =  " + table.space_id + 
             "\n, application_id =  " + table.application_id + 
             "\n, menu_type_key =  '" + SKUtils.stringToSql(table.menu_type_key) + "'" + 
             "\n, keyed =  " + SKUtils.booleanToSql(table.keyed) + 
             "\n, deleted =  " + SKUtils.booleanToSql(table.deleted) + 
             "\n, icon =  '" + SKUtils.stringToSql(table.icon) + "'" + 
             "\n, level_up =  " + table.level_up + 
             "\n, level_order =  " + table.level_order + 
             "\n, level_path =  '" + SKUtils.stringToSql(table.level_path) + "'" + 
             "\n, level_row =  " + table.level_row + 
             "\n, level_title =  '" + SKUtils.stringToSql(table.level_title) + "'" + 
             "\n, lang_id =  '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n, ext_code_str =  '" + SKUtils.stringToSql(table.ext_code_str) + "'" + 
             "\n, ext_code_int =  " + table.ext_code_int + 
             "\n where 1=1" + 
             "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Removes every row but keeps the table; unlike deleteTable, the schema survives.
		/// </summary>
		public static int deleteAll(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu";
			}
			string sql = "delete from " + tableName + "" +
				"\n where 1=1";
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Drops the table itself, so getTableCreateString must be run again before the table is
		/// used.
		/// </summary>
		public static int deleteTable(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu";
			}
			String sql = "DROP TABLE " + tableName + ";";
			return conn.executeUpdate(sql);
		}

		/// <summary>
		/// Writes the list in batches of up to 500 rows, each sent as one INSERT INTO ... select
		/// ... union select ... statement, and returns the summed counts. Ids are renumbered from
		/// startIndex in list order and written back onto the objects, replacing their ids. An
		/// empty list sends nothing and returns 0.
		/// </summary>
		public static int insertAll(SKDBManagerInterface conn, List<Cms_menu> itemList, String tableName = null, int startIndex = 1)
		{
			if (tableName == null)
			{
				tableName = "cms_menu";
			}
			///O insert está no formato insert em t, select x1 union select x2...

			StringBuilder sql = new StringBuilder();
			int cont = 0;
			int commandRowCount = 0;
			foreach (Cms_menu table in itemList) {
				///Garante que os IDs serão sempre sequenciais, caso o objeto esteja grupado
				table.id = startIndex + cont;
				// A new batch begins at each multiple of 500, and any pending statement is
				// executed first. With 1200 items and startIndex 1, statements go out at cont 500
				// (ids 1–500), at cont 1000 (501–1000), and after the loop (1001–1200).
				if (cont % 500 == 0){
					if (sql.Length > 0){
						///Aplicar o select e monta o insert
						String sqlSelect = sql.ToString();
						commandRowCount += conn.executeUpdate(sqlSelect);
						sql.Clear();
					}
					// The INSERT lists no columns, so the selected values must follow the column
					// order of getTableCreateString. Only the first select of a batch carries
					// aliases.
					sql.AppendFormat("INSERT INTO {0} \n select ", tableName);
					sql.AppendFormat("{0} as id, ", table.id);
					sql.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0} as description, ", SKUtils.stringToQuotedSql(table.description, false));
					sql.AppendFormat("{0} as space_id, ", table.space_id);
					sql.AppendFormat("{0} as application_id, ", table.application_id);
					sql.AppendFormat("{0} as menu_type_key, ", SKUtils.stringToQuotedSql(table.menu_type_key, false));
					sql.AppendFormat("{0} as keyed, ", SKUtils.booleanToSql(table.keyed));
					sql.AppendFormat("{0} as deleted, ", SKUtils.booleanToSql(table.deleted));
					sql.AppendFormat("{0} as icon, ", SKUtils.stringToQuotedSql(table.icon, false));
					sql.AppendFormat("{0} as level_up, ", table.level_up);
					sql.AppendFormat("{0} as level_order, ", table.level_order);
					sql.AppendFormat("{0} as level_path, ", SKUtils.stringToQuotedSql(table.level_path, false));
					sql.AppendFormat("{0} as level_row, ", table.level_row);
					sql.AppendFormat("{0} as level_title, ", SKUtils.stringToQuotedSql(table.level_title, false));
					sql.AppendFormat("{0} as lang_id, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0} as ext_code_str, ", SKUtils.stringToQuotedSql(table.ext_code_str, false));
					sql.AppendFormat("{0} as ext_code_int\n ", table.ext_code_int);
				}
				else {
					// Later rows are positional and must keep the same order. Because every row
					// carries a distinct id, union discards none of them.
					sql.Append("union select ");
					sql.AppendFormat("{0}, ", table.id);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.description, false));
					sql.AppendFormat("{0}, ", table.space_id);
					sql.AppendFormat("{0}, ", table.application_id);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.menu_type_key, false));
					sql.AppendFormat("{0}, ", SKUtils.booleanToSql(table.keyed));
					sql.AppendFormat("{0}, ", SKUtils.booleanToSql(table.deleted));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.icon, false));
					sql.AppendFormat("{0}, ", table.level_up);
					sql.AppendFormat("{0}, ", table.level_order);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.level_path, false));
					sql.AppendFormat("{0}, ", table.level_row);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.level_title, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.ext_code_str, false));
					sql.AppendFormat("{0}\n ", table.ext_code_int);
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
		/// Returns max(id) + 1, read over the raw connection from getSysConn; for example, 41 gives
		/// 42. A max of 0 or less, including the fallback of 0 passed to getDBInteger, gives 1. The
		/// id is only computed, not reserved.
		/// </summary>
		public static int getNextId(SKDBManagerInterface conn, string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_menu";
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

		#region Table with lang_id
		/** Retorna a lista traduzida conforme o lang_id informado.
		 * */
		public static List<Cms_menu> getTranslatedList(SKDBManagerInterface conn, SKSqlOptions sqlOptions, String lang_id)
		{
			// With a non-empty lang_id, a clause is appended to the passed options' own sqlFilter.
			// It keeps rows whose joined translation has that language, whose base lang_id
			// matches, or that have no joined translation.
			if (!String.IsNullOrEmpty(lang_id))
			{
				sqlOptions.sqlFilter += "\n and ([tb:cms_menu_translation]lang_id = '" + SKUtils.stringToSql(lang_id) + "'\n or tbl.lang_id = '" + SKUtils.stringToSql(lang_id) + "'\n or [tb:cms_menu_translation]lang_id is null)";
			}
			// Runs the translated select, so the title and description of each returned Cms_menu
			// carry the translation wherever one exists.
			string sql = getTableTranslatedSelectString(sqlOptions, lang_id);
			List<SKBeanInterface> genericList = getGenericList(conn, new Cms_menu(), sql);
			return genericList.ConvertAll(x => {return (Cms_menu)x;});
		}
		#endregion
	}
}
