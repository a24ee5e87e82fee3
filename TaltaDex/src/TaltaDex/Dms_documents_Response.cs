/*
 * Holds the result of a Dms_documents request, which can be a single item, a list of items or a
 * form. Every field starts as an empty instance, and the setters replace the stored reference as
 * given.
 */
using System.Collections.Generic;

namespace TaltaDex
{
    public class Dms_documents_Response : SKResponseBase, SKResponseInterface
    {
        private Dms_documents dms_documents = new Dms_documents();
        private List<Dms_documents> dms_documents_list = new List<Dms_documents>();
        private Dms_documents_form dms_documents_form = new Dms_documents_form();

        public Dms_documents_Response() : base()
        {
        }
        public Dms_documents_form getForm()
        {
            return dms_documents_form;
        }
        public void setForm(Dms_documents_form item)
        {
            this.dms_documents_form = item;
        }
        public List<Dms_documents> getItemList()
        {
            return this.dms_documents_list;
        }
        public void setItemList(List<Dms_documents> items)
        {
            this.dms_documents_list = items;
        }
        public Dms_documents getItemTable()
        {
            return this.dms_documents;
        }
        public void setItemTable(Dms_documents table)
        {
            this.dms_documents = table;
        }
    }
}
