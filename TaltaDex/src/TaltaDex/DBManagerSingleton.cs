/*
 * Keeps database managers in a name-keyed dictionary reached through one static instance. Each
 * read and write locks that dictionary, so threads can register and look up managers at the same
 * time. Setting a name again replaces its manager.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	/// <summary>
	/// One registry of the open databases, by name.
	/// </summary>
	public class DBManagerSingleton
	{
		public static DBManagerSingleton Instance { get; } = new DBManagerSingleton ();

		protected Dictionary<string, SKDBManagerBase> managers = new Dictionary<string, SKDBManagerBase> ();

		public void setDbManager (string name, SKDBManagerBase manager)
		{
			lock (managers) {
				managers [name] = manager;
			}
		}

		public SKDBManagerBase getDbManager (string name)
		{
			lock (managers) {
				SKDBManagerBase manager;
				// A null or unknown name yields null instead of throwing.
				return name != null && managers.TryGetValue (name, out manager) ? manager : null;
			}
		}

		public SKDBManagerBase getDbManagerForDb (string dbName)
		{
			return getDbManager (dbName);
		}
	}
}
