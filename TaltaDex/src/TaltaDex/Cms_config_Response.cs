/*
 * Carries the result of a Cms_config command back to the caller: a single Cms_config record, a
 * list of records and a form, each starting as an empty instance so that reads made before any set
 * return non-null objects.
 */
using System.Collections.Generic;

namespace TaltaDex {
    /// <summary>
    /// Class for Response [Cms_config_Response] table methods.
    /// </summary>
    public class Cms_config_Response : SKResponseBase, SKResponseInterface {
        private Cms_config cms_config = new Cms_config();
        private List<Cms_config> cms_config_list = new List<Cms_config>();
        private Cms_config_form cms_config_form = new Cms_config_form();

        public Cms_config_Response() {
        }

        public Cms_config_form getForm() {
            return cms_config_form;
        }
        /// <summary>
        /// Unlike the request class, these setters take the concrete types, so no cast happens
        /// here.
        /// </summary>
        public void setForm(Cms_config_form item) {
            cms_config_form = item;
        }
        public List<Cms_config> getItemList() {
            return cms_config_list;
        }
        public void setItemList(List<Cms_config> items) {
            cms_config_list = items;
        }
        public Cms_config getItemTable() {
            return cms_config;
        }
        public void setItemTable(Cms_config table) {
            cms_config = table;
        }

    } // end of Cms_config_Response
}
