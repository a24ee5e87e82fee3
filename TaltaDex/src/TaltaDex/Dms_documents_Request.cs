/*
 * Carries one Dms_documents request: a single item, a list of items, a primary key and a form,
 * plus the command name and the action class path and name used to route it. A matching
 * Dms_documents_Response is supplied for the reply.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
    public class Dms_documents_Request : SKRequestBase, SKRequestInterface
    {
        /// <summary>
        /// Each field starts as an empty instance, so the getters return a usable object until a
        /// setter replaces it.
        /// </summary>
        private Dms_documents dms_documents = new Dms_documents();
        private List<Dms_documents> dms_documents_list = new List<Dms_documents>();
        private Dms_documents_pkey dms_documents_pkey = new Dms_documents_pkey();
        private Dms_documents_form dms_documents_form = new Dms_documents_form();
        private static String Command = "Dms_documents";
        private static String dftClass_path = "TaltaDex";
        private static String dftClass_name = "Dms_documents_Action";

        /// <summary>
        /// Routes the request to the Dms_documents_Action class in TaltaDex under the command name
        /// "Dms_documents".
        /// </summary>
        public Dms_documents_Request () : base()
        {
            command = Command;
            setClass_name(dftClass_name);
            setClass_path(dftClass_path);
        }
        public Dms_documents getItemTable()
        {
            return dms_documents;
        }
        /// <summary>
        /// Casts the interface argument, so passing any bean other than Dms_documents throws
        /// InvalidCastException; the same holds for setForm and setPkey.
        /// </summary>
        public override void setItemTable(SKBeanInterface item)
        {
            this.dms_documents = (Dms_documents)item;
        }
        public List<Dms_documents> getItemList()
        {
            return dms_documents_list;
        }
        public void setItemList(List<Dms_documents> itemList)
        {
            this.dms_documents_list = itemList;
        }
        public Dms_documents_pkey getPkey()
        {
            return dms_documents_pkey;
        }
        public Dms_documents_form getForm()
        {
            return dms_documents_form;
        }
        public override void setForm(SKFormInterface item)
        {
            this.dms_documents_form = (Dms_documents_form)item;
        }
        public override void setPkey(SKPkeyInterface o)
        {
            dms_documents_pkey = (Dms_documents_pkey) o;
        }
        /// <summary>
        /// Gives callers a response object of the type that matches this request.
        /// </summary>
        public override SKResponseInterface getResponseInterface()
        {
            return new Dms_documents_Response();
        }
    }
}
