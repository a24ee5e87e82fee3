/*
 * Builds and runs SQL text for the shlcli table, whose primary key is the three columns cliente,
 * geocor_x and geocor_y. Coordinates are formatted by SKUtils.doubleToSql, ultimo_agg by
 * SKUtils.dateTimeToSQL, and text columns by stringToSql inside single quotes, while integers are
 * written as they are. getItem and getList share getTableSelectString. There is no batched insert
 * and no next-id lookup, so callers must supply the full key.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace TaltaDex
{
	//
	//  DAO  -  SKhomenetDal
	//
	public class ShlcliDAO : SKDAOBase,SKDAOInterface
	{
		public ShlcliDAO( ) { }

		/// <summary>
		/// The primary key combines cliente with both coordinates, so one cliente can have several
		/// rows with different positions.
		/// </summary>
		public static string getTableCreateString(string tableName=null)
		{
			if ( tableName==null ) tableName = "shlcli";
			return @"
 create table " + tableName + @" (
cliente integer not null
, rag_soc character varying
, geocor_x numeric not null
, geocor_y numeric not null
, indirizzo character varying
, localita character varying
, provincia character varying
, cap character varying
, nazione character varying
, agente character varying
, verificato integer
, ddtfat character varying
, zona character varying
, ultimo_agg date
, primary key (cliente, geocor_x, geocor_y)
)";
		}

		/// <summary>
		/// Filter, group and order text follow the same rules as other tables, using the
		/// "[tb:shlcli]" placeholder. The three clauses must not be null, and each filter must
		/// start with a connective such as "and".
		/// </summary>
		public static string getTableSelectString(SKSqlOptions sqlOptions)
		{
			string sql = @"
 select 
 tbl.cliente as cliente
, tbl.rag_soc as rag_soc
, tbl.geocor_x as geocor_x
, tbl.geocor_y as geocor_y
, tbl.indirizzo as indirizzo
, tbl.localita as localita
, tbl.provincia as provincia
, tbl.cap as cap
, tbl.nazione as nazione
, tbl.agente as agente
, tbl.verificato as verificato
, tbl.ddtfat as ddtfat
, tbl.zona as zona
, tbl.ultimo_agg as ultimo_agg
 from shlcli tbl
 where 1=1";

			if ( !sqlOptions.sqlFilter.Trim().Equals("") ) 
			{ 
				string sqlFilter = sqlOptions.sqlFilter;
				sqlFilter = sqlFilter.Replace("[tb:shlcli]","tbl."); 
				sqlFilter = SKUtils.fieldPlaceholdersToSql(sqlFilter); 
				sql = sql + "\n" + sqlFilter;
			}

			if ( !sqlOptions.sqlGroupBy.Trim().Equals("") ) 
			{
				string sqlGroupBy = sqlOptions.sqlGroupBy;
				sqlGroupBy = sqlGroupBy.Replace("[tb:shlcli]","tbl."); 
				sqlGroupBy = SKUtils.fieldPlaceholdersToSql(sqlGroupBy); 
				sql = sql + "\ngroup by " + sqlGroupBy;
			}

			if ( !sqlOptions.sqlOrderBy.Trim().Equals("") ) 
			{
				string sqlOrderBy = sqlOptions.sqlOrderBy;
				sqlOrderBy = sqlOrderBy.Replace("[tb:shlcli]","tbl."); 
				sqlOrderBy = SKUtils.fieldPlaceholdersToSql(sqlOrderBy); 
				sql = sql + "\norder by " + sqlOrderBy;
			}
			else sql = sql + "\norder by tbl.cliente, tbl.geocor_x, tbl.geocor_y";

			return sql;
		}

		/// <summary>
		/// Matches all three key columns. Both coordinates must equal the stored numeric values
		/// once formatted by doubleToSql, or no row matches.
		/// </summary>
		public static Shlcli getItem(SKDBManagerInterface conn, Shlcli_pkey table )
		{
			SKSqlOptions sqlOptions = new SKSqlOptions();
			sqlOptions.sqlFilter = "\n and tbl.cliente = " + table.cliente + "\n and tbl.geocor_x = " + SKUtils.doubleToSql(table.geocor_x) + "\n and tbl.geocor_y = " + SKUtils.doubleToSql(table.geocor_y) + "";
			string sql = getTableSelectString(sqlOptions);
			return (Shlcli)SKDAOBase.getGenericItem(conn, new Shlcli(), sql );
		}

		public static List<Shlcli> getList(SKDBManagerInterface conn, SKSqlOptions sqlOptions )
		{
			string sql = getTableSelectString( sqlOptions );
			return SKDAOBase.getGenericList(conn,new Shlcli(),sql).ConvertAll<Shlcli>(x => (Shlcli)x);
		}

		/// <summary>
		/// Deletes the single row that matches the full composite key, and returns the count
		/// reported by executeUpdate.
		/// </summary>
		public static int delete( SKDBManagerInterface conn, Shlcli table )
		{
			string sql = @"delete from " + table.getTableName() + @"
 where 1=1
 and cliente = " + table.cliente + "\n and geocor_x = " + SKUtils.doubleToSql(table.geocor_x) + "\n and geocor_y = " + SKUtils.doubleToSql(table.geocor_y) + "";
			return conn.executeUpdate( sql );
		}

		/// <summary>
		/// verificato is written as a bare integer, and ultimo_agg is written as whatever
		/// dateTimeToSQL returns, with no quotes added here.
		/// </summary>
		public static int insert( SKDBManagerInterface conn, Shlcli table )
		{
			string sql = @"
 insert into " + table.getTableName() + @"
(
cliente
, rag_soc
, geocor_x
, geocor_y
, indirizzo
, localita
, provincia
, cap
, nazione
, agente
, verificato
, ddtfat
, zona
, ultimo_agg
)
 values (
  " + table.cliente + @"
,   '" + SKUtils.stringToSql(table.rag_soc) + @"'
,   " + SKUtils.doubleToSql(table.geocor_x) + @"
,   " + SKUtils.doubleToSql(table.geocor_y) + @"
,   '" + SKUtils.stringToSql(table.indirizzo) + @"'
,   '" + SKUtils.stringToSql(table.localita) + @"'
,   '" + SKUtils.stringToSql(table.provincia) + @"'
,   '" + SKUtils.stringToSql(table.cap) + @"'
,   '" + SKUtils.stringToSql(table.nazione) + @"'
,   '" + SKUtils.stringToSql(table.agente) + @"'
,   " + table.verificato + @"
,   '" + SKUtils.stringToSql(table.ddtfat) + @"'
,   '" + SKUtils.stringToSql(table.zona) + @"'
,   " + SKUtils.dateTimeToSQL(table.ultimo_agg) + @"
)";
			return conn.executeUpdate( sql );
		}

		/// <summary>
		/// Key columns are set to the same values used in the where clause, so this cannot change a
		/// row's key.
		/// </summary>
		public static int update( SKDBManagerInterface conn, Shlcli table )
		{
			string sql = @"
 update " + table.getTableName() + @"
 set cliente =  " + table.cliente + @"
, rag_soc =  '" + SKUtils.stringToSql(table.rag_soc) + @"'
, geocor_x =  " + SKUtils.doubleToSql(table.geocor_x) + @"
, geocor_y =  " + SKUtils.doubleToSql(table.geocor_y) + @"
, indirizzo =  '" + SKUtils.stringToSql(table.indirizzo) + @"'
, localita =  '" + SKUtils.stringToSql(table.localita) + @"'
, provincia =  '" + SKUtils.stringToSql(table.provincia) + @"'
, cap =  '" + SKUtils.stringToSql(table.cap) + @"'
, nazione =  '" + SKUtils.stringToSql(table.nazione) + @"'
, agente =  '" + SKUtils.stringToSql(table.agente) + @"'
, verificato =  " + table.verificato + @"
, ddtfat =  '" + SKUtils.stringToSql(table.ddtfat) + @"'
, zona =  '" + SKUtils.stringToSql(table.zona) + @"'
, ultimo_agg =  " + SKUtils.dateTimeToSQL(table.ultimo_agg) + @"
 where 1=1
 and cliente = " + table.cliente + "\n and geocor_x = " + SKUtils.doubleToSql(table.geocor_x) + "\n and geocor_y = " + SKUtils.doubleToSql(table.geocor_y) + "";
			return conn.executeUpdate( sql );
		}

		//
		//  DAO scope functions
		//
		// delete all records in table
		public static int deleteAll( SKDBManagerInterface conn, string tableName=null )
		{
			if ( tableName==null ) tableName = "shlcli";
			string sql = @"delete from " + tableName + @"
 where 1=1";
			return conn.executeUpdate( sql );
		}

		// delete table
		public static int deleteTable( SKDBManagerInterface conn , string tableName=null)
		{
			if ( tableName==null ) tableName = "shlcli";
			string sql = @"DROP TABLE " + tableName + ";";
			return conn.executeUpdate( sql );
		}

	}
}
