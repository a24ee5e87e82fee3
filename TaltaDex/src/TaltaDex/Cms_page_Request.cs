/*
 * Carries the inputs for a Cms_page action call. The constructor fixes the command and names
 * Cms_page_Action in TaltaDex as the class name and path. The static init helpers build a request
 * with one of the extra method names plus the fields that method reads. Cms_page_Action.execute
 * casts the request back to this type and reads the key, item, list, form, SQL options and public
 * properties it needs. Each slot starts as an empty object or empty string, so the getters return
 * non-null values until a setter stores null.
 */
using System;using System.Collections.Generic; 

namespace TaltaDex
{
    
    public class Cms_page_Request : SKRequestBase,SKRequestInterface
    {
        private static string Command = "Cms_page";
        private static string dftClass_path = "TaltaDex";
        private static string dftClass_name = "Cms_page_Action";
        /// <summary>
        /// execute compares the request's method against these strings, so changing one here
        /// changes which requests it recognizes.
        /// </summary>
        public static string getTranslatedItem = "getTranslatedItem";
        public static string getTranslatedList = "getTranslatedList";
        public static string getPagesForMenuItem = "getPagesForMenuItem";
        public static string getPagesForSearch = "getPagesForSearch";

        private Cms_page cms_page = new Cms_page();
        private List<Cms_page> cms_page_list = new List<Cms_page>();
        private Cms_page_pkey cms_page_pkey = new Cms_page_pkey();
        private Cms_page_form cms_page_form = new Cms_page_form();

        /// <summary>
        /// These inputs are read only by the extra methods. item and the two flags serve
        /// getPagesForMenuItem, searchStr and type serve getPagesForSearch, and lang_id serves all
        /// four translated calls.
        /// </summary>
        public Cms_menu item { get; set; } = new Cms_menu();
        public List<string> searchStr { get; set; } = new List<string>();
        public string type { get; set; } = "";
        public string lang_id { get; set; } = "";
        public bool filterExpired { get; set; }
        public bool orderByInsertDate { get; set; }

        public Cms_page_Request()
            : base()
        {
            this.command = Command;
            setClass_name(dftClass_name);
            setClass_path(dftClass_path);
        }
        public static Cms_page_Request initForGetTranslatedItem(SKUser user, Cms_page_pkey pkey, string lang_id)
        {
            Cms_page_Request req = new Cms_page_Request();

            req.setMethod(Cms_page_Request.getTranslatedItem);
            req.setUser(user);
            req.setPkey(pkey);
            req.lang_id = lang_id;

            return req;
        }
        public static Cms_page_Request initForGetTranslatedList(SKUser user, string lang_id)
        {
            Cms_page_Request req = new Cms_page_Request();

            req.setMethod(Cms_page_Request.getTranslatedList);
            req.setUser(user);
            req.lang_id = lang_id;

            return req;
        }
        public static Cms_page_Request initForPagesForMenuItem(SKUser user, Cms_menu item, bool filterExpired, bool orderByInsertDate, string lang_id)
        {
            Cms_page_Request req = new Cms_page_Request();

            req.setMethod(Cms_page_Request.getPagesForMenuItem);
            req.setUser(user);
            req.item = item;
            req.filterExpired = filterExpired;
            req.orderByInsertDate = orderByInsertDate;
            req.lang_id = lang_id;

            return req;
        }
        /// <summary>
        /// type may be passed as null. That replaces the empty default and makes getPagesForSearch
        /// skip its prefix condition.
        /// </summary>
        public static Cms_page_Request initForgetPagesForSearch(SKUser user, List<string> searchStr, String type, string lang_id)
        {
            Cms_page_Request req = new Cms_page_Request();

            req.setMethod(Cms_page_Request.getPagesForSearch);
            req.setUser(user);
            req.searchStr = searchStr;
            req.type = type;
            req.lang_id = lang_id;

            return req;
        }

        public Cms_page getItemTable()
        {
            return cms_page;
        }

        /// <summary>
        /// The casts in these setters throw InvalidCastException when given a bean, form or key of
        /// another type.
        /// </summary>
        public override void setItemTable(SKBeanInterface item)
        {
            cms_page = (Cms_page)item;
        }

        public List<Cms_page> getItemList()
        {
            return cms_page_list;
        }

        public void setItemList(List<Cms_page> itemList)
        {
            cms_page_list = itemList;
        }

        public Cms_page_pkey getPkey()
        {
            return cms_page_pkey;
        }



        public Cms_page_form getForm()
        {
            return cms_page_form;
        }

        public override void setForm(SKFormInterface item)
        {
            cms_page_form = (Cms_page_form)item;
        }



        public override void setPkey(SKPkeyInterface o)
        {
            cms_page_pkey = (Cms_page_pkey)o;
        }

        /// <summary>
        /// Returns a new Cms_page_Response, the same type the action's handlers return.
        /// </summary>
        public override SKResponseInterface getResponseInterface()
        {
            return new Cms_page_Response();
        }

    }

}
