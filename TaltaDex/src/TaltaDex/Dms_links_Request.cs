/*
 * Carries one Dms_links request: a single item, a list of items, a primary key and a form, plus
 * the command name and the action class path and name used to route it. A matching
 * Dms_links_Response is supplied for the reply.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
    public class Dms_links_Request : SKRequestBase, SKRequestInterface
    {
        /// <summary>
        /// Each field starts as an empty instance, so the getters return a usable object until a
        /// setter replaces it.
        /// </summary>
        private Dms_links dms_links = new Dms_links();
        private List<Dms_links> dms_links_list = new List<Dms_links>();
        private Dms_links_pkey dms_links_pkey = new Dms_links_pkey();
        private Dms_links_form dms_links_form = new Dms_links_form();
        private static String Command = "Dms_links";
        private static String dftClass_path = "TaltaDex";
        private static String dftClass_name = "Dms_links_Action";

        /// <summary>
        /// Routes the request to the Dms_links_Action class in TaltaDex under the command name
        /// "Dms_links".
        /// </summary>
        public Dms_links_Request () : base()
        {
            command = Command;
            setClass_name(dftClass_name);
            setClass_path(dftClass_path);
        }
        public Dms_links getItemTable()
        {
            return dms_links;
        }
        /// <summary>
        /// Casts the interface argument, so passing any bean other than Dms_links throws
        /// InvalidCastException; the same holds for setForm and setPkey.
        /// </summary>
        public override void setItemTable(SKBeanInterface item)
        {
            this.dms_links = (Dms_links)item;
        }
        public List<Dms_links> getItemList()
        {
            return dms_links_list;
        }
        public void setItemList(List<Dms_links> itemList)
        {
            this.dms_links_list = itemList;
        }
        public Dms_links_pkey getPkey()
        {
            return dms_links_pkey;
        }
        public Dms_links_form getForm()
        {
            return dms_links_form;
        }
        public override void setForm(SKFormInterface item)
        {
            this.dms_links_form = (Dms_links_form)item;
        }
        public override void setPkey(SKPkeyInterface o)
        {
            dms_links_pkey = (Dms_links_pkey) o;
        }
        /// <summary>
        /// Gives callers a response object of the type that matches this request.
        /// </summary>
        public override SKResponseInterface getResponseInterface()
        {
            return new Dms_links_Response();
        }
    }
}
