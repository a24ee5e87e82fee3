/*
 * Builds SQL text for the cms_page_template table, whose rows hold a code, an HTML template, a
 * language and an event flag. It also offers a translated select that overlays rows from
 * cms_page_template_translation for a requested language. Plain and translated reads feed the
 * inherited getGenericItem and getGenericList to produce Cms_page_template objects. Writes run
 * through executeUpdate and return its count, and table-name parameters default to
 * cms_page_template.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using TaltaDex;

namespace TaltaDex
{
	/// <summary>
	/// Every member is static, with no instance state, following the other DAO classes.
	/// </summary>
	public class Cms_page_templateDAO : SKDAOBase, SKDAOInterface
	{
		#region Constructor
		public Cms_page_templateDAO ()
		{		}
		#endregion

		#region Table
		/// <summary>
		/// DDL only; insertAll's positional INSERT depends on this column order.
		/// </summary>
		public static string getTableCreateString(string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_page_template";
			}
			string sqlCreate = "" +
				"\n create table " + tableName + " (" +
				"\nid integer primary key not null" +
				"\n, title character varying" +
				"\n, code character varying" +
				"\n, keyed boolean" +
				"\n, html_template character varying" +
				"\n, lang_id character varying" +
				"\n, event_enable boolean" +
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
			sql += "\n, tbl.title as title"; 
			sql += "\n, tbl.code as code"; 
			sql += "\n, tbl.keyed as keyed"; 
			sql += "\n, tbl.html_template as html_template"; 
			sql += "\n, tbl.lang_id as lang_id"; 
			sql += "\n, tbl.event_enable as event_enable"; 
			sql += "\n from cms_page_template tbl"; 
			sql += "\n where 1=1"; 

			// The [tb:cms_page_template] marker becomes tbl. before SKUtils.fieldPlaceholdersToSql
			// runs, and the result follows where 1=1, so it must begin with a connector.
			if (!sqlOptions.sqlFilter.Trim().Equals(""))
			{
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:cms_page_template]", "tbl.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			}

			if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page_template]", "tbl.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			}

			if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page_template]", "tbl.");
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
				sql += "\norder by " + sqlOrderBy;
			}
			else{
				// Without an explicit ordering, rows are sorted by ascending id.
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
			// title, html_template and lang_id take the translation's value when a translation row
			// joined and keep the base value otherwise. code, keyed and event_enable always come
			// from the base row.
			sql += "\n, case when cptt.title is null then tbl.title else cptt.title end as title"; 
			sql += "\n, tbl.code as code"; 
			sql += "\n, tbl.keyed as keyed"; 
			sql += "\n, case when cptt.html_template is null then tbl.html_template else cptt.html_template end as html_template"; 
			// Because lang_id falls back too, a row shows the requested language only when a
			// translation matched; otherwise it shows the template's own language.
			sql += "\n, case when cptt.lang_id is null then tbl.lang_id else cptt.lang_id end as lang_id"; 
			sql += "\n, tbl.event_enable as event_enable"; 
			sql += "\n from cms_page_template tbl"; 
			// The language sits in the join condition, so templates without a translation in
			// lang_id remain in the result with the cptt columns null.
			sql += "\n left join cms_page_template_translation cptt on cptt.cms_page_template_id = tbl.id AND cptt.lang_id = '" + SKUtils.stringToSql(lang_id) + "'"; 
			sql += "\n where 1=1"; 

			if (!sqlOptions.sqlFilter.Trim().Equals(""))
			{
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:cms_page_template]", "tbl.");
				// The translation table is reachable in filters, groupings and orderings through
				// [tb:cms_page_template_translation], which maps to cptt.
				sqlFilter = sqlFilter.Replace("[tb:cms_page_template_translation]", "cptt.");
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
				sql += "\n" + sqlFilter;
			}

			if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page_template]", "tbl.");
				sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page_template_translation]", "cptt.");
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
				sql += "\ngroup by " + sqlGroupBy;
			}

			if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page_template]", "tbl.");
				sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page_template_translation]", "cptt.");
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
		/// Fetches one template by id through the untranslated select; getTranslatedItem is the
		/// language-aware counterpart.
		/// </summary>
		public static Cms_page_template getItem(SKDBManagerInterface conn, Cms_page_template_pkey table)
		{
			string sql = getTableSelectString(new SKSqlOptions{ sqlFilter = "\n and tbl.id = " + table.id});
			return (Cms_page_template)getGenericItem(conn, new Cms_page_template(), sql);
		}

		/// <summary>
		/// Passes the options to the plain select and casts each generic bean back to
		/// Cms_page_template.
		/// </summary>
		public static List<Cms_page_template> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
		{
			string sql = getTableSelectString(sqlOptions);
			List<SKBeanInterface> genericList = getGenericList(conn, new Cms_page_template(), sql);
			return genericList.ConvertAll(x => {return (Cms_page_template)x;});
		}

		/// <summary>
		/// Deletes by id on the object's own table name and returns the affected count.
		/// </summary>
		public static int delete(SKDBManagerInterface conn, Cms_page_template table)
		{
			string sql = "" +
             "delete from " + table.getTableName() +
                 "\n where 1=1" +
                 "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// The id is taken as given, so it must be assigned beforehand. Strings, including
		/// html_template, are escaped and quoted, and the two booleans go through
		/// SKUtils.booleanToSql.
		/// </summary>
		public static int insert(SKDBManagerInterface conn, Cms_page_template table)
		{
			string sql = "" +
             "\n insert into " + table.getTableName() +
             "\n(" + 
             "\nid" + 
             "\n, title" + 
             "\n, code" + 
             "\n, keyed" + 
             "\n, html_template" + 
             "\n, lang_id" + 
             "\n, event_enable" + 
             "\n)" + 
             "\n values (" + 
             "\n  " + table.id + 
             "\n,   '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.code) + "'" + 
             "\n,   " + SKUtils.booleanToSql(table.keyed) + 
             "\n,   '" + SKUtils.stringToSql(table.html_template) + "'" + 
             "\n,   '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n,   " + SKUtils.booleanToSql(table.event_enable) + 
             "\n)";
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Rewrites all columns of the row with the same id; a missing row yields 0.
		/// </summary>
		public static int update(SKDBManagerInterface conn, Cms_page_template table)
		{
			string sql = "" +
             "\n update " + table.getTableName() +
             "\n set id =  " + table.id + 
             "\n, title =  '" + SKUtils.stringToSql(table.title) + "'" + 
             "\n, code =  '" + SKUtils.stringToSql(table.code) + "'" + 
             "\n, keyed =  " + SKUtils.booleanToSql(table.keyed) + 
             "\n, html_template =  '" + SKUtils.stringToSql(table.html_template) + "'" + 
             "\n, lang_id =  '" + SKUtils.stringToSql(table.lang_id) + "'" + 
             "\n, event_enable =  " + SKUtils.booleanToSql(table.event_enable) + 
             "\n where 1=1" + 
             "\n and id = " + table.id;
			return  conn.executeUpdate(sql);
		}

		/// <summary>
		/// Removes every row but keeps the table, unlike deleteTable, which drops it.
		/// </summary>
		public static int deleteAll(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_page_template";
			}
			string sql = "delete from " + tableName + "" +
				"\n where 1=1";
			return  conn.executeUpdate(sql);
		}

		public static int deleteTable(SKDBManagerInterface conn, String tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_page_template";
			}
			String sql = "DROP TABLE " + tableName + ";";
			return conn.executeUpdate(sql);
		}

		/// <summary>
		/// Renumbers ids from startIndex in list order, writing them back onto the objects. Rows
		/// are sent in batches of up to 500 as INSERT ... select ... union select statements, and
		/// the summed counts are returned. With 501 items, one statement covers ids 1–500 and a
		/// second covers id 501.
		/// </summary>
		public static int insertAll(SKDBManagerInterface conn, List<Cms_page_template> itemList, String tableName = null, int startIndex = 1)
		{
			if (tableName == null)
			{
				tableName = "cms_page_template";
			}
			///O insert está no formato insert em t, select x1 union select x2...

			StringBuilder sql = new StringBuilder();
			int cont = 0;
			int commandRowCount = 0;
			foreach (Cms_page_template table in itemList) {
				///Garante que os IDs serão sempre sequenciais, caso o objeto esteja grupado
				table.id = startIndex + cont;
				// Each multiple of 500 flushes the pending statement before starting a new one
				// with aliased columns.
				if (cont % 500 == 0){
					if (sql.Length > 0){
						///Aplicar o select e monta o insert
						String sqlSelect = sql.ToString();
						commandRowCount += conn.executeUpdate(sqlSelect);
						sql.Clear();
					}
					// No column list is given, so the select must follow the create order: id,
					// title, code, keyed, html_template, lang_id, event_enable.
					sql.AppendFormat("INSERT INTO {0} \n select ", tableName);
					sql.AppendFormat("{0} as id, ", table.id);
					sql.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0} as code, ", SKUtils.stringToQuotedSql(table.code, false));
					sql.AppendFormat("{0} as keyed, ", SKUtils.booleanToSql(table.keyed));
					sql.AppendFormat("{0} as html_template, ", SKUtils.stringToQuotedSql(table.html_template, false));
					sql.AppendFormat("{0} as lang_id, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0} as event_enable\n ", SKUtils.booleanToSql(table.event_enable));
				}
				else {
					// Following rows are positional; distinct ids keep union from dropping any.
					sql.Append("union select ");
					sql.AppendFormat("{0}, ", table.id);
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.title, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.code, false));
					sql.AppendFormat("{0}, ", SKUtils.booleanToSql(table.keyed));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.html_template, false));
					sql.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.lang_id, false));
					sql.AppendFormat("{0}\n ", SKUtils.booleanToSql(table.event_enable));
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
		/// Returns the largest id plus one, for example 7 gives 8, or 1 when the table has no rows
		/// or a max of 0 or less. The id is not reserved.
		/// </summary>
		public static int getNextId(SKDBManagerInterface conn, string tableName = null)
		{
			if (tableName == null)
			{
				tableName = "cms_page_template";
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
		/** Retorna o item traduzido conforme o lang_id informado.
		 * */
		public static Cms_page_template getTranslatedItem(SKDBManagerInterface conn, Cms_page_template_pkey table, String lang_id)
		{
			// Starts from a filter on the requested id, which the translated select appends after
			// where 1=1.
			SKSqlOptions sqlOptions = new SKSqlOptions();
			sqlOptions.sqlFilter = "\n and tbl.id = " + table.id;
			// A language clause is added only when lang_id is non-empty, matching the
			// translation's language, the base row's language, or no joined translation.
			if (!String.IsNullOrEmpty(lang_id))
			{
				sqlOptions.sqlFilter += sqlOptions.sqlFilter + "\n and ([tb:cms_page_template_translation]lang_id = '" + SKUtils.stringToSql(lang_id) + "'\n or tbl.lang_id = '" + SKUtils.stringToSql(lang_id) + "'\n or [tb:cms_page_template_translation]lang_id is null)";
			}
			// Runs the translated select and returns the template with translated title,
			// html_template and lang_id wherever a translation matched.
			string sql = getTableTranslatedSelectString(sqlOptions, lang_id);
			return (Cms_page_template)getGenericItem(conn, new Cms_page_template(), sql);
		}
		#endregion
	}
}
