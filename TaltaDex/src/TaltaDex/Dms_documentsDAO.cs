/*
 * Builds SQL statements for the dms_documents table as plain text and runs them through the
 * connection passed to each static method. It covers creating, dropping and clearing the table,
 * reading one row or a filtered list, writing one row, bulk inserting in batches, and finding the
 * next free id. Most statements go through executeUpdate. getItem and getList hand their select
 * text to the inherited getGenericItem and getGenericList, and getNextId reads through a DbCommand
 * on the raw connection. The same 21 columns appear in the same order in the create, select,
 * insert, update and bulk-insert text, so a column change has to be made in all five places.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace TaltaDex
{
    public class Dms_documentsDAO : SKDAOBase, SKDAOInterface
    {
        public Dms_documentsDAO () : base()
        {
        }

        /// <summary>
        /// Builds the CREATE statement, naming the table "dms_documents" when no name is given; IF
        /// NOT EXISTS lets repeated calls leave an existing table untouched.
        /// </summary>
        public static String getTableCreateString(String tableName = null)
        {
            if (tableName == null) { tableName = "dms_documents"; }
            // The column order here also decides where insertAll's values land, because its INSERT
            // ... SELECT gives no column list and matches values to columns by position.
            String result = "\n CREATE TABLE IF NOT EXISTS " + tableName + " (\nid integer primary key not null\n, title character varying\n, issue_date date\n, publishier_id integer\n, type_id integer\n, abstract character varying\n, description character varying\n, doc_up integer\n, sortby integer\n, user character varying\n, session character varying\n, doc_version integer\n, doc_date date\n, deleted boolean\n, d_user character varying\n, d_session character varying\n, d_time date\n, tree_id integer\n, tags character varying\n, last_link integer\n, obsolete boolean\n)";
            return result;

        }

        /// <summary>
        /// Always selects from dms_documents under the alias tbl, whatever table name an item
        /// reports; "where 1=1" lets every appended filter start with "and".
        /// </summary>
        public static String getTableSelectString(SKSqlOptions sqlOptions)
        {
            String select = "\n select "+
                            "\n tbl.id as id" +
                            "\n, tbl.title as title" +
                            "\n, tbl.issue_date as issue_date" +
                            "\n, tbl.publishier_id as publishier_id" +
                            "\n, tbl.type_id as type_id" +
                            "\n, tbl.abstract as abstract" +
                            "\n, tbl.description as description" +
                            "\n, tbl.doc_up as doc_up" +
                            "\n, tbl.sortby as sortby" +
                            "\n, tbl.user as user" +
                            "\n, tbl.session as session" +
                            "\n, tbl.doc_version as doc_version" +
                            "\n, tbl.doc_date as doc_date" +
                            "\n, tbl.deleted as deleted" +
                            "\n, tbl.d_user as d_user" +
                            "\n, tbl.d_session as d_session" +
                            "\n, tbl.d_time as d_time" +
                            "\n, tbl.tree_id as tree_id" +
                            "\n, tbl.tags as tags" +
                            "\n, tbl.last_link as last_link" +
                            "\n, tbl.obsolete as obsolete" +
                            "\n from dms_documents tbl"+
                            "\n where 1=1";
            // The filter is appended as is, so it must begin with a connector such as "and"; Trim
            // is called directly, so each of the three option strings must be non-null or a
            // NullReferenceException follows.
            if (!sqlOptions.sqlFilter.Trim().Equals("")) {
                String aux = sqlOptions.sqlFilter;
                // Turns the table placeholder into the alias, so "[tb:dms_documents]title" becomes
                // "tbl.title" before the remaining placeholders are converted.
                aux = aux.Replace("[tb:dms_documents]", "tbl.");
                aux = SKUtils.fieldPlaceholdersToSql(aux);
                select = select + "\n" + aux;
            }
            if (!sqlOptions.sqlGroupBy.Trim().Equals("")) {
                String aux = sqlOptions.sqlGroupBy;
                aux = aux.Replace("[tb:dms_documents]", "tbl.");
                aux = SKUtils.fieldPlaceholdersToSql(aux);
                select = select + "\ngroup by " + aux;
            }
            // With no order given, rows are sorted by tbl.id so the list order stays the same from
            // call to call.
            if (!sqlOptions.sqlOrderBy.Trim().Equals("")) {
                String aux = sqlOptions.sqlOrderBy;
                aux = aux.Replace("[tb:dms_documents]", "tbl.");
                aux = SKUtils.fieldPlaceholdersToSql(aux);
                select = select + "\norder by " + aux;
            } else {
                select = select + "\norder by tbl.id";
            }
            // A limit is added only when it is positive, so 0 or a negative value means no limit,
            // and 10 adds " LIMIT 10" after the order clause.
            if (sqlOptions.sqlQueryLimit > 0) {
                select = select + " LIMIT " + sqlOptions.sqlQueryLimit;
            }

            return select;
        }
        /// <summary>
        /// Creates the table under its default name and returns executeUpdate's result.
        /// </summary>
        public static int createTable(SKDBManagerInterface conn)
        {
            String sql = getTableCreateString();
            return conn.executeUpdate(sql);
        }
        /// <summary>
        /// Selects by the key's id alone; for example id 42 adds "and tbl.id = 42". A fresh
        /// Dms_documents is passed as the template the row is read into.
        /// </summary>
        public static Dms_documents getItem(SKDBManagerInterface conn, Dms_documents_pkey table)
        {
            String filter = "\n and tbl.id = " + table.id;
            String sql = getTableSelectString(new SKSqlOptions{ sqlFilter = filter });
            return (Dms_documents)getGenericItem(conn, new Dms_documents(), sql);

        }
        /// <summary>
        /// getGenericList returns base-typed items, so ConvertAll casts each one back to
        /// Dms_documents.
        /// </summary>
        public static List<Dms_documents> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions)
        {
            String sql = getTableSelectString(sqlOptions);
            return getGenericList(conn, new Dms_documents(), sql).ConvertAll<Dms_documents>(x=>(Dms_documents)x);
        }

        /// <summary>
        /// Deletes by id only, in the table the item itself names through getTableName rather than
        /// the fixed default.
        /// </summary>
        public static int delete(SKDBManagerInterface conn, Dms_documents table)
        {
            String sql =
                "delete from " + table.getTableName()+
                "\n where 1=1"+
                "\n and id = " + table.id;

            return conn.executeUpdate(sql);

        }

        /// <summary>
        /// Writes the id exactly as the item holds it and generates none here. String values are
        /// wrapped in single quotes around stringToSql output, while dates and booleans are
        /// inserted unquoted as their converters return them. The abstract column is filled from
        /// doc_abstract.
        /// </summary>
        public static int insert(SKDBManagerInterface conn, Dms_documents table)
        {
            String sql = "\n insert into " + table.getTableName() +
                       "\n(" +
                       "\nid" +
                        "\n, title" +
                        "\n, issue_date" +
                        "\n, publishier_id" +
                        "\n, type_id" +
                        "\n, abstract" +
                        "\n, description" +
                        "\n, doc_up" +
                        "\n, sortby" +
                        "\n, user" +
                        "\n, session" +
                        "\n, doc_version" +
                        "\n, doc_date" +
                        "\n, deleted" +
                        "\n, d_user" +
                        "\n, d_session" +
                        "\n, d_time" +
                        "\n, tree_id" +
                        "\n, tags" +
                        "\n, last_link" +
                        "\n, obsolete" +
                        "\n)" +
                        "\n values (" +
                        "\n  " + table.id +
                        "\n,   '" + SKUtils.stringToSql(table.title)+"'" +
                        "\n,   " + SKUtils.dateTimeToSQL(table.issue_date) +
                        "\n,   " + table.publishier_id +
                        "\n,   " + table.type_id +
                        "\n,   '" + SKUtils.stringToSql(table.doc_abstract)+"'" +
                        "\n,   '" + SKUtils.stringToSql(table.description)+"'" +
                        "\n,   " + table.doc_up +
                        "\n,   " + table.sortby +
                        "\n,   '" + SKUtils.stringToSql(table.user)+"'" +
                        "\n,   '" + SKUtils.stringToSql(table.session)+"'" +
                        "\n,   " + table.doc_version +
                        "\n,   " + SKUtils.dateTimeToSQL(table.doc_date) +
                        "\n,   " + SKUtils.booleanToSql(table.deleted) +
                        "\n,   '" + SKUtils.stringToSql(table.d_user)+"'" +
                        "\n,   '" + SKUtils.stringToSql(table.d_session)+"'" +
                        "\n,   " + SKUtils.dateTimeToSQL(table.d_time) +
                        "\n,   " + table.tree_id +
                        "\n,   '" + SKUtils.stringToSql(table.tags)+"'" +
                        "\n,   " + table.last_link +
                        "\n,   " + SKUtils.booleanToSql(table.obsolete) +
                       "\n)";


            return conn.executeUpdate(sql);

        }

        /// <summary>
        /// Rewrites every column of the row whose id equals the item's id; id is set to that same
        /// value, so the row keeps its id.
        /// </summary>
        public static int update(SKDBManagerInterface conn, Dms_documents table)
        {
            String sql =
                "\n update " + table.getTableName() +
                "\n set id =  " + table.id +
                "\n, title =  '" + SKUtils.stringToSql(table.title) + "'" +
                "\n, issue_date =  " + SKUtils.dateTimeToSQL(table.issue_date) +
                "\n, publishier_id =  " + table.publishier_id +
                "\n, type_id =  " + table.type_id +
                "\n, abstract =  '" + SKUtils.stringToSql(table.doc_abstract) + "'" +
                "\n, description =  '" + SKUtils.stringToSql(table.description) + "'" +
                "\n, doc_up =  " + table.doc_up +
                "\n, sortby =  " + table.sortby +
                "\n, user =  '" + SKUtils.stringToSql(table.user) + "'" +
                "\n, session =  '" + SKUtils.stringToSql(table.session) + "'" +
                "\n, doc_version =  " + table.doc_version +
                "\n, doc_date =  " + SKUtils.dateTimeToSQL(table.doc_date) +
                "\n, deleted =  " + SKUtils.booleanToSql(table.deleted) +
                "\n, d_user =  '" + SKUtils.stringToSql(table.d_user) + "'" +
                "\n, d_session =  '" + SKUtils.stringToSql(table.d_session) + "'" +
                "\n, d_time =  " + SKUtils.dateTimeToSQL(table.d_time) +
                "\n, tree_id =  " + table.tree_id +
                "\n, tags =  '" + SKUtils.stringToSql(table.tags) + "'" +
                "\n, last_link =  " + table.last_link +
                "\n, obsolete =  " + SKUtils.booleanToSql(table.obsolete) +
                "\n where 1=1" +
                "\n and id = " + table.id;

            return conn.executeUpdate(sql);

        }

        /// <summary>
        /// Removes all rows but keeps the table, unlike deleteTable, which drops it.
        /// </summary>
        public static int deleteAll(SKDBManagerInterface conn, String tableName = null)
        {
            if (tableName == null) { tableName = "dms_documents"; }
            String sql =
                "delete from " + tableName +
                "\n where 1=1";
            return conn.executeUpdate(sql);

        }

        public static int deleteTable(SKDBManagerInterface conn, String tableName = null)
        {
            if (tableName == null) { tableName = "dms_documents"; }
            // Plain DROP TABLE without IF EXISTS, so running it against a table that does not
            // exist is rejected by the database.
            String sql = "DROP TABLE " + tableName + ";";
            return conn.executeUpdate(sql);

        }
        /// <summary>
        /// Bulk insert that replaces each item's id with startIndex plus its position in the list,
        /// so startIndex 1 with three items gives ids 1, 2 and 3, and the caller's list objects
        /// keep those new ids. Rows are sent in batches of up to 500, and the method returns the
        /// sum of executeUpdate's results over all batches.
        /// </summary>
        public static int insertAll(SKDBManagerInterface conn, List<Dms_documents> itemList, String tableName = null, int startIndex = 1)
        {
            if (tableName == null) { tableName = "dms_documents"; }
            System.Text.StringBuilder sqlb = new System.Text.StringBuilder();
            int count = 0;
            int result = 0;
            foreach (Dms_documents table in itemList)
            {
                table.id = startIndex + count;
                // Positions 0, 500, 1000 and so on start a new batch after flushing the previous
                // one; 1200 items run as batches of 500, 500 and 200, which makes three
                // executeUpdate calls.
                if (count % 500 == 0)
                {
                    if (sqlb.Length > 0)
                    {
                        String auxsql = sqlb.ToString();
                        result += conn.executeUpdate(auxsql);
                        sqlb.Clear();
                    }
                    // The first row of a batch opens an INSERT ... SELECT and names its values
                    // with aliases; the rows after it are positional UNION SELECTs that follow the
                    // same order.
                    sqlb.AppendFormat("INSERT INTO {0} \n select ", tableName);
                        sqlb.AppendFormat("{0} as id, ", table.id);
                        sqlb.AppendFormat("{0} as title, ", SKUtils.stringToQuotedSql(table.title,false));
                        sqlb.AppendFormat("{0} as issue_date, ", SKUtils.dateTimeToSQL(table.issue_date));
                        sqlb.AppendFormat("{0} as publishier_id, ", table.publishier_id);
                        sqlb.AppendFormat("{0} as type_id, ", table.type_id);
                        sqlb.AppendFormat("{0} as abstract, ", SKUtils.stringToQuotedSql(table.doc_abstract,false));
                        sqlb.AppendFormat("{0} as description, ", SKUtils.stringToQuotedSql(table.description,false));
                        sqlb.AppendFormat("{0} as doc_up, ", table.doc_up);
                        sqlb.AppendFormat("{0} as sortby, ", table.sortby);
                        sqlb.AppendFormat("{0} as user, ", SKUtils.stringToQuotedSql(table.user,false));
                        sqlb.AppendFormat("{0} as session, ", SKUtils.stringToQuotedSql(table.session,false));
                        sqlb.AppendFormat("{0} as doc_version, ", table.doc_version);
                        sqlb.AppendFormat("{0} as doc_date, ", SKUtils.dateTimeToSQL(table.doc_date));
                        sqlb.AppendFormat("{0} as deleted, ", SKUtils.booleanToSql(table.deleted));
                        sqlb.AppendFormat("{0} as d_user, ", SKUtils.stringToQuotedSql(table.d_user,false));
                        sqlb.AppendFormat("{0} as d_session, ", SKUtils.stringToQuotedSql(table.d_session,false));
                        sqlb.AppendFormat("{0} as d_time, ", SKUtils.dateTimeToSQL(table.d_time));
                        sqlb.AppendFormat("{0} as tree_id, ", table.tree_id);
                        sqlb.AppendFormat("{0} as tags, ", SKUtils.stringToQuotedSql(table.tags,false));
                        sqlb.AppendFormat("{0} as last_link, ", table.last_link);
                        sqlb.AppendFormat("{0} as obsolete\n ", SKUtils.booleanToSql(table.obsolete));
                }
                else
                {
                    // UNION drops duplicate rows, but each row here carries a distinct id, so no
                    // row in a batch is lost.
                    sqlb.Append("union select ");
                        sqlb.AppendFormat("{0}, ", table.id);
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.title,false));
                        sqlb.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.issue_date));
                        sqlb.AppendFormat("{0}, ", table.publishier_id);
                        sqlb.AppendFormat("{0}, ", table.type_id);
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.doc_abstract,false));
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.description,false));
                        sqlb.AppendFormat("{0}, ", table.doc_up);
                        sqlb.AppendFormat("{0}, ", table.sortby);
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.user,false));
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.session,false));
                        sqlb.AppendFormat("{0}, ", table.doc_version);
                        sqlb.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.doc_date));
                        sqlb.AppendFormat("{0}, ", SKUtils.booleanToSql(table.deleted));
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.d_user,false));
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.d_session,false));
                        sqlb.AppendFormat("{0}, ", SKUtils.dateTimeToSQL(table.d_time));
                        sqlb.AppendFormat("{0}, ", table.tree_id);
                        sqlb.AppendFormat("{0}, ", SKUtils.stringToQuotedSql(table.tags,false));
                        sqlb.AppendFormat("{0}, ", table.last_link);
                        sqlb.AppendFormat("{0}\n ", SKUtils.booleanToSql(table.obsolete));
                }
                count++;
            }
            // Sends the last, partial batch. An empty list builds nothing, runs no statement and
            // returns 0.
            if (sqlb.Length > 0)
            {
                String auxsql = sqlb.ToString();
                result += conn.executeUpdate(auxsql);
                sqlb.Clear();
            }
            return result;
        }
        /// <summary>
        /// Returns one more than the highest id in the table, or 1 when the lookup gives nothing
        /// above zero. For example, a maximum of 17 gives 18, and an empty table gives 1.
        /// </summary>
        public static int getNextId(SKDBManagerInterface conn, String tableName = null)
        {
            if (tableName == null) { tableName = "dms_documents"; }
            int id = 0;
            String getNextIdSQL = "select max(id) as ultimo from " + tableName + ";";
            // Reading a single value needs a reader, so this goes straight to the raw connection
            // instead of through executeUpdate.
            DbCommand cmd = conn.getSysConn().CreateCommand();
            cmd.CommandText = getNextIdSQL;
            DbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // The current id, 0, is passed as the fallback value when the column cannot be
                // read as an integer.
                id = SKUtils.getDBInteger(reader, "ultimo", id);
            }
            reader.Close();
            cmd.Dispose();
            // A result of 0 or less falls back to 1, so numbering never starts at 0 or below.
            if (id <= 0)
            {
                return 1;
            }
            else
            {
                return id + 1;
            }
        }
	}

}
