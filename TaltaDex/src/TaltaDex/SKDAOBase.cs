/*
 * Static data-access helpers over the connection an SKDBManagerInterface supplies. Every query or
 * update locks that DbConnection object, so calls from different threads that share it run one at
 * a time. Each row becomes a new bean of the sample object's runtime type and is filled by that
 * bean's setFields. getCommand builds the positional parameters that the list and update helpers
 * use.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;

namespace TaltaDex
{
	public class SKDAOBase : SKDAOInterface
	{

		static public SKBeanInterface getGenericItem (SKDBManagerInterface conn, SKBeanInterface obj, String sql_str){
			Stopwatch start = Stopwatch.StartNew();
			Stopwatch sw = Stopwatch.StartNew();
			// The sample obj supplies only its type, which needs a public parameterless
			// constructor. The new bean is returned even when no row matches, holding whatever its
			// constructor set, and rows after the first are ignored.
			SKBeanInterface result= (SKBeanInterface)System.Activator.CreateInstance(obj.GetType());

			DbConnection dbConn = conn.getSysConn();

			lock (dbConn) {
				using (DbCommand sqlQuery = dbConn.CreateCommand()) {
					sqlQuery.CommandText = sql_str;
					sw.Stop();
					long preparedQuery = sw.ElapsedMilliseconds;
					SKLog.debug(sql_str);
					
					SKLog.debug("Query executed in "+preparedQuery + " ms");
					
					using (DbDataReader rs = sqlQuery.ExecuteReader()) {
						if (rs.Read()){
							result.setFields(rs);
						}
					}
				}
			}
			
			start.Stop();
			SKLog.debug("getGenericItem executed in "+start.ElapsedMilliseconds + " ms");
			return result;
		}
		/// <summary>
		/// The values, if any, are bound as parameters @p0, @p1... in the given order.
		/// </summary>
		static public List<SKBeanInterface> getGenericList (SKDBManagerInterface conn, SKBeanInterface obj, String sql_str, params object[] values){
			
			Stopwatch start = Stopwatch.StartNew();
			Stopwatch sw = Stopwatch.StartNew();
			List<SKBeanInterface> result = new List<SKBeanInterface>();
			DbConnection dbConn = conn.getSysConn();
			lock (dbConn) {
				using (DbCommand sqlQuery = getCommand(dbConn, sql_str, values)) {
					sw.Stop();
					long preparedQuery = sw.ElapsedMilliseconds;
					
					SKLog.debug("Query executed in "+preparedQuery + " ms");
					
					using (DbDataReader rs = sqlQuery.ExecuteReader()) {
						while(rs.Read())
						{
							SKBeanInterface obj_i = (SKBeanInterface)System.Activator.CreateInstance(obj.GetType());
							obj_i.setFields(rs); 
							result.Add(obj_i);

						}
					}
				}
			}
			
			start.Stop();
			SKLog.debug("getGenericList executed in "+start.ElapsedMilliseconds + " ms");
			return result;
		}

		/// <summary>
		/// Builds a command whose values are bound as parameters @p0, @p1... in the given order.
		/// </summary>
		static public DbCommand getCommand (DbConnection dbConn, String sql_str, params object[] values){
			DbCommand sqlQuery = dbConn.CreateCommand();
			sqlQuery.CommandText = sql_str;
			// Example: values (5, null) bind @p0 = 5 and @p1 = DBNull.Value, so the SQL text must
			// use those names in that order. The caller disposes the returned command.
			for (int i = 0; i < values.Length; i++) {
				DbParameter param = sqlQuery.CreateParameter();
				param.ParameterName = "@p" + i;
				param.Value = values[i] ?? DBNull.Value;
				sqlQuery.Parameters.Add(param);
			}
			SKLog.debug(sql_str);
			return sqlQuery;
		}
		static public int executeUpdate (SKDBManagerInterface conn, String sql_str, params object[] values){
			DbConnection dbConn = conn.getSysConn();
			lock (dbConn) {
				using (DbCommand sqlQuery = getCommand(dbConn, sql_str, values)) {
					return sqlQuery.ExecuteNonQuery();
				}
			}
		}

		static public int delete(SKDBManagerInterface conn, SKPkeyInterface pkey){
			// The filter is appended after "where 1=1", so it must begin with its own "and"; an
			// empty filter deletes every row of the table.
			string sql = "\ndelete from " + pkey.getTableName() + "\nwhere 1=1" + pkey.getPkeyFilter();
			return conn.executeUpdate(sql);
		}
	}
}
