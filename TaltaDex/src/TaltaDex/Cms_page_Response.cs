/*
 * Holds the result of a Cms_page action. The handlers fill the single item, the list or the form,
 * while delete and update report through setSqlResult. Each slot starts as an empty object, so an
 * unset slot reads back empty rather than null.
 */
using System;using System.Collections.Generic; 

namespace TaltaDex
{

    public class Cms_page_Response : SKResponseBase, SKResponseInterface
    {
        private Cms_page cms_page = new Cms_page();
        private List<Cms_page> cms_page_list = new List<Cms_page>();
        private Cms_page_form cms_page_form = new Cms_page_form();

        public Cms_page_Response()
        {
        }

        public Cms_page_form getForm()
        {
            return cms_page_form;
        }

        public void setForm(Cms_page_form item)
        {
            this.cms_page_form = item;
        }

        public List<Cms_page> getItemList()
        {
            return cms_page_list;
        }

        public void setItemList(List<Cms_page> items)
        {
            cms_page_list = items;
        }

        public Cms_page getItemTable()
        {
            return cms_page;
        }

        public void setItemTable(Cms_page table)
        {
            cms_page = table;
        }
    }

}
