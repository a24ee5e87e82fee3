/*
 * Base for row objects: it tracks edit and insert flags and a table name, serializes itself to XML
 * and reads typed column values from a DbDataReader. SKDAOBase creates beans by reflection and
 * fills them through setFields, which, like copyValue, throws here unless a subclass overrides it.
 */
using System;
using System.Data.Common;
using System.Xml;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;

namespace TaltaDex
{
	public class SKBeanBase : SKBeanInterface
	{
		protected bool edit = false;
		protected bool insert = false;
		protected String tableName = "";

		public SKBeanBase()
		{
		}

		public virtual String getTableName()
		{
			return tableName;
		}

		public virtual void setEdit (bool edit)
		{
			this.edit = edit;
		}

		public virtual bool isEdit ()
		{
			return edit;
		}

		public virtual bool isInsert ()
		{
			return insert;
		}

		public virtual void setInsert (bool insert)
		{
			this.insert = insert;
		}

		virtual public void copyValue (SKBeanInterface copy)
		{
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public String getXmlSerialization ()
		{
			// Serializing the runtime type means subclass fields are written, so the subclass must
			// be XML-serializable; the empty namespace keeps xmlns attributes off the root
			// element, and the settings drop the XML declaration.
			XmlSerializer s = new XmlSerializer (this.GetType ());
			//Create our own namespaces for the output
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces ();
			//Add an empty namespace and empty value
			ns.Add ("", "");

			StringWriter w = new StringWriter ();
			XmlWriterSettings settings = new XmlWriterSettings ();
			settings.OmitXmlDeclaration = true;
			XmlWriter x = XmlWriter.Create (w, settings);

			s.Serialize (x, this, ns);
			return w.ToString ();
		}

		virtual public string getStringValueForColumn(DbDataReader rs, string colName ){
			// A NULL column yields null; any other non-string value makes the cast throw.
			return (rs[colName] == DBNull.Value)?null:(string) rs[colName];
		}

		virtual public int getIntValueForColumn(DbDataReader rs, string colName ){
			return rs.GetInt32(rs.GetOrdinal(colName));
		}

		virtual public void setFields (DbDataReader rs)
		{
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}
	}
}
