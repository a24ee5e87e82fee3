/*
 * Database access: executeUpdate returns an int, and executeQuery hands a DbDataReader to a
 * callback instead of returning it.
 */
using System;
using System.Data.Common;

namespace TaltaDex
{
    public interface SKDBManagerInterface
    {
        DbConnection getSysConn();

        int executeUpdate(string sql_str);

		void executeQuery(string sql_str, Action<DbDataReader> DelegateAction);
    }
}
