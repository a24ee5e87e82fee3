/*
 * Primary key of a table row: holds the table name and returns a filter string for it.
 */
namespace TaltaDex{
    public interface SKPkeyInterface{

        void copyValue(SKPkeyInterface copy);

        string getTableName();
        void setTableName(string tName);

        string getPkeyFilter();
    }
}
