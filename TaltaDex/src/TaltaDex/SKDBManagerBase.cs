/*
 * Owns one SQLite connection to a file path. Setting dbPath or calling loadDb closes any current
 * connection, opens a new one, runs the updateDb hook and only then sets isOpen; unloadDb closes
 * the connection. The query and update methods lock the connection object, as SKDAOBase does, so
 * threads using the same manager run one at a time.
 */
using System;
using Mono.Data.Sqlite;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;
using TaltaDex.Helpers;

namespace TaltaDex
{
	public class SKDBManagerBase : SKDBManagerInterface
	{
		protected string db_path;
		protected bool _failsIfNotExists;

		public DbConnection sysConn { get; set;}

		public bool isOpen { get; protected set; }

		public string dbPath { 
			get { return db_path; }
			set { 
				db_path = value;
				loadDb ();
			}
		}

		/// <summary>
		/// Leaves the manager closed with no path; nothing is opened until dbPath is set.
		/// </summary>
		public SKDBManagerBase ()
		{
			SKDBManagerBaseInit ();
		}

		public SKDBManagerBase (String db_path, bool failsIfNotExists = false)
		{
			// Must be set before loadDb, which reads it.
			_failsIfNotExists = failsIfNotExists;
			SKDBManagerBaseInit ();
			this.db_path = db_path;
			loadDb ();
		}



		protected void SKDBManagerBaseInit ()
		{
			sysConn = null;
			isOpen = false;
		}

		public bool loadDb ()
		{
			// A connection left open by a failed updateDb is closed too.
			if (sysConn != null) {
				sysConn.Close ();
			}
			isOpen = false;
			sysConn = null;

			try {
				// With the flag off, a missing file is not checked here and is left to the open
				// call.
				if (_failsIfNotExists)
					if (!SKFSUtils.FileExistsAtPath (dbPath)) {
						throw new Exception ("DB does not exists.");
					} 
				sysConn = new SqliteConnection ("Data Source=" + db_path);
				sysConn.Open ();
				// loadDb fails only if updateDb throws; a false return still leaves isOpen true.
				updateDb ();
				isOpen = true;
				return true;
			} catch (Exception ex) {
				SKLog.log (ex);
				return false;
			}
		}

		public bool unloadDb ()
		{
			if (sysConn != null) {
				sysConn.Close ();
			}
			isOpen = false;
			sysConn = null;
			return true;
		}

		protected virtual bool updateDb ()
		{
			return true;
		}

		virtual public DbConnection getSysConn (){
			return sysConn;
		}

		static public bool hasColumn(DbConnection conn, string tableName, string columnName = null){
			if (conn != null && tableName != null) {
				DbCommand sqlQuery = null;
				DbDataReader rs = null;
				if (columnName == null) {
					columnName = "*";
				}
				try {
					// WHERE 1=2 returns no rows, so the statement only checks that the table and
					// column resolve; for example, hasColumn(c, "users") runs SELECT * FROM users
					// WHERE 1=2. Any error gives false, as does a null connection or table name.
					var sql = "SELECT " + columnName + " FROM " + tableName + " WHERE 1=2";
					sqlQuery = conn.CreateCommand ();
					sqlQuery.CommandText = sql;
	
					rs = sqlQuery.ExecuteReader();
					return true;
				} catch (Exception) {
					return false;
				} finally {
					if (rs != null) {
						rs.Close();
						rs = null;
					}
					if (sqlQuery != null) {
						sqlQuery.Dispose();
						sqlQuery = null;
					}
				}
			}
			return false;
		}

		virtual public List<String> GetAllTables(){
			List<String> lstTables = new List<String>();

			// Lists every table in the main schema, sorted by name; unlike executeUpdate and
			// executeQuery, this method takes no lock.
			String sql = "SELECT name FROM main.sqlite_master WHERE type='table' ORDER BY name;";

			using (DbCommand cmd = sysConn.CreateCommand()) {
				cmd.CommandText = sql;
				using (DbDataReader rs = cmd.ExecuteReader()) {
					while (rs.Read())
					{
						lstTables.Add(rs.GetString(0));
					}
				}
			}
			return lstTables;
		}


		virtual public int executeUpdate(String sql_str){

			DbConnection conn  = getSysConn();
			lock (conn) {
			return executeUnsafeUpdate(conn, sql_str);
			}
		}

		/// <summary>
		/// Takes no lock, so callers must hold the connection lock, as executeUpdate does.
		/// </summary>
		protected int executeUnsafeUpdate(DbConnection dbConn, String sql_str){
			DbCommand sqlQuery;
			SKLog.debug(sql_str);
			sqlQuery = dbConn.CreateCommand();
			sqlQuery.CommandText = sql_str;
			int resPL = sqlQuery.ExecuteNonQuery();
			sqlQuery.Dispose();
			return resPL;
		}


		virtual public void executeQuery(String sql_str, Action<DbDataReader> DelegateAction){

			Stopwatch start = Stopwatch.StartNew();
			Stopwatch sw = Stopwatch.StartNew();

			DbConnection dbConn = getSysConn();

			lock (dbConn) {
				
				using (DbCommand sqlQuery = dbConn.CreateCommand()) {
					sqlQuery.CommandText = sql_str;
					
					sw.Stop();
					long preparedQuery = sw.ElapsedMilliseconds;
					
					SKLog.debug(sql_str);
					
					SKLog.debug("Query executed in "+preparedQuery + " ms");
					
					using (DbDataReader rs = sqlQuery.ExecuteReader()) {
						while(rs.Read())
						{
							// Runs once per row while the lock is held and before the reader is
							// disposed, so the delegate must copy what it needs and not keep the
							// reader.
							DelegateAction (rs);
						}
					}
				}
			}

			start.Stop();
			SKLog.debug("executeQuery in "+start.ElapsedMilliseconds + " ms");
		}
	}
}
