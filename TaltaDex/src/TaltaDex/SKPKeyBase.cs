using System.Data.Common;
using System.Data.SqlClient;
using SK;

namespace TaltaDex {
	public class SKPKeyBase : SKPkeyInterface {
		protected string tableName = "";
		
		public SKPKeyBase() {
		}
		
		public virtual void copyValue(SKPkeyInterface copy) {
		}
		
		public virtual string getTableName() {
			return tableName;
		}
		
		public virtual void setTableName(string tName) {
			tableName = tName;
		}
		
		/// <summary>
		/// The base key returns a placeholder text instead of a usable SQL filter.
		/// </summary>
		public virtual string getPkeyFilter() {
			/* DONT CHANGE THIS - if pkey don't extend SKPkeyBase you will have a dependency problem between classes */
			return "cambiami!";
		}
	}
}
