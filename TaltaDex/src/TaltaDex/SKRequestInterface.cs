/*
 * Everything a call sends: the method and class to run, a bean, a bean list, a form, a primary key
 * and SQL options, the user, and a flag to suppress messages.
 */
using System.Collections.Generic;
using TaltaDex.Enums;

namespace TaltaDex
{
    public interface SKRequestInterface 
    {
        string getMethod();
        void setMethod(string method);

        string getClass_name();
        void setClass_name(string class_name);

        string getClass_path();
        void setClass_path(string class_path);

        SKBeanInterface getItemTable();
        void setItemTable(SKBeanInterface itemTable);

        List<SKBeanInterface> getItemList();
        void setItemList(List<SKBeanInterface> itemList);

        SKFormInterface getForm();
        void setForm(SKFormInterface item);

        SKPkeyInterface getPkey();
        void setPkey(SKPkeyInterface o);

        SKSqlOptions getSqlOptions();
        void setSqlOptions(SKSqlOptions options);

        /// <summary>
        /// No setter: the request only provides its response object.
        /// </summary>
        SKResponseInterface getResponseInterface();

        SKUser getUser();
        void setUser(SKUser user);
		bool isNoMessages();
		void setNoMessages(bool NoMessages);
    }
}
