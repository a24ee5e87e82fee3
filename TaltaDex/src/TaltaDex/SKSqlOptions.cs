/*
 * Query options for a request: filter, ORDER BY and GROUP BY text, empty by default, and a
 * 10000-row limit.
 */
namespace TaltaDex
{
	public class SKSqlOptions
	{
		public string sqlFilter { get; set;}

		public string sqlOrderBy { get; set;}

		public string sqlGroupBy { get; set;}

		public int sqlQueryLimit { get; set;}

		public  SKSqlOptions ()
		{
			this.sqlFilter = "";
			this.sqlOrderBy = "";
			this.sqlGroupBy = "";
			this.sqlQueryLimit = 10000;
		}
	}
}
