/*
 * Builds plain SQL text for the com_partner table and runs it through an SKDBManagerInterface
 * connection, mapping Com_partner beans to and from rows. getTableSelectString is the shared read
 * path: getItem and getList both build their query through it and hand the text to the base class,
 * which fills fresh Com_partner instances. The write methods (insert, update, delete, deleteAll,
 * deleteTable, insertAll) concatenate bean values into statement text using SKUtils helpers and
 * return what executeUpdate reports. The created table gives id no default, so callers take one
 * from getNextId or let insertAll number a batch from startIndex. The same column order appears in
 * the create, select, insert, update and bulk insert texts, so a new column must be added to all
 * five.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;

namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione <code>DAO</code>
    /// della tabella <code>com_partner</code>
    /// </summary>
    public class Com_partnerDAO : SKDAOBase, SKDAOInterface
    {

        // CONSTRUCTORS 
        /// <summary>
        /// costruttore della classe <code>Com_partnerDAO</code>
        /// </summary> 
        public Com_partnerDAO()
        {
        }


        /// <summary>
        /// @return codice SQL per la creazione della tabella <code>com_partner</code>
        /// @param tableName (opzionale) nome della tabella fisica <code>com_partner</code>
        /// al posto del nome standard
        /// </summary> 
        public static string getTableCreateString(string tableName = null)
        {
            // A null name falls back to the standard table name; any other string, including an
            // empty one, is used exactly as given.
            if (tableName == null)
            {
                tableName = "com_partner";
            }
            // id is declared without any default, so every insert path must supply it. Column
            // order matters beyond this text: insertAll inserts without a column list, so its
            // values land in the table by position in the order declared here.
            String sql = "" +
            "\n create table " + tableName + " (" +
            "\nid integer primary key not null" +
            "\n, name character varying" +
            "\n, address character varying" +
            "\n, city character varying" +
            "\n, region character varying" +
            "\n, state character varying" +
            "\n, cap character varying" +
            "\n, country character varying" +
            "\n, vat_country character varying" +
            "\n, vat_code character varying" +
            "\n, fiscal_code character varying" +
            "\n, iban_county character varying" +
            "\n, iban_iban character varying" +
            "\n, iban_bban character varying" +
            "\n, iban_abi character varying" +
            "\n, iban_cab character varying" +
            "\n, vat_rate integer" +
            "\n, vat_register integer" +
            "\n, credit_line numeric" +
            "\n, payment_code integer" +
            "\n, web character varying" +
            "\n, email character varying" +
            "\n, mobile character varying" +
            "\n, fax character varying" +
            "\n, phone character varying" +
            "\n, customer boolean" +
            "\n, supplyer boolean" +
            "\n, employee boolean" +
            "\n, iban_num character varying" +
            "\n, facebook character varying" +
            "\n, twitter character varying" +
            "\n, social_security boolean" +
            "\n, pensioner boolean" +
            "\n, birthday date" +
            "\n, birthplace character varying" +
            "\n, nationality character varying" +
            "\n, identity_card_number character varying" +
            "\n, id_released_by character varying" +
            "\n, id_validity date" +
            "\n, gender character varying" +
            "\n, id_card character varying" +
            "\n, avatar character varying" +
            "\n, delivery_code character varying" +
            "\n, email_for_invoice character varying" +
            "\n, name_extension character varying" +
            "\n, country_adm character varying" +
            "\n)";
            // Only the DDL text is returned; nothing runs against the database here, and the
            // caller decides whether to execute it.
            return sql;
        }


        // STATIC METHODS 
        /// <summary>
        /// @return codice SQL per la SELECT della tabella <code>com_partner</code>
        /// @param sqlOptions filtri SQL aggiuntivi
        /// </summary> 
        public static string getTableSelectString(SKSqlOptions sqlOptions)
        {
            // Each column is read through the alias tbl and renamed to its own name, so the result
            // columns keep the plain column names. The closing "where 1=1" lets any filter be
            // appended starting with "and" without checking whether a condition is already
            // present.
            String sql = "" +
            "\n select " +
            "\n tbl.id as id" +
            "\n, tbl.name as name" +
            "\n, tbl.address as address" +
            "\n, tbl.city as city" +
            "\n, tbl.region as region" +
            "\n, tbl.state as state" +
            "\n, tbl.cap as cap" +
            "\n, tbl.country as country" +
            "\n, tbl.vat_country as vat_country" +
            "\n, tbl.vat_code as vat_code" +
            "\n, tbl.fiscal_code as fiscal_code" +
            "\n, tbl.iban_county as iban_county" +
            "\n, tbl.iban_iban as iban_iban" +
            "\n, tbl.iban_bban as iban_bban" +
            "\n, tbl.iban_abi as iban_abi" +
            "\n, tbl.iban_cab as iban_cab" +
            "\n, tbl.vat_rate as vat_rate" +
            "\n, tbl.vat_register as vat_register" +
            "\n, tbl.credit_line as credit_line" +
            "\n, tbl.payment_code as payment_code" +
            "\n, tbl.web as web" +
            "\n, tbl.email as email" +
            "\n, tbl.mobile as mobile" +
            "\n, tbl.fax as fax" +
            "\n, tbl.phone as phone" +
            "\n, tbl.customer as customer" +
            "\n, tbl.supplyer as supplyer" +
            "\n, tbl.employee as employee" +
            "\n, tbl.iban_num as iban_num" +
            "\n, tbl.facebook as facebook" +
            "\n, tbl.twitter as twitter" +
            "\n, tbl.social_security as social_security" +
            "\n, tbl.pensioner as pensioner" +
            "\n, tbl.birthday as birthday" +
            "\n, tbl.birthplace as birthplace" +
            "\n, tbl.nationality as nationality" +
            "\n, tbl.identity_card_number as identity_card_number" +
            "\n, tbl.id_released_by as id_released_by" +
            "\n, tbl.id_validity as id_validity" +
            "\n, tbl.gender as gender" +
            "\n, tbl.id_card as id_card" +
            "\n, tbl.avatar as avatar" +
            "\n, tbl.delivery_code as delivery_code" +
            "\n, tbl.email_for_invoice as email_for_invoice" +
            "\n, tbl.name_extension as name_extension" +
            "\n, tbl.country_adm as country_adm" +
            "\n from com_partner tbl" +
            "\n where 1=1";
            // sqlFilter, sqlGroupBy and sqlOrderBy are each trimmed before testing, so none of
            // them may be null; a value of only whitespace counts as empty and is skipped.
            if (!(sqlOptions.sqlFilter.Trim().Equals("")))
            {
                // The replacements work on a local copy, so the caller's SKSqlOptions is left
                // unchanged and can be reused for another query.
                String sqlFilter = sqlOptions.sqlFilter;
                // The table placeholder becomes the alias prefix, e.g. a filter "and
                // [tb:com_partner]city = 'x'" turns into "and tbl.city = 'x'".
                sqlFilter = sqlFilter.Replace("[tb:com_partner]", "tbl.");
                // The remaining placeholders are converted by the shared SKUtils helper only after
                // the table prefix has been resolved, so the table placeholder is already gone
                // when it runs.
                sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
                // The filter follows "where 1=1" as given, so it must bring its own leading "and"
                // or "or"; no connective is added here.
                sql = sql + "\n" + sqlFilter;
            }
            // Grouping text goes through the same two replacements; the "group by" keyword is
            // added here, so callers pass only the column list.
            if (!(sqlOptions.sqlGroupBy.Trim().Equals("")))
            {
                String sqlGroupBy = sqlOptions.sqlGroupBy;
                sqlGroupBy = sqlGroupBy.Replace("[tb:com_partner]", "tbl.");
                sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
                sql = sql + "\ngroup by " + sqlGroupBy;
            }
            // A caller-supplied ordering replaces the default entirely; as with grouping, the
            // keyword is added here and only the expressions come from the caller.
            if (!(sqlOptions.sqlOrderBy.Trim().Equals("")))
            {
                String sqlOrderBy = sqlOptions.sqlOrderBy;
                sqlOrderBy = sqlOrderBy.Replace("[tb:com_partner]", "tbl.");
                sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy);
                sql = sql + "\norder by " + sqlOrderBy;
            }
            else
            {
                // Without an explicit ordering rows come back by ascending id, so getList returns
                // the same order on repeated calls over unchanged data.
                sql = sql + "\norder by tbl.id";
            }
            // The clauses are appended in the order select, where, group by, order by, which is
            // the sequence SQL requires.
            return sql;
        }


        /// <summary>
        /// recuperare il bean dal database
        /// @param conn connessione al database
        /// @param table tabella di tipo <code>Com_partner_pkey</code>
        /// @return oggetto di tipo <code>Com_partner</code> 
        /// </summary> 
        public static Com_partner getItem(SKDBManagerInterface conn, Com_partner_pkey table)
        {
            // Only sqlFilter is set here; the other options keep whatever defaults SKSqlOptions
            // gives them and must not be null, since getTableSelectString trims them. The key's id
            // is concatenated as an integer, e.g. id 7 yields the filter "and tbl.id = 7".
            String sql = getTableSelectString(new SKSqlOptions() { sqlFilter = "\n and tbl.id = " + table.id + "" });
            // A fresh Com_partner is passed as the bean the base class fills from the row, and the
            // result is cast back to Com_partner.
            return (Com_partner)getGenericItem(conn, new Com_partner(), sql);
        }


        /// <summary>
        /// recuperare la lista dal database
        /// @param conn connessione al database
        /// @param sqlOptions filtri SQL aggiuntivi
        /// @return lista di oggetti di tipo <code>Com_partner</code> 
        /// </summary> 
        public static List<Com_partner> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
        {
            // sqlOptions is passed straight through, so it must be non-null and carry non-null
            // filter, grouping and ordering text.
            String sql = getTableSelectString(sqlOptions);
            // The base list holds beans typed through the generic interface; ConvertAll casts each
            // element back to Com_partner and throws an InvalidCastException if an element is of
            // another type.
            return getGenericList(conn, new Com_partner(), sql).ConvertAll(x => (Com_partner)x);
        }


        /// <summary>
        /// Cancellare i dati dal database
        /// @param conn connessione al database
        /// @param table tabella di tipo <code>Com_partner</code>
        /// @return numero dei record aggiornati 
        /// </summary> 
        public static int delete(SKDBManagerInterface conn, Com_partner table)
        {
            // The table name comes from the bean through getTableName, and only id selects the
            // row, so the bean's other field values play no part in the delete.
            String sql = "" +
            "delete from " + table.getTableName() + "" +
            "\n where 1=1" +
            "\n and id = " + table.id + "" +
            "";
            // The result is the count reported by executeUpdate; 0 means no row had that id.
            return conn.executeUpdate(sql);
        }


        /// <summary>
        /// Inserire i dati nel database
        /// @param conn connessione al database
        /// @param table tabella di tipo <code>Com_partner</code>
        /// @return numero dei record aggiornati 
        /// </summary> 
        public static int insert(SKDBManagerInterface conn, Com_partner table)
        {
            // The column list and the values list must stay in the same order. String fields get
            // single quotes added around stringToSql's output, integers are written as they are,
            // credit_line goes through doubleToSql, booleans through booleanToSql and the two
            // dates through dateTimeToSQL, with no quotes added here. id is taken from the bean,
            // so it must already be set, for example from getNextId.
            String sql = "" +
            "\n insert into " + table.getTableName() + "" +
            "\n(" +
            "\nid" +
            "\n, name" +
            "\n, address" +
            "\n, city" +
            "\n, region" +
            "\n, state" +
            "\n, cap" +
            "\n, country" +
            "\n, vat_country" +
            "\n, vat_code" +
            "\n, fiscal_code" +
            "\n, iban_county" +
            "\n, iban_iban" +
            "\n, iban_bban" +
            "\n, iban_abi" +
            "\n, iban_cab" +
            "\n, vat_rate" +
            "\n, vat_register" +
            "\n, credit_line" +
            "\n, payment_code" +
            "\n, web" +
            "\n, email" +
            "\n, mobile" +
            "\n, fax" +
            "\n, phone" +
            "\n, customer" +
            "\n, supplyer" +
            "\n, employee" +
            "\n, iban_num" +
            "\n, facebook" +
            "\n, twitter" +
            "\n, social_security" +
            "\n, pensioner" +
            "\n, birthday" +
            "\n, birthplace" +
            "\n, nationality" +
            "\n, identity_card_number" +
            "\n, id_released_by" +
            "\n, id_validity" +
            "\n, gender" +
            "\n, id_card" +
            "\n, avatar" +
            "\n, delivery_code" +
            "\n, email_for_invoice" +
            "\n, name_extension" +
            "\n, country_adm" +
            "\n)" +
            "\n values (" +
            "\n  " + table.id + "" +
            "\n,   '" + SKUtils.stringToSql(table.name) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.address) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.city) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.region) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.state) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.cap) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.country) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.vat_country) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.vat_code) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.fiscal_code) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.iban_county) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.iban_iban) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.iban_bban) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.iban_abi) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.iban_cab) + "'" +
            "\n,   " + table.vat_rate + "" +
            "\n,   " + table.vat_register + "" +
            "\n,   " + SKUtils.doubleToSql(table.credit_line) + "" +
            "\n,   " + table.payment_code + "" +
            "\n,   '" + SKUtils.stringToSql(table.web) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.email) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.mobile) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.fax) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.phone) + "'" +
            "\n,   " + SKUtils.booleanToSql(table.customer) + "" +
            "\n,   " + SKUtils.booleanToSql(table.supplyer) + "" +
            "\n,   " + SKUtils.booleanToSql(table.employee) + "" +
            "\n,   '" + SKUtils.stringToSql(table.iban_num) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.facebook) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.twitter) + "'" +
            "\n,   " + SKUtils.booleanToSql(table.social_security) + "" +
            "\n,   " + SKUtils.booleanToSql(table.pensioner) + "" +
            "\n,   " + SKUtils.dateTimeToSQL(table.birthday) + "" +
            "\n,   '" + SKUtils.stringToSql(table.birthplace) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.nationality) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.identity_card_number) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.id_released_by) + "'" +
            "\n,   " + SKUtils.dateTimeToSQL(table.id_validity) + "" +
            "\n,   '" + SKUtils.stringToSql(table.gender) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.id_card) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.avatar) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.delivery_code) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.email_for_invoice) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.name_extension) + "'" +
            "\n,   '" + SKUtils.stringToSql(table.country_adm) + "'" +
            "\n)";
            // Returns the row count reported by executeUpdate for the single insert.
            return conn.executeUpdate(sql);
        }


        /// <summary>
        /// aggiornare i dati sul database
        /// @param conn connessione al database
        /// @param table tabella di tipo <code>Com_partner</code>
        /// @return numero dei record aggiornati 
        /// </summary> 
        public static int update(SKDBManagerInterface conn, Com_partner table)
        {
            // Every column is rewritten from the bean, including id, which is set to the same
            // value the where clause matches, so the key never changes through this method. Fields
            // left unset on the bean overwrite the stored values with whatever those fields hold.
            String sql = "" +
            "\n update " + table.getTableName() + "" +
            "\n set id =  " + table.id + "" +
            "\n, name =  '" + SKUtils.stringToSql(table.name) + "'" +
            "\n, address =  '" + SKUtils.stringToSql(table.address) + "'" +
            "\n, city =  '" + SKUtils.stringToSql(table.city) + "'" +
            "\n, region =  '" + SKUtils.stringToSql(table.region) + "'" +
            "\n, state =  '" + SKUtils.stringToSql(table.state) + "'" +
            "\n, cap =  '" + SKUtils.stringToSql(table.cap) + "'" +
            "\n, country =  '" + SKUtils.stringToSql(table.country) + "'" +
            "\n, vat_country =  '" + SKUtils.stringToSql(table.vat_country) + "'" +
            "\n, vat_code =  '" + SKUtils.stringToSql(table.vat_code) + "'" +
            "\n, fiscal_code =  '" + SKUtils.stringToSql(table.fiscal_code) + "'" +
            "\n, iban_county =  '" + SKUtils.stringToSql(table.iban_county) + "'" +
            "\n, iban_iban =  '" + SKUtils.stringToSql(table.iban_iban) + "'" +
            "\n, iban_bban =  '" + SKUtils.stringToSql(table.iban_bban) + "'" +
            "\n, iban_abi =  '" + SKUtils.stringToSql(table.iban_abi) + "'" +
            "\n, iban_cab =  '" + SKUtils.stringToSql(table.iban_cab) + "'" +
            "\n, vat_rate =  " + table.vat_rate + "" +
            "\n, vat_register =  " + table.vat_register + "" +
            "\n, credit_line =  " + SKUtils.doubleToSql(table.credit_line) + "" +
            "\n, payment_code =  " + table.payment_code + "" +
            "\n, web =  '" + SKUtils.stringToSql(table.web) + "'" +
            "\n, email =  '" + SKUtils.stringToSql(table.email) + "'" +
            "\n, mobile =  '" + SKUtils.stringToSql(table.mobile) + "'" +
            "\n, fax =  '" + SKUtils.stringToSql(table.fax) + "'" +
            "\n, phone =  '" + SKUtils.stringToSql(table.phone) + "'" +
            "\n, customer =  " + SKUtils.booleanToSql(table.customer) + "" +
            "\n, supplyer =  " + SKUtils.booleanToSql(table.supplyer) + "" +
            "\n, employee =  " + SKUtils.booleanToSql(table.employee) + "" +
            "\n, iban_num =  '" + SKUtils.stringToSql(table.iban_num) + "'" +
            "\n, facebook =  '" + SKUtils.stringToSql(table.facebook) + "'" +
            "\n, twitter =  '" + SKUtils.stringToSql(table.twitter) + "'" +
            "\n, social_security =  " + SKUtils.booleanToSql(table.social_security) + "" +
            "\n, pensioner =  " + SKUtils.booleanToSql(table.pensioner) + "" +
            "\n, birthday =  " + SKUtils.dateTimeToSQL(table.birthday) + "" +
            "\n, birthplace =  '" + SKUtils.stringToSql(table.birthplace) + "'" +
            "\n, nationality =  '" + SKUtils.stringToSql(table.nationality) + "'" +
            "\n, identity_card_number =  '" + SKUtils.stringToSql(table.identity_card_number) + "'" +
            "\n, id_released_by =  '" + SKUtils.stringToSql(table.id_released_by) + "'" +
            "\n, id_validity =  " + SKUtils.dateTimeToSQL(table.id_validity) + "" +
            "\n, gender =  '" + SKUtils.stringToSql(table.gender) + "'" +
            "\n, id_card =  '" + SKUtils.stringToSql(table.id_card) + "'" +
            "\n, avatar =  '" + SKUtils.stringToSql(table.avatar) + "'" +
            "\n, delivery_code =  '" + SKUtils.stringToSql(table.delivery_code) + "'" +
            "\n, email_for_invoice =  '" + SKUtils.stringToSql(table.email_for_invoice) + "'" +
            "\n, name_extension =  '" + SKUtils.stringToSql(table.name_extension) + "'" +
            "\n, country_adm =  '" + SKUtils.stringToSql(table.country_adm) + "'" +
            "\n where 1=1" +
            "\n and id = " + table.id + "" +
            "";
            // Returns the number of rows matched by id, 0 when no row with that id exists.
            return conn.executeUpdate(sql);
        }


        /// <summary>
        /// eliminare tutti i dati sul database
        /// @param conn connessione al database
        /// @param tableName (opzionale) nome della tabella fisica
        /// @return numero dei record cancellati 
        /// </summary> 
        public static int deleteAll(SKDBManagerInterface conn, String tableName = null)
        {
            // Same null fallback as the create string; unlike delete, the bean's own table name is
            // not consulted here.
            if (tableName == null)
            {
                tableName = "com_partner";
            }
            // "where 1=1" with no further condition matches every row, so the whole table is
            // emptied while its structure stays in place.
            String sql = "" +
            "delete from " + tableName + "" +
            "\n where 1=1" +
            "";
            // The returned count is the number of rows removed, as reported by executeUpdate.
            return conn.executeUpdate(sql);
        }


        /// <summary>
        /// eliminare la tabella dal database
        /// @param conn connessione al database
        /// @param tableName (opzionale) nome della tabella fisica
        /// @return numero dei record cancellati 
        /// </summary> 
        public static int deleteTable(SKDBManagerInterface conn, String tableName = null)
        {
            if (tableName == null)
            {
                tableName = "com_partner";
            }
            // Unlike deleteAll this removes the table itself, not just its rows;
            // getTableCreateString gives the text to build it again.
            String sql = "DROP TABLE " + tableName + ";";
            return conn.executeUpdate(sql);
        }


        /// <summary>
        /// inserire manualmente tutti i dati sul database
        /// @param conn connessione al database
        /// @param itemList lista di record
        /// @param tableName (opzionale) nome della tabella fisica
        /// @param startIndex (opzionale) codice da cui iniziare con l'auto-aumento
        /// @return numero dei record inseriti 
        /// </summary> 
        public static int insertAll(SKDBManagerInterface conn, List<Com_partner> itemList, String tableName = null, int startIndex = 1)
        {
            // A null name selects the standard table; the chosen name is written into the INSERT
            // text of every batch.
            if (tableName == null)
            {
                tableName = "com_partner";
            }
            // sb holds one pending INSERT ... SELECT ... UNION SELECT statement; index counts the
            // items handled so far and rc sums the counts of executed batches.
            StringBuilder sb = new StringBuilder();
            int index = 0;
            int rc = 0;
            // An empty list never enters the loop, so nothing is executed and 0 is returned.
            foreach (Com_partner table in itemList)
            {
                // The caller's ids are overwritten in place, numbering the list from startIndex,
                // e.g. startIndex 10 gives ids 10, 11, 12, so the stored rows and the caller's
                // beans end up with the same ids.
                table.id = startIndex + index;
                // Every 500th item (index 0, 500, 1000, ...) starts a new statement, so each
                // executed statement carries at most 500 rows; 1200 items give batches of 500, 500
                // and 200.
                if ((index % 500) == 0)
                {
                    // At index 0 the builder is still empty, so the first batch is only executed
                    // once index 500 is reached.
                    if (sb.Length > 0)
                    {
                        String sql= sb.ToString();
						// The finished batch runs before the builder is cleared, since sb.ToString
						// is what gets executed.
						rc += conn.executeUpdate(sql);
                        // Clearing reuses the same builder for the next statement, which the lines
                        // below begin with a fresh INSERT header.
                        sb.Clear();
                    }
                    // The INSERT names no columns, so the selected values map onto the table by
                    // position; their order must match the column order in getTableCreateString.
                    sb.AppendFormat("INSERT INTO {0} \n select ", tableName);
                    // The aliases name the columns of this first select; the union rows below
                    // carry no names and follow it by position.
                    sb.AppendFormat("{0} as id, ", table.id);
                    // stringToQuotedSql returns the finished literal, whereas insert and update
                    // add the single quotes themselves around stringToSql's output.
                    sb.AppendFormat("{0} as name, ", SKUtils.stringToQuotedSql(table.name, false));
                    sb.AppendFormat("{0} as address, ", SKUtils.stringToQuotedSql(table.address, false));
                    sb.AppendFormat("{0} as city, ", SKUtils.stringToQuotedSql(table.city, false));
                    sb.AppendFormat("{0} as region, ", SKUtils.stringToQuotedSql(table.region, false));
                    sb.AppendFormat("{0} as state, ", SKUtils.stringToQuotedSql(table.state, false));
                    sb.AppendFormat("{0} as cap, ", SKUtils.stringToQuotedSql(table.cap, false));
                    sb.AppendFormat("{0} as country, ", SKUtils.stringToQuotedSql(table.country, false));
                    sb.AppendFormat("{0} as vat_country, ", SKUtils.stringToQuotedSql(table.vat_country, false));
                    sb.AppendFormat("{0} as vat_code, ", SKUtils.stringToQuotedSql(table.vat_code, false));
                    sb.AppendFormat("{0} as fiscal_code, ", SKUtils.stringToQuotedSql(table.fiscal_code, false));
                    sb.AppendFormat("{0} as iban_county, ", SKUtils.stringToQuotedSql(table.iban_county, false));
                    sb.AppendFormat("{0} as iban_iban, ", SKUtils.stringToQuotedSql(table.iban_iban, false));
                    sb.AppendFormat("{0} as iban_bban, ", SKUtils.stringToQuotedSql(table.iban_bban, false));
                    sb.AppendFormat("{0} as iban_abi, ", SKUtils.stringToQuotedSql(table.iban_abi, false));
                    sb.AppendFormat("{0} as iban_cab, ", SKUtils.stringToQuotedSql(table.iban_cab, false));
                    sb.AppendFormat("{0} as vat_rate, ", table.vat_rate);
                    sb.AppendFormat("{0} as vat_register, ", table.vat_register);
                    // credit_line goes through doubleToSql, as in insert and update, so all three
                    // write paths format it the same way.
                    sb.AppendFormat("{0} as credit_line, ", SKUtils.doubleToSql(table.credit_line));
                    sb.AppendFormat("{0} as payment_code, ", table.payment_code);
                    sb.AppendFormat("{0} as web, ", SKUtils.stringToQuotedSql(table.web, false));
                    sb.AppendFormat("{0} as email, ", SKUtils.stringToQuotedSql(table.email, false));
                    sb.AppendFormat("{0} as mobile, ", SKUtils.stringToQuotedSql(table.mobile, false));
                    sb.AppendFormat("{0} as fax, ", SKUtils.stringToQuotedSql(table.fax, false));
                    sb.AppendFormat("{0} as phone, ", SKUtils.stringToQuotedSql(table.phone, false));
                    // Booleans and, further down, dates use the same helpers as insert and update,
                    // so the same bean yields the same literals on every write path.
                    sb.AppendFormat("{0} as customer, ", SKUtils.booleanToSql(table.customer));
                    sb.AppendFormat("{0} as supplyer, ", SKUtils.booleanToSql(table.supplyer));
                    sb.AppendFormat("{0} as employee, ", SKUtils.booleanToSql(table.employee));
                    sb.AppendFormat("{0} as iban_num, ", SKUtils.stringToQuotedSql(table.iban_num, false));
                    sb.AppendFormat("{0} as facebook, ", SKUtils.stringToQuotedSql(table.facebook, false));
                    sb.AppendFormat("{0} as twitter, ", SKUtils.stringToQuotedSql(table.twitter, false));
                    sb.AppendFormat("{0} as social_security, ", SKUtils.booleanToSql(table.social_security));
                    sb.AppendFormat("{0} as pensioner, ", SKUtils.booleanToSql(table.pensioner));
                    sb.AppendFormat("{0} as birthday, ", SKUtils.dateTimeToSQL(table.birthday));
                    sb.AppendFormat("{0} as birthplace, ", SKUtils.stringToQuotedSql(table.birthplace, false));
                    sb.AppendFormat("{0} as nationality, ", SKUtils.stringToQuotedSql(table.nationality, false));
                    sb.AppendFormat("{0} as identity_card_number, ", SKUtils.stringToQuotedSql(table.identity_card_number, false));
                    sb.AppendFormat("{0} as id_released_by, ", SKUtils.stringToQuotedSql(table.id_released_by, false));
                    sb.AppendFormat("{0} as id_validity, ", SKUtils.dateTimeToSQL(table.id_validity));
                    sb.AppendFormat("{0} as gender, ", SKUtils.stringToQuotedSql(table.gender, false));
                    sb.AppendFormat("{0} as id_card, ", SKUtils.stringToQuotedSql(table.id_card, false));
                    sb.AppendFormat("{0} as avatar, ", SKUtils.stringToQuotedSql(table.avatar, false));
                    sb.AppendFormat("{0} as delivery_code, ", SKUtils.stringToQuotedSql(table.delivery_code, false));
                    sb.AppendFormat("{0} as email_for_invoice, ", SKUtils.stringToQuotedSql(table.email_for_invoice, false));
                    sb.AppendFormat("{0} as name_extension, ", SKUtils.stringToQuotedSql(table.name_extension, false));
                    // The last column ends with a newline instead of a comma, closing the select
                    // list before a following "union select" or the end of the statement.
                    sb.AppendFormat("{0} as country_adm\n ", SKUtils.stringToQuotedSql(table.country_adm, false));
                }
                else
                {
                    // Each further row of the batch is a union branch whose values must come in
                    // exactly the order of the first row. Since each row carries a distinct id,
                    // union never merges two rows as duplicates.
                    sb.Append("union select ");
                    sb.AppendFormat("{0}, ", table.id);
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.name, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.address, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.city, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.region, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.state, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.cap, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.country, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.vat_country, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.vat_code, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.fiscal_code, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_county, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_iban, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_bban, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_abi, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_cab, false));
                    sb.AppendFormat("{0}, ", table.vat_rate);
                    sb.AppendFormat("{0}, ", table.vat_register);
                    sb.AppendFormat("{0}, ", SKUtils.doubleToSql(table.credit_line));
                    sb.AppendFormat("{0}, ", table.payment_code);
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.web, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.email, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.mobile, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.fax, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.phone, false));
                    sb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.customer));
                    sb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.supplyer));
                    sb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.employee));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.iban_num, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.facebook, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.twitter, false));
                    sb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.social_security));
                    sb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.pensioner));
                    sb.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.birthday));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.birthplace, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.nationality, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.identity_card_number, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.id_released_by, false));
                    sb.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.id_validity));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.gender, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.id_card, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.avatar, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.delivery_code, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.email_for_invoice, false));
                    sb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.name_extension, false));
                    // As in the first row, the final value is followed by a newline so the next
                    // branch starts on its own line.
                    sb.AppendFormat("{0}\n ", SKUtils.stringToQuotedSql(table.country_adm, false));
                }
                // index advances after the row is appended, so the modulo test on the next item
                // counts the rows already placed.
                index++;
            }
            // After the loop the last, partly filled batch is still in the builder and is executed
            // here; for 1200 items that is the final 200 rows.
            if (sb.Length > 0)
            {
                String sql= sb.ToString();
				rc += conn.executeUpdate(sql);
                sb.Clear();
            }
            // rc is the sum of the executeUpdate results over all batches, and 0 for an empty
            // list.
            return rc;
        }


        /// <summary>
        /// @return restituisce il prossimo codice in <code>Int</code> nella tabella <code>com_partner</code>
        /// @param conn connessione al database
        /// @param tableName (opzionale) nome della tabella fisica
        /// </summary> 
        public static int getNextId(SKDBManagerInterface conn, String tableName = null)
        {
            // A null name selects the standard table; any other name runs the same max-based
            // counting on that table.
            if (tableName == null)
            {
                tableName = "com_partner";
            }
            int last = 0;
            // max(id) over an empty table still returns one row, holding NULL, so Read succeeds in
            // that case too.
            String sql = "select max(id) as ultimo from " + tableName + ";";
            // The query runs directly on the DbConnection from getSysConn instead of through
            // executeUpdate, since a value has to be read back.
            DbCommand command = conn.getSysConn().CreateCommand();
            command.CommandText = sql;
            DbDataReader reader = command.ExecuteReader();
            // At most one row is read, because an aggregate without grouping returns a single row.
            if (reader.Read())
            {
                // last, still 0 at this point, is passed as getDBInteger's third argument.
                last = SKUtils.getDBInteger(reader, "ultimo", last);
            }
            // The reader is closed before the command is disposed.
            reader.Close();
            command.Dispose();
            // Any result at or below zero, including the 0 left for an empty table, maps to 1, so
            // numbering starts at 1.
            if (last <= 0)
            {
                return 1;
            }
            // Otherwise the next id is one past the current maximum, e.g. a maximum of 41 gives
            // 42.
            return last + 1;
        }

    }

}
