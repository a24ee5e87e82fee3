/*
 * Table row object: filled from a DbDataReader, copyable, XML-serializable, with edit and insert
 * flags.
 */
using System.Data.Common;

namespace TaltaDex
{
	public interface SKBeanInterface
	{
		string getTableName();
		void setEdit(bool edit);
		bool isEdit();
		bool isInsert();
		void copyValue(SKBeanInterface copy);
		string getXmlSerialization();
		void setFields(DbDataReader rs);
	}

}
