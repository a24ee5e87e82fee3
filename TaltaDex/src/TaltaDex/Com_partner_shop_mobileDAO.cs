/*
 * Builds SQL text for reads of the com_partner_shop_mobile table and hands it to the inherited
 * getGenericItem and getGenericList, casting each returned bean to Com_partner_shop_mobile. Each
 * query method fills an SKSqlOptions with a filter fragment that begins with " and", and sometimes
 * an order by, then passes it to getTableSelectString. That method appends the fragments after a
 * fixed column list and a "where 1=1" clause. Values go into the text as literals through idToSql
 * and SKUtils.stringToSql, except in the paged query, which passes limit and offset next to
 * placeholders. getList_formap runs two such queries and joins their results.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Json;
using System.Linq;
using SK;
using TaltaDex;

namespace TaltaDex
{
	public class Com_partner_shop_mobileDAO : SKDAOBase, SKDAOInterface
	{
		
		public Com_partner_shop_mobileDAO ()
		{
		}

        /// <summary>
        /// Turns an id into a SQL literal. Text that parses as a 64-bit integer is written bare in
        /// invariant form, and anything else becomes a single-quoted string with its quotes
        /// doubled. Integer style allows surrounding spaces and a sign, so " 42 " and "+42" both
        /// give 42. "A7", or a number beyond the long range, gives a quoted string, and null gives
        /// ''.
        /// </summary>
        private static string idToSql(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return SKUtils.stringToQuotedSql(value);
        }
        
        /// <summary>
        /// Callers write column references as "[tb:com_partner_shop_mobile]" and "[fd:name]"; they are
        /// rewritten to the "tbl" alias and the field name before the text is appended, so a filter, group by or order
        /// by must use those markers or the alias directly.
        /// </summary>
        public static string getTableSelectString(SKSqlOptions sqlOptions)
        {
            // The computed priority is 1000 for rows with a non-empty img1 and 0 otherwise, so
            // ordering by it puts shops with a first image ahead. The closing "where 1=1" lets
            // every filter fragment start with " and".
            string res = @"
select 
  tbl.id as id
, tbl.id_gruppo as id_gruppo
, tbl.id_subgruppo as id_subgruppo
, tbl.rag_soc as rag_soc
, tbl.indirizzo as indirizzo
, tbl.citta as citta
, tbl.provincia as provincia
, tbl.nazione as nazione
, tbl.piva as piva
, tbl.telefono as telefono
, tbl.fax as fax
, tbl.email as email
, tbl.cell as cell
, tbl.latitude as latitude
, tbl.longitude as longitude
, tbl.img1 as img1
, tbl.img2 as img2
, tbl.img3 as img3
, tbl.sarch_key as sarch_key
, tbl.info as info
, tbl.orari as orari
, tbl.ateco as ateco
, tbl.web as web
, tbl.facebook as facebook
, tbl.twitter as twitter
, tbl.direct_link as direct_link
, tbl.direct_link_type as direct_link_type
, case when tbl.img1 != '' then 1000 else 0 end as priority
from com_partner_shop_mobile tbl
where 1=1";
            // Fragments are appended in a fixed order: filter, group by, order by, limit, each on
            // a new line. An empty or whitespace-only fragment adds nothing.
            if (!sqlOptions.sqlFilter.Trim().Equals(""))
            {
                String customSqlFilter = sqlOptions.sqlFilter;
                customSqlFilter = customSqlFilter.Replace("[tb:com_partner_shop_mobile]", "tbl.");
                customSqlFilter = SKUtils.fieldPlaceholdersToSql(customSqlFilter);
                res += "\n" + customSqlFilter;
            }
            if (!sqlOptions.sqlGroupBy.Trim().Equals(""))
            {
                String customSqlGroupBy = sqlOptions.sqlGroupBy;
                customSqlGroupBy = customSqlGroupBy.Replace("[tb:com_partner_shop_mobile]", "tbl.");
                customSqlGroupBy = SKUtils.fieldPlaceholdersToSql(customSqlGroupBy);
                res += "\ngroup by " + customSqlGroupBy;
            }

            if (!sqlOptions.sqlOrderBy.Trim().Equals(""))
            {
                String customSqlOrderBy = sqlOptions.sqlOrderBy;
                customSqlOrderBy = customSqlOrderBy.Replace("[tb:com_partner_shop_mobile]", "tbl.");
                customSqlOrderBy = SKUtils.fieldPlaceholdersToSql(customSqlOrderBy);
                res += "\norder by " + customSqlOrderBy;
            }
            else
            {
                // With no order by given, rows come by priority descending and then by trimmed
                // rag_soc, so a name with leading spaces does not jump to the top.
                res += "\norder by priority DESC, trim(tbl.rag_soc)";
            }

            // Zero or a negative value means no limit clause. A value of 10 appends "limit 10"
            // after the order by.
            if (sqlOptions.sqlQueryLimit > 0)
            {
                res += "\nlimit " + sqlOptions.sqlQueryLimit;
            }

            return res;
        }
        
        public static Com_partner_shop_mobile getItem(SKDBManagerInterface conn, Com_partner_shop_mobile_pkey pkey)
        {     

            // The pkey id is written into the filter as its string form, unquoted, and the
            // single-row read goes through getGenericItem.
            String sqlFilter = " and tbl.id = " + pkey.id;
            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            String sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return (Com_partner_shop_mobile)getGenericItem(conn, new Com_partner_shop_mobile(), sql);
           
        }
        
        public static List<Com_partner_shop_mobile> getList(SKDBManagerInterface conn)
        { 
            // A fresh options object adds no filter, so the query takes the default
            // priority-then-name ordering.
            SKSqlOptions sqlOptions = new SKSqlOptions();
            String sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);
            
        }

        public static List<Com_partner_shop_mobile> getList_id_gruppo(SKDBManagerInterface conn, string id_gruppo)
        {

            // id_gruppo goes through idToSql, so a numeric group id is compared as a number and
            // other text as a quoted string.
            string sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo) + "";

            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);

        }

        public static List<Com_partner_shop_mobile> getList_id_gruppo_subgruppo(SKDBManagerInterface conn, string id_gruppo, string id_subgruppo)
        {

            // Unlike id_gruppo, id_subgruppo is always quoted as text with its single quotes
            // doubled. A null id_subgruppo gives an empty string literal.
            string sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo)
                + " and tbl.id_subgruppo = '" + SKUtils.stringToSql(id_subgruppo) + "'";

            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);

        }

        public static List<Com_partner_shop_mobile> getList_id_gruppo_nome(SKDBManagerInterface conn, string id_gruppo, string nome)
        {

            string sqlFilter = "";
            // A null or empty id_gruppo drops the group condition, so the name search covers every
            // group.
            if (!string.IsNullOrEmpty(id_gruppo))
            {
                sqlFilter = sqlFilter + " and tbl.id_gruppo = " + idToSql(id_gruppo);
            }
            // This is a case-insensitive substring match on rag_soc: both sides are lowered and
            // the term is wrapped in %, so "bar" finds "Old Bar Roma". nome must not be null,
            // because ToLower is called on it.
            sqlFilter = sqlFilter + " and lower(tbl.rag_soc) like '%" + SKUtils.stringToSql(nome.ToLower()) + "%'";

            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            // The explicit order replaces the default, so results run by priority and then by
            // sub-group instead of by name.
            sqlOptions.sqlOrderBy = "priority desc, id_subgruppo asc";

            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);

        }

        public static List<Com_partner_shop_mobile> getList_id_gruppo_nome_chiave(SKDBManagerInterface conn, string id_gruppo, string nome)
        {

            // Same search as getList_id_gruppo_nome, but the group is required and a row also
            // matches when the term appears in sarch_key.
            string sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo) + " and ((lower(tbl.rag_soc) like '%" + SKUtils.stringToSql(nome.ToLower()) + "%') or (lower(tbl.sarch_key) like '%" + SKUtils.stringToSql(nome.ToLower()) + "%'))";

            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            sqlOptions.sqlOrderBy = "priority desc, id_subgruppo asc";
            
            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);

        }
        

        public static List<Com_partner_shop_mobile> getList_id_gruppo_subgruppo_limit_offset(SKDBManagerInterface conn, string id_gruppo, string id_subgruppo, int limit, int offset)
        {
            string sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo) + " and tbl.id_subgruppo = '" + SKUtils.stringToSql(id_subgruppo) + "'";
            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
			// Limit and offset stay out of the SQL text. The order by ends with @p0 and @p1
			// placeholders, and limit and offset are passed to getGenericList in that order.
			sqlOptions.sqlOrderBy = "priority desc limit @p0 offset @p1";
			// A value of zero stops getTableSelectString from appending a second limit clause
			// after the placeholders.
			sqlOptions.sqlQueryLimit = 0;
            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
            return getGenericList(conn, new Com_partner_shop_mobile(), sql, limit, offset).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);
        }

        
		//Per la mappa scelgo solo elementi con coordinate diverse da zero: prima quelli con immagine, poi quelli senza immagine fino ad arrivare a 50 elementi
		public static List<Com_partner_shop_mobile> getList_formap(SKDBManagerInterface conn, string id_gruppo, string id_subgruppo="")
        {
			// Target number of map markers. It only sizes the second query, because the first
			// query is not capped.
			int map_element_limit = 50;
           
            // Either non-zero coordinate qualifies a row, so a point on the equator or the prime
            // meridian still counts. This first pass takes only rows that have img1 set.
            string sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo)
				+ " and (tbl.latitude != 0.0 or tbl.longitude != 0.0) and tbl.img1 != ''";
			if (!string.IsNullOrEmpty(id_subgruppo))
            {
                sqlFilter = sqlFilter + " and tbl.id_subgruppo = '" + SKUtils.stringToSql(id_subgruppo) + "'";
            }


            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlFilter;
            string sql = getTableSelectString(sqlOptions);
            SKLog.debug(sql);
            // return value
			List<Com_partner_shop_mobile> elements_in_map= getGenericList(conn, new Com_partner_shop_mobile(), sql).ConvertAll<Com_partner_shop_mobile>(x => (Com_partner_shop_mobile)x);
            int elements_map_count = elements_in_map.Count;

			// If 38 rows with images came back, missing_element is 12, and the second query asks
			// for at most 12 rows with an empty img1 under the same group, coordinate and
			// sub-group conditions. With 50 or more rows, the second query is skipped and the
			// first list is returned whole.
			if (elements_map_count < map_element_limit) {
				int missing_element = map_element_limit - elements_map_count;
				SKSqlOptions sqlOptions_missing = new SKSqlOptions ();
				sqlOptions_missing.sqlQueryLimit = missing_element;
				sqlFilter = " and tbl.id_gruppo = " + idToSql(id_gruppo)
				                     + " and (tbl.latitude != 0.0 or tbl.longitude != 0.0) and tbl.img1 = ''";
				if (!string.IsNullOrEmpty (id_subgruppo)) {
					sqlFilter = sqlFilter + " and tbl.id_subgruppo = '" + SKUtils.stringToSql(id_subgruppo) + "'";
				}
				sqlOptions_missing.sqlFilter = sqlFilter;
				string missing_sql = getTableSelectString (sqlOptions_missing);
				SKLog.debug (missing_sql);
				// return value
				List<Com_partner_shop_mobile> missing_elements_in_map= getGenericList (conn, new Com_partner_shop_mobile (), missing_sql).ConvertAll<Com_partner_shop_mobile> (x => (Com_partner_shop_mobile)x);
				// Rows without images go after those with images, so the with-image rows stay
				// first in the returned list.
				elements_in_map.AddRange (missing_elements_in_map);

            }

			return elements_in_map;
        }
    }
}
