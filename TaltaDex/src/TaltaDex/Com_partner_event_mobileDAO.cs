/*
 * Builds SQL text by hand for the com_partner_event_mobile table and runs it: the create
 * statement, a select with optional filter, grouping, order and limit, single-row insert, update
 * and delete keyed by id, a batched bulk insert, a max-id lookup and several ready-made queries.
 * Every read goes through getTableSelectString, and the text is handed to SKDAOBase.getGenericList
 * or getGenericItem with a new Com_partner_event_mobile as the row template. Writes go through
 * conn.executeUpdate. Values are written into the text by SKUtils conversion helpers, not bound as
 * parameters. The 36 columns appear in the same order, #0 to #35, in every statement, and
 * insertAll depends on that order matching the table.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
namespace TaltaDex
{
public class Com_partner_event_mobileDAO : SKDAOBase, SKDAOInterface
{
  public Com_partner_event_mobileDAO()
  {

  } 

  /** UTILITY: Restituisce la stringa contenente la definizione SQL della tabella con il nome passato come parametro (stesso tracciato).  */
  /* ___ sqlite_getTableCreateString ___ */
  public static string getTableCreateString(string tableName = null)
  {
    // Only null selects the default name; any other value, including an empty string, is used as
    // given.
    if(tableName==null) tableName = "com_partner_event_mobile";
    string sql_create_table = "";
    
    // This column order sets the table's physical column order, which insertAll relies on because
    // its INSERT ... SELECT has no column list. SQLite accepts type names such as character
    // varying, date, boolean and numeric and maps them to its own type affinities; the time_*
    // columns are declared as date too.
    sql_create_table = ""+

    "\n create table "+tableName+" ("+

    "\nid integer primary key not null"+ /* #0 */

    "\n, cate01 character varying"+ /* #1 */

    "\n, cate02 character varying"+ /* #2 */

    "\n, title character varying"+ /* #3 */

    "\n, subtitle character varying"+ /* #4 */

    "\n, content_1 character varying"+ /* #5 */

    "\n, date_start date"+ /* #6 */

    "\n, date_end date"+ /* #7 */

    "\n, time_start date"+ /* #8 */

    "\n, time_end date"+ /* #9 */

    "\n, image_1 character varying"+ /* #10 */

    "\n, image_2 character varying"+ /* #11 */

    "\n, image_3 character varying"+ /* #12 */

    "\n, search_key character varying"+ /* #13 */

    "\n, sticky boolean"+ /* #14 */

    "\n, sortby integer"+ /* #15 */

    "\n, name character varying"+ /* #16 */

    "\n, address character varying"+ /* #17 */

    "\n, city character varying"+ /* #18 */

    "\n, region character varying"+ /* #19 */

    "\n, state character varying"+ /* #20 */

    "\n, cap character varying"+ /* #21 */

    "\n, country character varying"+ /* #22 */

    "\n, web character varying"+ /* #23 */

    "\n, email character varying"+ /* #24 */

    "\n, mobile character varying"+ /* #25 */

    "\n, fax character varying"+ /* #26 */

    "\n, phone character varying"+ /* #27 */

    "\n, latitude numeric"+ /* #28 */

    "\n, longitude numeric"+ /* #29 */

    "\n, date_start_publication date"+ /* #30 */

    "\n, time_start_publication date"+ /* #31 */

    "\n, deadline date"+ /* #32 */

    "\n, disable_date_view boolean"+ /* #33 */

    "\n, facebook character varying"+ /* #34 */

    "\n, twitter character varying"+ /* #35 */

    "\n)";

    return sql_create_table;
  }

  /** UTILITY: Restituisce la stringa contenente la select * from tableName */
  /* ___ sqlite_getSelectTableString ___ */
  public static string getTableSelectString(SKSqlOptions sqlOptions)
  {
    string sql_inner = "";

    // The select always reads com_partner_event_mobile, aliased as tbl, whatever table name the
    // other helpers were given. The always-true "where 1=1" lets a filter be appended unchanged,
    // so a filter must begin with "and", e.g. " and tbl.id = 7". sqlFilter, sqlGroupBy and
    // sqlOrderBy are trimmed without a null check, so they must not be null.
    sql_inner = ""+

    "\n select "+

    "\n tbl.id as id"+ /* #0 */

    "\n, tbl.cate01 as cate01"+ /* #1 */

    "\n, tbl.cate02 as cate02"+ /* #2 */

    "\n, tbl.title as title"+ /* #3 */

    "\n, tbl.subtitle as subtitle"+ /* #4 */

    "\n, tbl.content_1 as content_1"+ /* #5 */

    "\n, tbl.date_start as date_start"+ /* #6 */

    "\n, tbl.date_end as date_end"+ /* #7 */

    "\n, tbl.time_start as time_start"+ /* #8 */

    "\n, tbl.time_end as time_end"+ /* #9 */

    "\n, tbl.image_1 as image_1"+ /* #10 */

    "\n, tbl.image_2 as image_2"+ /* #11 */

    "\n, tbl.image_3 as image_3"+ /* #12 */

    "\n, tbl.search_key as search_key"+ /* #13 */

    "\n, tbl.sticky as sticky"+ /* #14 */

    "\n, tbl.sortby as sortby"+ /* #15 */

    "\n, tbl.name as name"+ /* #16 */

    "\n, tbl.address as address"+ /* #17 */

    "\n, tbl.city as city"+ /* #18 */

    "\n, tbl.region as region"+ /* #19 */

    "\n, tbl.state as state"+ /* #20 */

    "\n, tbl.cap as cap"+ /* #21 */

    "\n, tbl.country as country"+ /* #22 */

    "\n, tbl.web as web"+ /* #23 */

    "\n, tbl.email as email"+ /* #24 */

    "\n, tbl.mobile as mobile"+ /* #25 */

    "\n, tbl.fax as fax"+ /* #26 */

    "\n, tbl.phone as phone"+ /* #27 */

    "\n, tbl.latitude as latitude"+ /* #28 */

    "\n, tbl.longitude as longitude"+ /* #29 */

    "\n, tbl.date_start_publication as date_start_publication"+ /* #30 */

    "\n, tbl.time_start_publication as time_start_publication"+ /* #31 */

    "\n, tbl.deadline as deadline"+ /* #32 */

    "\n, tbl.disable_date_view as disable_date_view"+ /* #33 */

    "\n, tbl.facebook as facebook"+ /* #34 */

    "\n, tbl.twitter as twitter"+ /* #35 */

    "\n from com_partner_event_mobile tbl"+

    "\n where 1=1";

    //Filtro di Selezione.
   if(!sqlOptions.sqlFilter.Trim().Equals("")) {
     // Filters may use the placeholders "[tb:com_partner_event_mobile]" and "[fd:name]"; the first
     // becomes the "tbl." alias and the second the bare field name.
     string sqlFilter = sqlOptions.sqlFilter;

     // Example: "[tb:com_partner_event_mobile]id = 3" becomes "tbl.id = 3".
     sqlFilter = sqlFilter.Replace("[tb:com_partner_event_mobile]","tbl.");
     sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter);
     
     // Only a newline separates the filter from "where 1=1", which is why the filter needs its own
     // leading "and".
     sql_inner += "\n"+sqlFilter;
   }

   // The group by, order by and limit clauses are appended in the order SQL requires. The table
   // and field placeholders are rewritten in each clause just as in the filter.
   if(!sqlOptions.sqlGroupBy.Trim().Equals("")) {
     string sqlGroupBy = sqlOptions.sqlGroupBy;

     sqlGroupBy = sqlGroupBy.Replace("[tb:com_partner_event_mobile]","tbl.");
    sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy);
    
    sql_inner += "\ngroup by "+sqlGroupBy;
   }
   if(!sqlOptions.sqlOrderBy.Trim().Equals("")) {
     string sqlOrderBy = sqlOptions.sqlOrderBy;
    sqlOrderBy = sqlOrderBy.Replace ("[tb:com_partner_event_mobile]","tbl.");
    sqlOrderBy = SKUtils.fieldPlaceholdersToSql (sqlOrderBy);
    sql_inner += "\norder by "+sqlOrderBy;
   }else
   {
     // Without an explicit order, rows come back by ascending id, so plain lists have a fixed
     // order.
     sql_inner += "\norder by tbl.id";
   }
    // Zero or a negative value adds no limit; sqlQueryLimit = 20 adds "limit 20".
    if(sqlOptions.sqlQueryLimit > 0) {
      sql_inner += "\nlimit " + sqlOptions.sqlQueryLimit;
    }
    return sql_inner;
  }
  /** UTILITY */
  /* ___ _generic_getList ___ */
  public static List<Com_partner_event_mobile> getList(SKDBManagerInterface conn,SKSqlOptions sqlOptions){
    string sql_inner = getTableSelectString(sqlOptions);
    // The passed bean serves as the template for the generic list, and ConvertAll casts each
    // element back to Com_partner_event_mobile.
    return SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql_inner).ConvertAll(x=>(Com_partner_event_mobile) x);
  }
  /** UTILITY */
  /* ___ _dao_delete ___ */
  public static int delete(SKDBManagerInterface conn,Com_partner_event_mobile table)
  {
    // Only rows whose id equals table.id are removed, from the table named by the bean's
    // getTableName. An id with no matching row deletes nothing, and the method returns whatever
    // executeUpdate reports.
    string sql = "delete from " + table.getTableName()+
    "\n where 1=1"+
    "\n and id = "+table.id
    ;
    
    return conn.executeUpdate(sql);
  }
  /** UTILITY */
  /* ___ _dao_insert ___ */
  public static int insert(SKDBManagerInterface conn,Com_partner_event_mobile table)
  {
    // Text values go through SKUtils.stringToSql and are wrapped in single quotes here. Dates,
    // booleans and doubles go through their SKUtils helpers unquoted, and id and sortby are
    // written with their default string form. The id is taken from the bean unchanged, so the
    // caller must set it, for instance from getNextId.
    string sql = "" + 
    "\n insert into "+table.getTableName()+
    "\n("+
    "\nid"+ /* #0 */

    "\n, cate01"+ /* #1 */

    "\n, cate02"+ /* #2 */

    "\n, title"+ /* #3 */

    "\n, subtitle"+ /* #4 */

    "\n, content_1"+ /* #5 */

    "\n, date_start"+ /* #6 */

    "\n, date_end"+ /* #7 */

    "\n, time_start"+ /* #8 */

    "\n, time_end"+ /* #9 */

    "\n, image_1"+ /* #10 */

    "\n, image_2"+ /* #11 */

    "\n, image_3"+ /* #12 */

    "\n, search_key"+ /* #13 */

    "\n, sticky"+ /* #14 */

    "\n, sortby"+ /* #15 */

    "\n, name"+ /* #16 */

    "\n, address"+ /* #17 */

    "\n, city"+ /* #18 */

    "\n, region"+ /* #19 */

    "\n, state"+ /* #20 */

    "\n, cap"+ /* #21 */

    "\n, country"+ /* #22 */

    "\n, web"+ /* #23 */

    "\n, email"+ /* #24 */

    "\n, mobile"+ /* #25 */

    "\n, fax"+ /* #26 */

    "\n, phone"+ /* #27 */

    "\n, latitude"+ /* #28 */

    "\n, longitude"+ /* #29 */

    "\n, date_start_publication"+ /* #30 */

    "\n, time_start_publication"+ /* #31 */

    "\n, deadline"+ /* #32 */

    "\n, disable_date_view"+ /* #33 */

    "\n, facebook"+ /* #34 */

    "\n, twitter"+ /* #35 */

    "\n)"+

    "\n values ("+
    "\n  "+table.id+""+ /* #0 */

    "\n,   '"+SKUtils.stringToSql(table.cate01)+"'"+ /* #1 */

    "\n,   '"+SKUtils.stringToSql(table.cate02)+"'"+ /* #2 */

    "\n,   '"+SKUtils.stringToSql(table.title)+"'"+ /* #3 */

    "\n,   '"+SKUtils.stringToSql(table.subtitle)+"'"+ /* #4 */

    "\n,   '"+SKUtils.stringToSql(table.content_1)+"'"+ /* #5 */

    "\n,   "+SKUtils.dateTimeToSQL( table.date_start )+""+ /* #6 */

    "\n,   "+SKUtils.dateTimeToSQL( table.date_end )+""+ /* #7 */

    "\n,   "+SKUtils.dateTimeToSQL( table.time_start )+""+ /* #8 */

    "\n,   "+SKUtils.dateTimeToSQL( table.time_end )+""+ /* #9 */

    "\n,   '"+SKUtils.stringToSql(table.image_1)+"'"+ /* #10 */

    "\n,   '"+SKUtils.stringToSql(table.image_2)+"'"+ /* #11 */

    "\n,   '"+SKUtils.stringToSql(table.image_3)+"'"+ /* #12 */

    "\n,   '"+SKUtils.stringToSql(table.search_key)+"'"+ /* #13 */

    "\n,   "+SKUtils.booleanToSql(table.sticky)+""+ /* #14 */

    "\n,   "+table.sortby+""+ /* #15 */

    "\n,   '"+SKUtils.stringToSql(table.name)+"'"+ /* #16 */

    "\n,   '"+SKUtils.stringToSql(table.address)+"'"+ /* #17 */

    "\n,   '"+SKUtils.stringToSql(table.city)+"'"+ /* #18 */

    "\n,   '"+SKUtils.stringToSql(table.region)+"'"+ /* #19 */

    "\n,   '"+SKUtils.stringToSql(table.state)+"'"+ /* #20 */

    "\n,   '"+SKUtils.stringToSql(table.cap)+"'"+ /* #21 */

    "\n,   '"+SKUtils.stringToSql(table.country)+"'"+ /* #22 */

    "\n,   '"+SKUtils.stringToSql(table.web)+"'"+ /* #23 */

    "\n,   '"+SKUtils.stringToSql(table.email)+"'"+ /* #24 */

    "\n,   '"+SKUtils.stringToSql(table.mobile)+"'"+ /* #25 */

    "\n,   '"+SKUtils.stringToSql(table.fax)+"'"+ /* #26 */

    "\n,   '"+SKUtils.stringToSql(table.phone)+"'"+ /* #27 */

    "\n,   "+SKUtils.doubleToSql(table.latitude)+""+ /* #28 */

    "\n,   "+SKUtils.doubleToSql(table.longitude)+""+ /* #29 */

    "\n,   "+SKUtils.dateTimeToSQL( table.date_start_publication )+""+ /* #30 */

    "\n,   "+SKUtils.dateTimeToSQL( table.time_start_publication )+""+ /* #31 */

    "\n,   "+SKUtils.dateTimeToSQL( table.deadline )+""+ /* #32 */

    "\n,   "+SKUtils.booleanToSql(table.disable_date_view)+""+ /* #33 */

    "\n,   '"+SKUtils.stringToSql(table.facebook)+"'"+ /* #34 */

    "\n,   '"+SKUtils.stringToSql(table.twitter)+"'"+ /* #35 */

    "\n)";

    return conn.executeUpdate(sql);
  }
  /** UTILITY */
  /* ___ _dao_update ___ */
  public static int update(SKDBManagerInterface conn,Com_partner_event_mobile table)
  {
    // Rewrites every column of the row whose id matches table.id; id itself is set to the value it
    // already has. A bean whose id matches no row changes nothing.
    string sql = "" + 
    "\n update "+table.getTableName()+
    "\n set id =  "+table.id+""+ /* #0 */

    "\n, cate01 =  '"+SKUtils.stringToSql(table.cate01)+"'"+ /* #1 */

    "\n, cate02 =  '"+SKUtils.stringToSql(table.cate02)+"'"+ /* #2 */

    "\n, title =  '"+SKUtils.stringToSql(table.title)+"'"+ /* #3 */

    "\n, subtitle =  '"+SKUtils.stringToSql(table.subtitle)+"'"+ /* #4 */

    "\n, content_1 =  '"+SKUtils.stringToSql(table.content_1)+"'"+ /* #5 */

    "\n, date_start =  "+SKUtils.dateTimeToSQL( table.date_start )+""+ /* #6 */

    "\n, date_end =  "+SKUtils.dateTimeToSQL( table.date_end )+""+ /* #7 */

    "\n, time_start =  "+SKUtils.dateTimeToSQL( table.time_start )+""+ /* #8 */

    "\n, time_end =  "+SKUtils.dateTimeToSQL( table.time_end )+""+ /* #9 */

    "\n, image_1 =  '"+SKUtils.stringToSql(table.image_1)+"'"+ /* #10 */

    "\n, image_2 =  '"+SKUtils.stringToSql(table.image_2)+"'"+ /* #11 */

    "\n, image_3 =  '"+SKUtils.stringToSql(table.image_3)+"'"+ /* #12 */

    "\n, search_key =  '"+SKUtils.stringToSql(table.search_key)+"'"+ /* #13 */

    "\n, sticky =  "+SKUtils.booleanToSql(table.sticky)+""+ /* #14 */

    "\n, sortby =  "+table.sortby+""+ /* #15 */

    "\n, name =  '"+SKUtils.stringToSql(table.name)+"'"+ /* #16 */

    "\n, address =  '"+SKUtils.stringToSql(table.address)+"'"+ /* #17 */

    "\n, city =  '"+SKUtils.stringToSql(table.city)+"'"+ /* #18 */

    "\n, region =  '"+SKUtils.stringToSql(table.region)+"'"+ /* #19 */

    "\n, state =  '"+SKUtils.stringToSql(table.state)+"'"+ /* #20 */

    "\n, cap =  '"+SKUtils.stringToSql(table.cap)+"'"+ /* #21 */

    "\n, country =  '"+SKUtils.stringToSql(table.country)+"'"+ /* #22 */

    "\n, web =  '"+SKUtils.stringToSql(table.web)+"'"+ /* #23 */

    "\n, email =  '"+SKUtils.stringToSql(table.email)+"'"+ /* #24 */

    "\n, mobile =  '"+SKUtils.stringToSql(table.mobile)+"'"+ /* #25 */

    "\n, fax =  '"+SKUtils.stringToSql(table.fax)+"'"+ /* #26 */

    "\n, phone =  '"+SKUtils.stringToSql(table.phone)+"'"+ /* #27 */

    "\n, latitude =  "+SKUtils.doubleToSql(table.latitude)+""+ /* #28 */

    "\n, longitude =  "+SKUtils.doubleToSql(table.longitude)+""+ /* #29 */

    "\n, date_start_publication =  "+SKUtils.dateTimeToSQL( table.date_start_publication )+""+ /* #30 */

    "\n, time_start_publication =  "+SKUtils.dateTimeToSQL( table.time_start_publication )+""+ /* #31 */

    "\n, deadline =  "+SKUtils.dateTimeToSQL( table.deadline )+""+ /* #32 */

    "\n, disable_date_view =  "+SKUtils.booleanToSql(table.disable_date_view)+""+ /* #33 */

    "\n, facebook =  '"+SKUtils.stringToSql(table.facebook)+"'"+ /* #34 */

    "\n, twitter =  '"+SKUtils.stringToSql(table.twitter)+"'"+ /* #35 */

    "\n where 1=1"+
    "\n and id = "+table.id
    ;

    return conn.executeUpdate(sql);
  }
  /** UTILITY */
  /* ___ _dao_deleteAll ___ */
  public static int deleteAll(SKDBManagerInterface conn, string tableName = null)
  {
    if(tableName==null) tableName = "com_partner_event_mobile";
    // Empties the table but keeps its definition. deleteTable drops the definition too, so
    // getTableCreateString is needed before that table can be used again.
    string sql = "delete from "+tableName+"\n where 1=1";
    
    return conn.executeUpdate(sql);
  }

  /** UTILITY */
  /* ___ _dao_deleteTable ___ */
  public static int deleteTable(SKDBManagerInterface conn,string tableName=null)
  {
  	if(tableName==null) tableName = "com_partner_event_mobile";
  	// Without IF EXISTS, dropping a table that does not exist is an error in SQLite.
  	string sql = "DROP TABLE "+tableName+";";

  	return conn.executeUpdate(sql);
  }

  /** UTILITY */
  /* ___ _dao_insertAll ___ */
  public static int insertAll(SKDBManagerInterface conn, List<Com_partner_event_mobile> itemList, string tableName = null, int startIndex = 1)
  {
    // Writes the list in batches of 500 rows, each batch one INSERT INTO ... SELECT ... UNION
    // SELECT ... statement. Example with startIndex 1 and 1,200 items: ids become 1 to 1,200, the
    // first two batches run when indices 500 and 1,000 are reached, and the last 200 rows run
    // after the loop. The method returns the sum of the three executeUpdate results. An empty list
    // runs nothing and returns 0.
    if(tableName==null) tableName = "com_partner_event_mobile";

    StringBuilder sqlInsert = new StringBuilder();
    int index = 0;
    int rowsInserted = 0;

    foreach(var table in itemList)
    {
      // Each bean's id in the caller's list is overwritten with startIndex plus its position,
      // ignoring any id it had. If that id range already exists in the table, the batch fails on
      // the primary key.
      table.id = startIndex+index;
      // Indices 0, 500, 1000 and so on start a new batch: the pending batch, if there is one, is
      // run and cleared first, and then the new statement opens with this row.
      if (index % 500 == 0)
      {
        if(sqlInsert.Length>0) { //Esegue la stringa di insert aggregata contenuta in sqlInsert.
          string s = sqlInsert.ToString();
          rowsInserted += conn.executeUpdate(s);
          sqlInsert.Clear();
        }
        //Parte una insert complessiva di 500 elementi.
        sqlInsert.AppendFormat("INSERT INTO {0} \n select ",tableName);

        
        // Only a batch's first row carries column aliases; the union rows after it take their
        // column names from this row. With no column list after INSERT INTO, the values fill the
        // table's declared column order, and this sequence matches it.
        sqlInsert.AppendFormat("{0} as id, ",table.id);
        
        // stringToQuotedSql is not wrapped in quotes by this code, unlike the stringToSql calls in
        // insert and update.
        sqlInsert.AppendFormat("{0} as cate01, ",SKUtils.stringToQuotedSql(table.cate01));
        
        sqlInsert.AppendFormat("{0} as cate02, ",SKUtils.stringToQuotedSql(table.cate02));
        
        sqlInsert.AppendFormat("{0} as title, ",SKUtils.stringToQuotedSql(table.title));
        
        sqlInsert.AppendFormat("{0} as subtitle, ",SKUtils.stringToQuotedSql(table.subtitle));
        
        sqlInsert.AppendFormat("{0} as content_1, ",SKUtils.stringToQuotedSql(table.content_1));
        
        sqlInsert.AppendFormat("{0} as date_start, ", SKUtils.dateTimeToSQL( table.date_start )+"");
        
        sqlInsert.AppendFormat("{0} as date_end, ", SKUtils.dateTimeToSQL( table.date_end )+"");
        
        sqlInsert.AppendFormat("{0} as time_start, ", SKUtils.dateTimeToSQL( table.time_start )+"");
        
        sqlInsert.AppendFormat("{0} as time_end, ", SKUtils.dateTimeToSQL( table.time_end )+"");
        
        sqlInsert.AppendFormat("{0} as image_1, ",SKUtils.stringToQuotedSql(table.image_1));
        
        sqlInsert.AppendFormat("{0} as image_2, ",SKUtils.stringToQuotedSql(table.image_2));
        
        sqlInsert.AppendFormat("{0} as image_3, ",SKUtils.stringToQuotedSql(table.image_3));
        
        sqlInsert.AppendFormat("{0} as search_key, ",SKUtils.stringToQuotedSql(table.search_key));
        
        sqlInsert.AppendFormat("{0} as sticky, ", SKUtils.booleanToSql(table.sticky));
        
        sqlInsert.AppendFormat("{0} as sortby, ",table.sortby);
        
        sqlInsert.AppendFormat("{0} as name, ",SKUtils.stringToQuotedSql(table.name));
        
        sqlInsert.AppendFormat("{0} as address, ",SKUtils.stringToQuotedSql(table.address));
        
        sqlInsert.AppendFormat("{0} as city, ",SKUtils.stringToQuotedSql(table.city));
        
        sqlInsert.AppendFormat("{0} as region, ",SKUtils.stringToQuotedSql(table.region));
        
        sqlInsert.AppendFormat("{0} as state, ",SKUtils.stringToQuotedSql(table.state));
        
        sqlInsert.AppendFormat("{0} as cap, ",SKUtils.stringToQuotedSql(table.cap));
        
        sqlInsert.AppendFormat("{0} as country, ",SKUtils.stringToQuotedSql(table.country));
        
        sqlInsert.AppendFormat("{0} as web, ",SKUtils.stringToQuotedSql(table.web));
        
        sqlInsert.AppendFormat("{0} as email, ",SKUtils.stringToQuotedSql(table.email));
        
        sqlInsert.AppendFormat("{0} as mobile, ",SKUtils.stringToQuotedSql(table.mobile));
        
        sqlInsert.AppendFormat("{0} as fax, ",SKUtils.stringToQuotedSql(table.fax));
        
        sqlInsert.AppendFormat("{0} as phone, ",SKUtils.stringToQuotedSql(table.phone));
        
        sqlInsert.AppendFormat("{0} as latitude, ", SKUtils.doubleToSql(table.latitude)+"");
        
        sqlInsert.AppendFormat("{0} as longitude, ", SKUtils.doubleToSql(table.longitude)+"");
        
        sqlInsert.AppendFormat("{0} as date_start_publication, ", SKUtils.dateTimeToSQL( table.date_start_publication )+"");
        
        sqlInsert.AppendFormat("{0} as time_start_publication, ", SKUtils.dateTimeToSQL( table.time_start_publication )+"");
        
        sqlInsert.AppendFormat("{0} as deadline, ", SKUtils.dateTimeToSQL( table.deadline )+"");
        
        sqlInsert.AppendFormat("{0} as disable_date_view, ", SKUtils.booleanToSql(table.disable_date_view));
        
        sqlInsert.AppendFormat("{0} as facebook, ",SKUtils.stringToQuotedSql(table.facebook));
        
        // The last column has no trailing comma; the newline separates it from the next "union
        // select".
        sqlInsert.AppendFormat("{0} as twitter\n ",SKUtils.stringToQuotedSql(table.twitter));
        
      }else{
        // UNION removes duplicate rows, but each row in a batch has a distinct id, so no row is
        // dropped.
        sqlInsert.Append("union select ");

        // Union rows list their values without aliases, in the same order as the first row. A new
        // column must be added to both branches as well as to the create, select, insert and
        // update text.
        sqlInsert.AppendFormat("{0}, ",table.id);
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.cate01));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.cate02));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.title));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.subtitle));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.content_1));
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.date_start )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.date_end )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.time_start )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.time_end )+"");
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.image_1));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.image_2));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.image_3));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.search_key));
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.booleanToSql(table.sticky));
        
        sqlInsert.AppendFormat("{0}, ",table.sortby);
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.name));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.address));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.city));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.region));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.state));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.cap));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.country));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.web));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.email));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.mobile));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.fax));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.phone));
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.doubleToSql(table.latitude)+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.doubleToSql(table.longitude)+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.date_start_publication )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.time_start_publication )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.dateTimeToSQL( table.deadline )+"");
        
        sqlInsert.AppendFormat("{0}, ", SKUtils.booleanToSql(table.disable_date_view));
        
        sqlInsert.AppendFormat("{0}, ",SKUtils.stringToQuotedSql(table.facebook));
        
        sqlInsert.AppendFormat("{0}\n ",SKUtils.stringToQuotedSql(table.twitter));
        
      }
      index++;
    }
    
    // Runs the last batch; without this step the rows after the last multiple of 500 would never
    // be written.
    if(sqlInsert.Length>0) {
      string s = sqlInsert.ToString();
      rowsInserted += conn.executeUpdate(s);
      sqlInsert.Clear();
    }
    return(rowsInserted);
  }
  /** UTILITY */
  /* ___ getNextId ___ */
  public static int getNextId(SKDBManagerInterface conn,string tableName = null)
  {
    // Reads max(id) through the underlying connection's DbCommand. Example: a highest id of 41
    // gives 42. If the value read stays at 0 or below, which includes the case where no row is
    // read, the result is 1.
    if(tableName==null) tableName = "com_partner_event_mobile";
    int maxId = 0;
    string selectMax = "select max(id) as ultimo from "+tableName+";";
    DbCommand cmd = conn.getSysConn().CreateCommand();
    cmd.CommandText = selectMax;
    
    DbDataReader reader = cmd.ExecuteReader();
    if (reader.Read())
    {
        // maxId, still 0 at this point, is passed as getDBInteger's default argument.
        maxId = SKUtils.getDBInteger(reader,"ultimo",maxId);
    }
    reader.Close();
    reader = null;
    cmd.Dispose();
    if(maxId<=0) return(1);
    return(maxId+1);
  }
  /** UTILITY */
  /* ___ _dao_getItem ___ */
  public static Com_partner_event_mobile getItem(SKDBManagerInterface conn ,Com_partner_event_mobile_pkey pkey)
  {
     // Reuses the general select with an id filter, so getGenericItem sees the same column aliases
     // as the list queries.
     var sqlOptions = new SKSqlOptions
     {
      sqlFilter = " and tbl.id = "+pkey.id+""
     };
     string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    return (Com_partner_event_mobile) SKDAOBase.getGenericItem(conn,new Com_partner_event_mobile(),sql);
  }
  /** UTILITY */
  /* ___ _dao_getList ___ */
  public static List<Com_partner_event_mobile> getList(SKDBManagerInterface conn)
  {
     // An empty SKSqlOptions selects every row ordered by tbl.id. This relies on its filter, group
     // and order strings not being null.
     var sqlOptions = new SKSqlOptions{};
     string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    return SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql).ConvertAll(x=>(Com_partner_event_mobile) x);
    
  }
    /** UTILITY */
  /* ___ _dao_getList_id_gruppo ___ */
  public static List<Com_partner_event_mobile> getList_id_gruppo(SKDBManagerInterface conn, string id_gruppo)
  {
     // Matches cate01 exactly, with each single quote doubled so it stays inside the SQL string
     // literal; for example it's becomes 'it''s'. A null id_gruppo throws on Replace. Rows are
     // ordered by the date part of date_start, earliest first.
     var sqlOptions = new SKSqlOptions{sqlFilter = " and tbl.cate01 = '"+id_gruppo.Replace("'","''")+"'", sqlOrderBy = "date(date_start) ASC"};
     
     string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    return SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql).ConvertAll(x=>(Com_partner_event_mobile) x);
    
  }
  
  /** UTILITY */
  /* ___ _dao_getList_titolo ___ */
  public static List<Com_partner_event_mobile> getList_titolo(SKDBManagerInterface conn, string titolo, string sottotitolo, bool newerFirst = false)
  {
    // Starts from an empty filter so that both optional conditions can be appended. If titolo and
    // sottotitolo are both null or empty, every row is returned.
    SKSqlOptions sqlOptions = new SKSqlOptions();
    sqlOptions.sqlFilter = "";
    
    if(!String.IsNullOrEmpty(titolo))
    {
      // Case-insensitive substring match: the column and the search text are both lowered, and the
      // text is wrapped in % wildcards, so "Fest" becomes like '%fest%'. If both texts are given,
      // the two conditions are joined with AND.
      sqlOptions.sqlFilter += String.Format("and lower(tbl.title) like '%{0}%'", titolo.Replace("'","''").ToLower()); //evitismo SQL Injection                                                                                                            
    }
    
    if (!String.IsNullOrEmpty(sottotitolo))
    {
      sqlOptions.sqlFilter += String.Format("and lower(tbl.subtitle) like '%{0}%'", sottotitolo.Replace("'","''").ToLower()); //evitismo SQL Injection                                                                                                            
    }
    
    // newerFirst sorts by date_start descending and breaks ties by time_start descending. The
    // default sorts by date_start ascending only.
    if (newerFirst)
      sqlOptions.sqlOrderBy = "date(date_start) DESC, date(time_start) DESC";
    else
      sqlOptions.sqlOrderBy = "date(date_start) ASC";
    
    string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    return SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql).ConvertAll(x=>(Com_partner_event_mobile) x);
    
  }
  
  /// <summary>
  /// Returns the sticky event that has not yet ended and has the latest start date, or null if no
  /// event qualifies.
  /// </summary>
  public static Com_partner_event_mobile getItemInRilievo(SKDBManagerInterface conn)
  {
    // In SQLite, date('now') is the current UTC date. An event whose date_end is today still
    // matches; one that ended yesterday does not.
    var sqlOptions = new SKSqlOptions{sqlFilter = " and date(date_end) >= date('now')"};
    sqlOptions.sqlFilter += " and tbl.sticky = 1";    
    // += works because the order string starts out empty. The full result list is fetched and only
    // its first element is kept, since no limit is set.
    sqlOptions.sqlOrderBy += "date(date_start) DESC";
     string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    var results = SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql).ConvertAll(x=>(Com_partner_event_mobile) x);
    
    if(results.Count > 0)
      return results.First();
    
    return null;
  }
  
  /// <summary>
  /// Collects map points in two passes. The first takes rows with coordinates and a non-empty
  /// image_1. If that gives fewer than 50, the second adds rows with coordinates and an empty
  /// image_1, up to 50 in total. Example: 30 rows with images leave room for 20 without; 60 rows
  /// with images are all returned and the second query is skipped, so the cap of 50 applies only to
  /// the second pass.
  /// </summary>
  public static List<Com_partner_event_mobile> getList_formap(SKDBManagerInterface conn, string id_gruppo = "")
  {
    var maxRowsLimit = 50;
    
    // A row counts as placed if either coordinate is non-zero, so only an exact 0,0 pair is left
    // out.
    var sqlOptions = new SKSqlOptions{sqlFilter = " and (tbl.latitude != 0.0 or tbl.longitude != 0.0) and tbl.image_1 != ''"};
    // A null or empty id_gruppo leaves the category unfiltered.
    if(!String.IsNullOrEmpty(id_gruppo))
      sqlOptions.sqlFilter += " and tbl.cate01 = '"+id_gruppo.Replace("'","''")+"'";
    
    string sql = getTableSelectString(sqlOptions);
    SKLog.debug(sql);
    var results = SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql).ConvertAll(x=>(Com_partner_event_mobile) x);
    var numResults = results.Count;
    
    if(numResults < maxRowsLimit)
    {
      var numRowsLeft = maxRowsLimit - numResults;
      var sqlOptions2 = new SKSqlOptions{sqlFilter = " and (tbl.latitude != 0.0 or tbl.longitude != 0.0) and tbl.image_1 = ''"};
      if(!String.IsNullOrEmpty(id_gruppo))
        sqlOptions2.sqlFilter += " and tbl.cate01 = '"+id_gruppo.Replace("'","''")+"'";
      // The limit applies only to this query. numRowsLeft is at least 1 here, so
      // getTableSelectString always adds the limit clause.
      sqlOptions2.sqlQueryLimit = numRowsLeft;
      string sql2 = getTableSelectString(sqlOptions2);
      SKLog.debug(sql2);
      var results2 = SKDAOBase.getGenericList(conn,new Com_partner_event_mobile(),sql2).ConvertAll(x=>(Com_partner_event_mobile) x);
      // Rows with images come first in the result, and each group is ordered by tbl.id.
      results.AddRange(results2);
    }
    
    return results;
  }
}
}
