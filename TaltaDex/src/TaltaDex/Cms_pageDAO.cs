/*
 * Builds and runs SQL text for the cms_page table: a CREATE statement, a joined SELECT and a plain
 * SELECT, single-row and bulk writes, deletes, a table drop, the next free id, and reads filtered
 * by language. Every statement is put together by string concatenation. SKUtils helpers turn
 * strings, booleans and dates into SQL literals and turn [tb:]/[fd:] placeholders into column
 * references. Reads build their text with getTableSelectString and hand it, with a new Cms_page
 * instance, to getGenericItem or getGenericList from the base class; writes go through
 * conn.executeUpdate. Rows are matched only by id, which callers set themselves except in
 * insertAll, which numbers the items.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace TaltaDex {
	/// <summary>
	/// Common SQL commands and methods for [Cms_page] table.
	/// </summary>
    public class Cms_pageDAO : SKDAOBase, SKDAOInterface {

        /// <summary>
        /// Gets the CREATE command for the table [Cms_page].
        /// </summary>
        /// <param name="tableName">if null is "cms_page". </param>
        /// <returns>[Cms_page] table create command.</returns>
        public static string getTableCreateString(string tableName = null) {
            // A null name falls back to cms_page; any other value is pasted into the statement
            // exactly as given.
            if (tableName == null) tableName = "cms_page";
            // Only returns the statement text; nothing runs here. lang_id, the last column, is
            // never selected or written by this class: only the WHERE clauses of the getTranslated
            // methods test it.
            string result = @"
 create table " + tableName + @" (
id integer primary key not null
, id_template integer
, id_com_partner integer
, id_cms_menu integer
, sortby integer
, cate01 character varying
, cate02 character varying
, active boolean
, sticky boolean
, search_key character varying
, title character varying
, subtitle character varying
, info character varying
, times character varying
, ready_for_publication boolean
, date_start_publication date
, time_start_publication date
, date_end_publication date
, time_end_publication date
, keyed boolean
, owner_tag character varying
, insert_date date
, last_edit_user character varying
, last_edit_date date
, id_shop character varying
, c_status character varying
, agent_id character varying
, cod_ateco integer
, cod_rea character varying
, date_start date
, date_end date
, time_start date
, time_end date
, image_1 character varying
, image_2 character varying
, image_3 character varying
, image_4 character varying
, pdf_sheet character varying
, ext_code_str character varying
, ext_code_int integer
, direct_link character varying
, direct_link_type character varying
, json_params character varying
, lang_id character varying
)";
            return result;
        }

        /// <summary>
        /// Gets the SELECT basic command for the table [Cms_page].
        /// </summary>
        /// <param name="sqlOptions">WHERE and ORDER By's options.</param>
        /// <returns>[Cms_page] select command with the passed options.</returns>
        public static string getTableSelectString(SKSqlOptions sqlOptions) {
            // Because both joins are left joins, every cms_page row is kept, and when
            // id_com_partner matches no partner or no shlcli row, the cp_ and map_ columns come
            // back null. Partner columns carry a cp_ prefix and the coordinates a map_ prefix, so
            // they do not clash with page columns of the same name such as id. If shlcli holds
            // several rows with the same cliente, the page is returned once for each of them.
            string sqlCommand = @"
 select 
 tbl.id as id
, tbl.id_template as id_template
, tbl.id_com_partner as id_com_partner
, tbl.id_cms_menu as id_cms_menu
, tbl.sortby as sortby
, tbl.cate01 as cate01
, tbl.cate02 as cate02
, tbl.active as active
, tbl.sticky as sticky
, tbl.search_key as search_key
, tbl.title as title
, tbl.subtitle as subtitle
, tbl.info as info
, tbl.times as times
, tbl.ready_for_publication as ready_for_publication
, tbl.date_start_publication as date_start_publication
, tbl.time_start_publication as time_start_publication
, tbl.date_end_publication as date_end_publication
, tbl.time_end_publication as time_end_publication
, tbl.keyed as keyed
, tbl.owner_tag as owner_tag
, tbl.insert_date as insert_date
, tbl.last_edit_user as last_edit_user
, tbl.last_edit_date as last_edit_date
, tbl.id_shop as id_shop
, tbl.c_status as c_status
, tbl.agent_id as agent_id
, tbl.cod_ateco as cod_ateco
, tbl.cod_rea as cod_rea
, tbl.date_start as date_start
, tbl.date_end as date_end
, tbl.time_start as time_start
, tbl.time_end as time_end
, tbl.image_1 as image_1
, tbl.image_2 as image_2
, tbl.image_3 as image_3
, tbl.image_4 as image_4
, tbl.pdf_sheet as pdf_sheet
, tbl.ext_code_str as ext_code_str
, tbl.ext_code_int as ext_code_int
, tbl.direct_link as direct_link
, tbl.direct_link_type as direct_link_type
, tbl.json_params as json_params
, cp.id as cp_id
, cp.name as cp_name
, cp.address as cp_address
, cp.city as cp_city
, cp.region as cp_region
, cp.state as cp_state
, cp.cap as cp_cap
, cp.country as cp_country
, cp.country_adm as cp_country_adm
, cp.web as cp_web
, cp.email as cp_email
, cp.email_for_invoice as cp_email_for_invoice
, cp.mobile as cp_mobile
, cp.fax as cp_fax
, cp.phone as cp_phone
, cp.customer as cp_customer
, cp.supplyer as cp_supplyer
, cp.employee as cp_employee
, cp.facebook as cp_facebook
, cp.twitter as cp_twitter
, cp.social_security as cp_social_security
, cp.pensioner as cp_pensioner
, cp.birthday as cp_birthday
, cp.birthplace as cp_birthplace
, cp.nationality as cp_nationality
, cp.identity_card_number as cp_identity_card_number
, cp.id_released_by as cp_id_released_by
, cp.id_validity as cp_id_validity
, cp.fiscal_code as cp_fiscal_code
, cp.vat_country as cp_vat_country
, cp.vat_code as cp_vat_code
, cp.gender as cp_gender
, cp.id_card as cp_id_card
, cp.avatar as cp_avatar
, cp.delivery_code as cp_delivery_code
, cp.name_extension as cp_name_extension
, map.geocor_x as map_geocor_x
, map.geocor_y as map_geocor_y
 from cms_page tbl
 left join com_partner cp on tbl.id_com_partner = cp.id
 left join shlcli map on tbl.id_com_partner = map.cliente
 where 1=1";
            // The filter is appended right after "where 1=1" with only a newline, so each
            // condition must begin with its own "and" or "or". Placeholders "[tb:cms_page]" become
            // "tbl." and "[fd:title]" becomes "title"; for example "and [tb:cms_page][fd:title] = 'x'"
            // becomes "and tbl.title = 'x'".
            if (!sqlOptions.sqlFilter.Trim().Equals("")) {
                // The substitutions work on a local string, so the caller's sqlOptions keeps its
                // original placeholder text.
                string sqlFilter = sqlOptions.sqlFilter;
                sqlFilter = sqlFilter.Replace("[tb:cms_page]", "tbl.");
                sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
                sqlCommand = sqlCommand + "\n" + sqlFilter;
            }

            // Group-by text gets the same substitutions and its own keyword, so callers pass only
            // the column list; for example "[tb:cms_page][fd:cate01]" gives "group by tbl.cate01".
            if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
                string sqlGroupBy = sqlOptions.sqlGroupBy;
                sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page]", "tbl.");
                sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
                sqlCommand = sqlCommand + "\ngroup by " + sqlGroupBy;
            }
            // An empty order clause falls back to ordering by tbl.id, so results come back in id
            // order when the caller names no order.
            if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
                string sqlOrderBy = sqlOptions.sqlOrderBy;
                sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page]", "tbl.");
                sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
                sqlCommand = sqlCommand + "\norder by " + sqlOrderBy;
            } else {
                sqlCommand += "\norder by tbl.id";
            }
            return sqlCommand;
        }

        /// <summary>
        /// Gets the SELECT basic command for the table [Cms_page] with only it's own fields (no joins).
        /// </summary>
        /// <param name="sqlOptions">WHERE and ORDER By's options.</param>
        /// <returns>[Cms_page] select command with the passed options.</returns>
        public static string getTableSimpleSelectString(SKSqlOptions sqlOptions) {
            // Applies the same filter, grouping and ordering rules as getTableSelectString but
            // reads cms_page alone. There are no cp_ or map_ columns, each page appears once, and
            // a filter or order clause that names the cp or map aliases makes this statement
            // invalid.
            string sqlCommand = @"
 select 
 tbl.id as id
, tbl.id_template as id_template
, tbl.id_com_partner as id_com_partner
, tbl.id_cms_menu as id_cms_menu
, tbl.sortby as sortby
, tbl.cate01 as cate01
, tbl.cate02 as cate02
, tbl.active as active
, tbl.sticky as sticky
, tbl.search_key as search_key
, tbl.title as title
, tbl.subtitle as subtitle
, tbl.info as info
, tbl.times as times
, tbl.ready_for_publication as ready_for_publication
, tbl.date_start_publication as date_start_publication
, tbl.time_start_publication as time_start_publication
, tbl.date_end_publication as date_end_publication
, tbl.time_end_publication as time_end_publication
, tbl.keyed as keyed
, tbl.owner_tag as owner_tag
, tbl.insert_date as insert_date
, tbl.last_edit_user as last_edit_user
, tbl.last_edit_date as last_edit_date
, tbl.id_shop as id_shop
, tbl.c_status as c_status
, tbl.agent_id as agent_id
, tbl.cod_ateco as cod_ateco
, tbl.cod_rea as cod_rea
, tbl.date_start as date_start
, tbl.date_end as date_end
, tbl.time_start as time_start
, tbl.time_end as time_end
, tbl.image_1 as image_1
, tbl.image_2 as image_2
, tbl.image_3 as image_3
, tbl.image_4 as image_4
, tbl.pdf_sheet as pdf_sheet
, tbl.ext_code_str as ext_code_str
, tbl.ext_code_int as ext_code_int
, tbl.direct_link as direct_link
, tbl.direct_link_type as direct_link_type
, tbl.json_params as json_params
 from cms_page tbl
 where 1=1";
            // These three blocks mirror the joined version line for line, so any change to
            // placeholder handling has to be made in both methods.
            if (!sqlOptions.sqlFilter.Trim().Equals("")) {
                string sqlFilter = sqlOptions.sqlFilter;
                sqlFilter = sqlFilter.Replace("[tb:cms_page]", "tbl.");
                sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
                sqlCommand = sqlCommand + "\n" + sqlFilter;
            }

            if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
                string sqlGroupBy = sqlOptions.sqlGroupBy;
                sqlGroupBy = sqlGroupBy.Replace("[tb:cms_page]", "tbl.");
                sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
                sqlCommand = sqlCommand + "\ngroup by " + sqlGroupBy;
            }
            if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
                string sqlOrderBy = sqlOptions.sqlOrderBy;
                sqlOrderBy = sqlOrderBy.Replace("[tb:cms_page]", "tbl.");
                sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
                sqlCommand = sqlCommand + "\norder by " + sqlOrderBy;
            } else {
                sqlCommand += "\norder by tbl.id";
            }
            return sqlCommand;
        }

        /// <summary>
        /// Executes the SELECT command and returns the Cms_page class with the current row data.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="table">Table class with the primary key fields compiled.</param>
        /// <returns>[Cms_page] class.</returns>
        public static Cms_page getItem(SKDBManagerInterface conn, Cms_page_pkey table) {
            // A new SKSqlOptions is built here, so the filter holds only the key condition. The id
            // is written in as a plain number; for example, id 7 gives "and tbl.id = 7".
            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = @"
 and tbl.id = " + table.id + "";
            // Uses the joined select, so the returned page also carries the partner and map
            // columns, and the default order by tbl.id applies.
            string sqlCommand = Cms_pageDAO.getTableSelectString(sqlOptions);
            return (Cms_page)Cms_pageDAO.getGenericItem(conn, new Cms_page(), sqlCommand);
        }

        /// <summary>
        /// Executes the SELECT command and returns the Cms_page classes matching the options.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="sqlOptions">WHERE and ORDER By's options.</param>
        /// <returns>List with [Cms_page] class.</returns>
        public static List<Cms_page> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions) {
            // The caller's options are used as passed. getGenericList yields base-typed items, and
            // ConvertAll casts each one back to Cms_page into a new list, which fails if any item
            // is not a Cms_page.
            string sqlCommand = Cms_pageDAO.getTableSelectString(sqlOptions);
            return Cms_pageDAO.getGenericList(conn, new Cms_page(), sqlCommand).ConvertAll(x => (Cms_page)x);
        }


        /// <summary>
        /// Delete the record on the DB table.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="table">Table class with the primary key fields compiled.</param>
        /// <returns></returns>
        public static int delete(SKDBManagerInterface conn, Cms_page table) {
            // Matches on id only, and every other field of the passed object is ignored. The table
            // name comes from the object's getTableName, unlike deleteAll, which takes it as a
            // parameter.
            string sqlCommand = @"delete from " + table.getTableName() + @"
 where 1=1
 and id = " + table.id + "";
            return conn.executeUpdate(sqlCommand);
        }

        /// <summary>
        /// Insert the current object data into the DB class.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="table">Table class with the data to be inserted.</param>
        /// <returns></returns>
        public static int insert(SKDBManagerInterface conn, Cms_page table) {
            // id is written explicitly, so the caller must set a unique id beforehand, for example
            // from getNextId; a primary key like the one in getTableCreateString rejects a
            // duplicate. String fields are wrapped in single quotes around the stringToSql result,
            // and integers are concatenated as plain numbers. Booleans and dates are placed
            // unquoted, so booleanToSql and dateTimeToSQL must yield complete SQL literals.
            // lang_id is not in the column list.
            string sqlCommand = @"
 insert into " + table.getTableName() + @"
(
id
, id_template
, id_com_partner
, id_cms_menu
, sortby
, cate01
, cate02
, active
, sticky
, search_key
, title
, subtitle
, info
, times
, ready_for_publication
, date_start_publication
, time_start_publication
, date_end_publication
, time_end_publication
, keyed
, owner_tag
, insert_date
, last_edit_user
, last_edit_date
, id_shop
, c_status
, agent_id
, cod_ateco
, cod_rea
, date_start
, date_end
, time_start
, time_end
, image_1
, image_2
, image_3
, image_4
, pdf_sheet
, ext_code_str
, ext_code_int
, direct_link
, direct_link_type
, json_params
)
 values (
  " + table.id + @"
,   " + table.id_template + @"
,   " + table.id_com_partner + @"
,   " + table.id_cms_menu + @"
,   " + table.sortby + @"
,   '" + SKUtils.stringToSql(table.cate01) + @"'
,   '" + SKUtils.stringToSql(table.cate02) + @"'
,   " + SKUtils.booleanToSql(table.active) + @"
,   " + SKUtils.booleanToSql(table.sticky) + @"
,   '" + SKUtils.stringToSql(table.search_key) + @"'
,   '" + SKUtils.stringToSql(table.title) + @"'
,   '" + SKUtils.stringToSql(table.subtitle) + @"'
,   '" + SKUtils.stringToSql(table.info) + @"'
,   '" + SKUtils.stringToSql(table.times) + @"'
,   " + SKUtils.booleanToSql(table.ready_for_publication) + @"
,   " + SKUtils.dateTimeToSQL(table.date_start_publication) + @"
,   " + SKUtils.dateTimeToSQL(table.time_start_publication) + @"
,   " + SKUtils.dateTimeToSQL(table.date_end_publication) + @"
,   " + SKUtils.dateTimeToSQL(table.time_end_publication) + @"
,   " + SKUtils.booleanToSql(table.keyed) + @"
,   '" + SKUtils.stringToSql(table.owner_tag) + @"'
,   " + SKUtils.dateTimeToSQL(table.insert_date) + @"
,   '" + SKUtils.stringToSql(table.last_edit_user) + @"'
,   " + SKUtils.dateTimeToSQL(table.last_edit_date) + @"
,   '" + SKUtils.stringToSql(table.id_shop) + @"'
,   '" + SKUtils.stringToSql(table.c_status) + @"'
,   '" + SKUtils.stringToSql(table.agent_id) + @"'
,   " + table.cod_ateco + @"
,   '" + SKUtils.stringToSql(table.cod_rea) + @"'
,   " + SKUtils.dateTimeToSQL(table.date_start) + @"
,   " + SKUtils.dateTimeToSQL(table.date_end) + @"
,   " + SKUtils.dateTimeToSQL(table.time_start) + @"
,   " + SKUtils.dateTimeToSQL(table.time_end) + @"
,   '" + SKUtils.stringToSql(table.image_1) + @"'
,   '" + SKUtils.stringToSql(table.image_2) + @"'
,   '" + SKUtils.stringToSql(table.image_3) + @"'
,   '" + SKUtils.stringToSql(table.image_4) + @"'
,   '" + SKUtils.stringToSql(table.pdf_sheet) + @"'
,   '" + SKUtils.stringToSql(table.ext_code_str) + @"'
,   " + table.ext_code_int + @"
,   '" + SKUtils.stringToSql(table.direct_link) + @"'
,   '" + SKUtils.stringToSql(table.direct_link_type) + @"'
,   '" + SKUtils.stringToSql(table.json_params) + @"'
)";
            return conn.executeUpdate(sqlCommand);
        }

        /// <summary>
        /// Update the record on the DB table with the current object data.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="table">Table class with the data to be updated.</param>
        /// <returns></returns>
        public static int update(SKDBManagerInterface conn, Cms_page table) {
            // Every listed column is rewritten from the object, including id, which is set to its
            // own value because the WHERE clause matches that same id. Fields left at their
            // defaults on the object overwrite the stored values, so load the row first, for
            // example with getItem, when only some fields should change. lang_id is not listed and
            // keeps its stored value.
            string sqlCommand = @"
 update " + table.getTableName() + @"
 set id =  " + table.id + @"
, id_template =  " + table.id_template + @"
, id_com_partner =  " + table.id_com_partner + @"
, id_cms_menu =  " + table.id_cms_menu + @"
, sortby =  " + table.sortby + @"
, cate01 =  '" + SKUtils.stringToSql(table.cate01) + @"'
, cate02 =  '" + SKUtils.stringToSql(table.cate02) + @"'
, active =  " + SKUtils.booleanToSql(table.active) + @"
, sticky =  " + SKUtils.booleanToSql(table.sticky) + @"
, search_key =  '" + SKUtils.stringToSql(table.search_key) + @"'
, title =  '" + SKUtils.stringToSql(table.title) + @"'
, subtitle =  '" + SKUtils.stringToSql(table.subtitle) + @"'
, info =  '" + SKUtils.stringToSql(table.info) + @"'
, times =  '" + SKUtils.stringToSql(table.times) + @"'
, ready_for_publication =  " + SKUtils.booleanToSql(table.ready_for_publication) + @"
, date_start_publication =  " + SKUtils.dateTimeToSQL(table.date_start_publication) + @"
, time_start_publication =  " + SKUtils.dateTimeToSQL(table.time_start_publication) + @"
, date_end_publication =  " + SKUtils.dateTimeToSQL(table.date_end_publication) + @"
, time_end_publication =  " + SKUtils.dateTimeToSQL(table.time_end_publication) + @"
, keyed =  " + SKUtils.booleanToSql(table.keyed) + @"
, owner_tag =  '" + SKUtils.stringToSql(table.owner_tag) + @"'
, insert_date =  " + SKUtils.dateTimeToSQL(table.insert_date) + @"
, last_edit_user =  '" + SKUtils.stringToSql(table.last_edit_user) + @"'
, last_edit_date =  " + SKUtils.dateTimeToSQL(table.last_edit_date) + @"
, id_shop =  '" + SKUtils.stringToSql(table.id_shop) + @"'
, c_status =  '" + SKUtils.stringToSql(table.c_status) + @"'
, agent_id =  '" + SKUtils.stringToSql(table.agent_id) + @"'
, cod_ateco =  " + table.cod_ateco + @"
, cod_rea =  '" + SKUtils.stringToSql(table.cod_rea) + @"'
, date_start =  " + SKUtils.dateTimeToSQL(table.date_start) + @"
, date_end =  " + SKUtils.dateTimeToSQL(table.date_end) + @"
, time_start =  " + SKUtils.dateTimeToSQL(table.time_start) + @"
, time_end =  " + SKUtils.dateTimeToSQL(table.time_end) + @"
, image_1 =  '" + SKUtils.stringToSql(table.image_1) + @"'
, image_2 =  '" + SKUtils.stringToSql(table.image_2) + @"'
, image_3 =  '" + SKUtils.stringToSql(table.image_3) + @"'
, image_4 =  '" + SKUtils.stringToSql(table.image_4) + @"'
, pdf_sheet =  '" + SKUtils.stringToSql(table.pdf_sheet) + @"'
, ext_code_str =  '" + SKUtils.stringToSql(table.ext_code_str) + @"'
, ext_code_int =  " + table.ext_code_int + @"
, direct_link =  '" + SKUtils.stringToSql(table.direct_link) + @"'
, direct_link_type =  '" + SKUtils.stringToSql(table.direct_link_type) + @"'
, json_params =  '" + SKUtils.stringToSql(table.json_params) + @"'
 where 1=1
 and id = " + table.id + "";
            return conn.executeUpdate(sqlCommand);
        }

        /// <summary>
        /// Delete all records on the table.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="tableName">if null is "cms_page"</param>
        /// <returns></returns>
        public static int deleteAll(SKDBManagerInterface conn, string tableName = null) {
            // A null name falls back to cms_page. This removes every row but keeps the table and
            // its definition, unlike deleteTable, which drops the table.
            if (tableName == null) tableName = "cms_page";
            string sqlCommand = @"delete from " + tableName + @"
 where 1=1";
            return conn.executeUpdate(sqlCommand);
        }

        /// <summary>
        /// Drop the table on the database.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="tableName">if null is "cms_page"</param>
        /// <returns></returns>
        public static int deleteTable(SKDBManagerInterface conn, string tableName = null) {
            if (tableName == null) tableName = "cms_page";
            // Drops the table itself; getTableCreateString with the same name builds the text
            // needed to create it again.
            string sqlCommand = "DROP TABLE " + tableName + ";";
            return conn.executeUpdate(sqlCommand);
        }

        /// <summary>
        /// Executes bulk insert commands based on passed list of classes.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="itemList">List of Cms_page.</param>
        /// <param name="tableName">Table name for reading/writing data.</param>
        /// <param name="startIndex">First item for primary key sequence.</param>
        /// <returns></returns>
        public static int insertAll(SKDBManagerInterface conn, List<Cms_page> itemList, string tableName = null, int startIndex = 1) {
            // Rows are sent in batches of up to 500, each batch as one INSERT ... SELECT ... UNION
            // SELECT statement. Every item's id is overwritten in the caller's objects with
            // startIndex plus its position, so any ids already set are discarded and the order of
            // the list decides the keys. Pass startIndex from getNextId to add after existing
            // rows. An empty list sends nothing and returns 0.
            if (tableName == null) tableName = "cms_page";
            StringBuilder sqlCommand = new StringBuilder();
            int recCounter = 0;
            int insertedRows = 0;
            foreach (Cms_page table in itemList) {
                // For example, startIndex 42 gives ids 42, 43 and 44 to the first three items.
                table.id = startIndex + recCounter;
                // Items at positions 0, 500, 1000 and so on start a new batch: the batch built so
                // far runs first, then a new INSERT header is written. For 1200 items, one
                // statement with 500 rows runs at position 500, another with 500 rows at position
                // 1000, and the last 200 rows run after the loop.
                if (recCounter % 500 == 0) {
                    if (sqlCommand.Length > 0) {
                        string tmpCommand = sqlCommand.ToString();
                        insertedRows += conn.executeUpdate(tmpCommand);
                        sqlCommand.Clear();
                    }
                    // Only the first SELECT of a batch carries column aliases. The UNION branches
                    // are matched to it by position, so the value order in both branches must
                    // follow this column list exactly. Each row ends with a newline and no
                    // semicolon, so the next UNION branch can follow directly.
                    sqlCommand.AppendFormat("INSERT INTO {0} (id, id_template, id_com_partner, id_cms_menu, sortby, cate01, cate02, active, sticky, search_key, title, subtitle, info, times, ready_for_publication, date_start_publication, time_start_publication, date_end_publication, time_end_publication, keyed, owner_tag, insert_date, last_edit_user, last_edit_date, id_shop, c_status, agent_id, cod_ateco, cod_rea, date_start, date_end, time_start, time_end, image_1, image_2, image_3, image_4, pdf_sheet, ext_code_str, ext_code_int, direct_link, direct_link_type, json_params) \n select ", tableName);
                    sqlCommand.AppendFormat("{0} as id, ", table.id);
                    sqlCommand.AppendFormat("{0} as id_template, ", table.id_template);
                    sqlCommand.AppendFormat("{0} as id_com_partner, ", table.id_com_partner);
                    sqlCommand.AppendFormat("{0} as id_cms_menu, ", table.id_cms_menu);
                    sqlCommand.AppendFormat("{0} as sortby, ", table.sortby);
                    // Strings here go through stringToQuotedSql with false instead of the
                    // quote-wrapped stringToSql used by insert and update, and its result is
                    // placed without added quotes.
                    sqlCommand.AppendFormat("{0} as cate01, ", SKUtils.stringToQuotedSql(table.cate01, false));
                    sqlCommand.AppendFormat("{0} as cate02, ", SKUtils.stringToQuotedSql(table.cate02, false));
                    sqlCommand.AppendFormat("{0} as active, ", SKUtils.booleanToSql(table.active));
                    sqlCommand.AppendFormat("{0} as sticky, ", SKUtils.booleanToSql(table.sticky));
                    sqlCommand.AppendFormat("{0} as search_key, ", SKUtils.stringToQuotedSql(table.search_key, false));
                    sqlCommand.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(table.title, false));
                    sqlCommand.AppendFormat("{0} as subtitle, ", SKUtils.stringToQuotedSql(table.subtitle, false));
                    sqlCommand.AppendFormat("{0} as info, ", SKUtils.stringToQuotedSql(table.info, false));
                    sqlCommand.AppendFormat("{0} as times, ", SKUtils.stringToQuotedSql(table.times, false));
                    sqlCommand.AppendFormat("{0} as ready_for_publication, ", SKUtils.booleanToSql(table.ready_for_publication));
                    sqlCommand.AppendFormat("{0} as date_start_publication, ", SKUtils.dateTimeToSQL(table.date_start_publication));
                    sqlCommand.AppendFormat("{0} as time_start_publication, ", SKUtils.dateTimeToSQL(table.time_start_publication));
                    sqlCommand.AppendFormat("{0} as date_end_publication, ", SKUtils.dateTimeToSQL(table.date_end_publication));
                    sqlCommand.AppendFormat("{0} as time_end_publication, ", SKUtils.dateTimeToSQL(table.time_end_publication));
                    sqlCommand.AppendFormat("{0} as keyed, ", SKUtils.booleanToSql(table.keyed));
                    sqlCommand.AppendFormat("{0} as owner_tag, ", SKUtils.stringToQuotedSql(table.owner_tag, false));
                    sqlCommand.AppendFormat("{0} as insert_date, ", SKUtils.dateTimeToSQL(table.insert_date));
                    sqlCommand.AppendFormat("{0} as last_edit_user, ", SKUtils.stringToQuotedSql(table.last_edit_user, false));
                    sqlCommand.AppendFormat("{0} as last_edit_date, ", SKUtils.dateTimeToSQL(table.last_edit_date));
                    sqlCommand.AppendFormat("{0} as id_shop, ", SKUtils.stringToQuotedSql(table.id_shop, false));
                    sqlCommand.AppendFormat("{0} as c_status, ", SKUtils.stringToQuotedSql(table.c_status, false));
                    sqlCommand.AppendFormat("{0} as agent_id, ", SKUtils.stringToQuotedSql(table.agent_id, false));
                    sqlCommand.AppendFormat("{0} as cod_ateco, ", table.cod_ateco);
                    sqlCommand.AppendFormat("{0} as cod_rea, ", SKUtils.stringToQuotedSql(table.cod_rea, false));
                    sqlCommand.AppendFormat("{0} as date_start, ", SKUtils.dateTimeToSQL(table.date_start));
                    sqlCommand.AppendFormat("{0} as date_end, ", SKUtils.dateTimeToSQL(table.date_end));
                    sqlCommand.AppendFormat("{0} as time_start, ", SKUtils.dateTimeToSQL(table.time_start));
                    sqlCommand.AppendFormat("{0} as time_end, ", SKUtils.dateTimeToSQL(table.time_end));
                    sqlCommand.AppendFormat("{0} as image_1, ", SKUtils.stringToQuotedSql(table.image_1, false));
                    sqlCommand.AppendFormat("{0} as image_2, ", SKUtils.stringToQuotedSql(table.image_2, false));
                    sqlCommand.AppendFormat("{0} as image_3, ", SKUtils.stringToQuotedSql(table.image_3, false));
                    sqlCommand.AppendFormat("{0} as image_4, ", SKUtils.stringToQuotedSql(table.image_4, false));
                    sqlCommand.AppendFormat("{0} as pdf_sheet, ", SKUtils.stringToQuotedSql(table.pdf_sheet, false));
                    sqlCommand.AppendFormat("{0} as ext_code_str, ", SKUtils.stringToQuotedSql(table.ext_code_str, false));
                    sqlCommand.AppendFormat("{0} as ext_code_int, ", table.ext_code_int);
                    sqlCommand.AppendFormat("{0} as direct_link, ", SKUtils.stringToQuotedSql(table.direct_link, false));
                    sqlCommand.AppendFormat("{0} as direct_link_type, ", SKUtils.stringToQuotedSql(table.direct_link_type, false));
                    sqlCommand.AppendFormat("{0} as json_params\n ", SKUtils.stringToQuotedSql(table.json_params, false));
                } else {
                    // Later rows are joined with UNION, which removes duplicate rows; since every
                    // row gets a distinct id, no rows are merged.
                    sqlCommand.Append("union select ");
                    sqlCommand.AppendFormat("{0}, ", table.id);
                    sqlCommand.AppendFormat("{0}, ", table.id_template);
                    sqlCommand.AppendFormat("{0}, ", table.id_com_partner);
                    sqlCommand.AppendFormat("{0}, ", table.id_cms_menu);
                    sqlCommand.AppendFormat("{0}, ", table.sortby);
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.cate01, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.cate02, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.booleanToSql(table.active));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.booleanToSql(table.sticky));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.search_key, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.title, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.subtitle, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.info, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.times, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.booleanToSql(table.ready_for_publication));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.date_start_publication));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.time_start_publication));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.date_end_publication));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.time_end_publication));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.booleanToSql(table.keyed));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.owner_tag, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.insert_date));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.last_edit_user, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.last_edit_date));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.id_shop, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.c_status, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.agent_id, false));
                    sqlCommand.AppendFormat("{0}, ", table.cod_ateco);
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.cod_rea, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.date_start));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.date_end));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.time_start));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.time_end));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.image_1, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.image_2, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.image_3, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.image_4, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.pdf_sheet, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.ext_code_str, false));
                    sqlCommand.AppendFormat("{0}, ", table.ext_code_int);
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.direct_link, false));
                    sqlCommand.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.direct_link_type, false));
                    sqlCommand.AppendFormat("{0}\n ", SKUtils.stringToQuotedSql(table.json_params, false));
                }
                // The counter is raised after the item is appended, so it equals the item's
                // zero-based position when that item's id and batch are decided.
                recCounter++;
            }

            // Sends the last, possibly partial, batch; when the list was empty the builder is
            // still empty and nothing runs.
            if (sqlCommand.Length > 0) {
                string tmpCommand = sqlCommand.ToString();
                insertedRows += conn.executeUpdate(tmpCommand);
                sqlCommand.Clear();
            }

            // The total adds up what executeUpdate returned for each batch.
            return insertedRows;
        }

        /// <summary>
        /// Returns the next valued to be used on the primary key or IDENTITY field.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="tableName">if null is "cms_page"</param>
        /// <returns></returns>
        public static int getNextId(SKDBManagerInterface conn, string tableName = null) {
            // Reads max(id) through a DbCommand created on the connection from getSysConn rather
            // than through executeUpdate, and closes the reader before disposing the command.
            if (tableName == null) tableName = "cms_page";
            int result;
            // 0 is both the starting value and the fallback passed to getDBInteger when reading
            // the ultimo column.
            result = 0;
            string selectStr = "select max(id) as ultimo from " + tableName + ";";
            DbCommand dbCommand = conn.getSysConn().CreateCommand();
            dbCommand.CommandText = selectStr;
            DbDataReader dbReader = dbCommand.ExecuteReader();
            if (dbReader.Read()) {
                result = SKUtils.getDBInteger(dbReader, "ultimo", result);
            }
            dbReader.Close();
            dbReader = null;
            dbCommand.Dispose();
            // Any result of 0 or below becomes 1, so numbering starts at 1. Otherwise the next id
            // is one above the maximum; for example, a maximum of 41 gives 42.
            if (result <= 0) return 1;
            return result + 1;
        }

        /// <summary>
        /// Gets a list of Cms_page with the compiled translated fields macthing the filter parameters for this table.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="sqlOptions">Prefilled SKSqlOptions class.</param>
        /// <param name="lang_id">the 2 chars lang Id of the record to be read.</param>
        /// <returns></returns>
        public static List<Cms_page> getTranslatedList(SKDBManagerInterface conn, SKSqlOptions sqlOptions, string lang_id) {
            // Appends the language condition to the caller's own sqlOptions, so the passed object
            // is changed and reusing it repeats the condition. Rows whose lang_id is null or empty
            // match every language: for "en", rows with 'en', null or '' are returned and a row
            // with 'de' is not. A null or empty lang_id adds no condition, so all rows allowed by
            // the other filters come back.
            if (!string.IsNullOrEmpty(lang_id)) {
                // The parentheses keep the three alternatives together, so the ORs cannot bypass
                // the and-conditions already in the filter.
                sqlOptions.sqlFilter += @"
 and (tbl.lang_id = '" + SKUtils.stringToSql(lang_id) + @"'
 or tbl.lang_id is null 
 or tbl.lang_id ='')";
            }
            // Goes through the joined select, so the same placeholder rules and default id
            // ordering apply to the combined filter.
            string sqlCommand = Cms_pageDAO.getTableSelectString(sqlOptions);
            return Cms_pageDAO.getGenericList(conn, new Cms_page(), sqlCommand).ConvertAll(x => (Cms_page)x);
        }
        /// <summary>
        /// Gets a single Cms_page with the compiled translated fields macthing the filter parameters for this table.
        /// </summary>
        /// <param name="conn">Prefilled SKDBManager class.</param>
        /// <param name="table">Table class with the primary key fields compiled.</param>
        /// <param name="lang_id">the 2 chars lang Id of the record to be read.</param>
        /// <returns></returns>
        public static Cms_page getTranslatedItem(SKDBManagerInterface conn, Cms_page_pkey table, string lang_id) {
            // Unlike getTranslatedList, this builds its own options, so no caller object changes.
            // The id condition comes first and the language condition follows it.
            SKSqlOptions sqlOptions = new SKSqlOptions();
            sqlOptions.sqlFilter = sqlOptions.sqlFilter + @"
 and tbl.id = " + table.id + "";
            // For an id whose lang_id holds a different non-empty language, for example 'de' when
            // "en" is asked for, the combined filter matches no row.
            if (!string.IsNullOrEmpty(lang_id)) {
                sqlOptions.sqlFilter += @"
 and (tbl.lang_id = '" + SKUtils.stringToSql(lang_id) + @"'
 or tbl.lang_id is null 
 or tbl.lang_id ='')";
            }
            string sqlCommand = Cms_pageDAO.getTableSelectString(sqlOptions);
            return (Cms_page)Cms_pageDAO.getGenericItem(conn, new Cms_page(), sqlCommand);
        }
    } // end of Cms_pageDAO
}
