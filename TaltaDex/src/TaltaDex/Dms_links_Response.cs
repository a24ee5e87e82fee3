/*
 * Holds what Dms_links_Action returns, which can be a single item, a list of items or a form.
 * Every field starts as an empty instance, and the setters replace the stored reference as given.
 */
using System.Collections.Generic;

namespace TaltaDex
{
    public class Dms_links_Response : SKResponseBase, SKResponseInterface
    {
        private Dms_links dms_links = new Dms_links();
        private List<Dms_links> dms_links_list = new List<Dms_links>();
        private Dms_links_form dms_links_form = new Dms_links_form();

        public Dms_links_Response() : base()
        {
        }
        public Dms_links_form getForm()
        {
            return dms_links_form;
        }
        public void setForm(Dms_links_form item)
        {
            this.dms_links_form = item;
        }
        public List<Dms_links> getItemList()
        {
            return this.dms_links_list;
        }
        public void setItemList(List<Dms_links> items)
        {
            this.dms_links_list = items;
        }
        public Dms_links getItemTable()
        {
            return this.dms_links;
        }
        /// <summary>
        /// Dms_links_Action sets this from a key lookup, or from the inserted item once its id has
        /// been assigned.
        /// </summary>
        public void setItemTable(Dms_links table)
        {
            this.dms_links = table;
        }
    }
}
