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
			SKBeanInterface result= (SKBeanInterface)System.Activator.CreateInstance(obj.GetType());

			DbConnection dbConn = (DbConnection)conn.getSysConn();

			lock (dbConn) {
				DbCommand sqlQuery;
				
				sqlQuery = dbConn.CreateCommand();
				sqlQuery.CommandText = sql_str;
				sw.Stop();
				long preparedQuery = sw.ElapsedMilliseconds;
				SKLog.debug(sql_str);
				
				SKLog.debug("Query executed in "+preparedQuery + " ms");
				
				DbDataReader rs = sqlQuery.ExecuteReader();
				
				if (rs.Read()){
					result.setFields(rs);
				}

				rs.Close();
				rs = null;
				
				((IDisposable)sqlQuery).Dispose();
			}
			
			start.Stop();
			long res = start.ElapsedMilliseconds;
			SKLog.debug("getGenericItem executed in "+res + " ms");
			return result;
		}
		static public List<SKBeanInterface> getGenericList (SKDBManagerInterface conn, SKBeanInterface obj, String sql_str){
			
			Stopwatch start = Stopwatch.StartNew();
			Stopwatch sw = Stopwatch.StartNew();
			List<SKBeanInterface> result = new List<SKBeanInterface>();
			DbConnection dbConn = (DbConnection)conn.getSysConn();
			lock (dbConn) {
				DbCommand sqlQuery;
				
				sqlQuery = dbConn.CreateCommand();
				sqlQuery.CommandText = sql_str;
				sw.Stop();
				long preparedQuery = sw.ElapsedMilliseconds;
				SKLog.debug(sql_str);
				
				SKLog.debug("Query executed in "+preparedQuery + " ms");
				
				DbDataReader rs = sqlQuery.ExecuteReader();
				
				while(rs.Read())
				{
					SKBeanInterface obj_i = (SKBeanInterface)System.Activator.CreateInstance(obj.GetType());
					obj_i.setFields(rs); 
					result.Add(obj_i);

				}
				rs.Close();
				rs = null;
				
				((IDisposable)sqlQuery).Dispose();
				sqlQuery = null;
			}
			
			start.Stop();
			long res = start.ElapsedMilliseconds;
			SKLog.debug("getGenericList executed in "+res + " ms");
			return result;
		}

		static public int delete(SKDBManagerInterface conn, SKPkeyInterface pkey){
			string sql = "\ndelete from " + pkey.getTableName() + "\nwhere 1=1" + pkey.getPkeyFilter();
			return conn.executeUpdate(sql);
		}
	}
}
