/*
 * User record with guest defaults. Each constructor gives the user its own unopened
 * SKDBManagerBase, which SKAppSingletonBase.setUser replaces with the manager DBManagerSingleton
 * returns for db_name.
 */
using System;

namespace TaltaDex
{
	public class SKUser
	{
		public int id { get; set; }
		public string user_tag { get; set; }
		public string username { get; set; }
		public string password { get; set; } 
		public string pwhash { get; set; }
		public string company_id { get; set; }
		public string db_name { get; set; }
		/// <summary>
		/// Static and settable, so changing it changes what isGuest accepts for every user.
		/// </summary>
		public static string guest_usertag = "guest@public";
		public SKDBManagerBase conn { get; set; }

		public SKUser ()
		{
			id = 0;
			user_tag = guest_usertag;
			username = "guest";
			password = "";
			pwhash = "";
			company_id = "public";
			db_name = "Cms.db";
			conn = new SKDBManagerBase ();
		}

		/// <summary>
		/// Leaves id at 0.
		/// </summary>
		public SKUser (string user_tag, string username, string password, string pwhash, string company_id, string db_name)
		{
			this.user_tag = user_tag;
			this.username = username;
			this.password = password;
			this.pwhash = pwhash;
			this.company_id = company_id;
			this.db_name = db_name;
			conn = new SKDBManagerBase ();
		}

		public SKUser (int id, string user_tag, string username, string password, string pwhash, string company_id, string db_name)
		{
			this.id = id;
			this.user_tag = user_tag;
			this.username = username;
			this.password = password;
			this.pwhash = pwhash;
			this.company_id = company_id;
			this.db_name = db_name;
			conn = new SKDBManagerBase ();
		}

		public bool isGuest ()
		{
			// Compares against the current guest_usertag; a null user_tag throws here.
			return user_tag.Equals (guest_usertag);
		}
	}
}
