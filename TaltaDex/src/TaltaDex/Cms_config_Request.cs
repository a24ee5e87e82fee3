/*
 * Holds the request-side data for the Cms_config command: one Cms_config record, a list of
 * records, a primary key object and a form object. Each starts as an empty instance, so a getter
 * returns null only after a setter has stored null. The constructor fills the base class's
 * command, class name and class path, and getResponseInterface supplies the matching
 * Cms_config_Response.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Security.Cryptography;

namespace TaltaDex {
    /// <summary>
    /// Class for Request [Cms_config_Request] table methods.
    /// </summary>
    public class Cms_config_Request : SKRequestBase, SKRequestInterface {
        private static string Command = "Cms_config";
        private static string dftClass_path = "TaltaDex";
        private static string dftClass_name = "Cms_config_Action";
        private Cms_config cms_config = new Cms_config();
        private List<Cms_config> cms_config_list = new List<Cms_config>();
        private Cms_config_pkey cms_config_pkey = new Cms_config_pkey();
        private Cms_config_form cms_config_form = new Cms_config_form();

        public Cms_config_Request() {
            command = Command;
            setClass_name(dftClass_name);
            setClass_path(dftClass_path);
        }

        public Cms_config getItemTable() {
            return cms_config;
        }
        /// <summary>
        /// The overridden setters take the base interface types and cast them, so passing an object
        /// of any other concrete type throws InvalidCastException.
        /// </summary>
        public override void setItemTable(SKBeanInterface item) {
            cms_config = (Cms_config)item;
        }
        public List<Cms_config> getItemList() {
            return cms_config_list;
        }
        public void setItemList(List<Cms_config> itemList) {
            cms_config_list = itemList;
        }
        public Cms_config_pkey getPkey() {
            return cms_config_pkey;
        }
        public Cms_config_form getForm() {
            return cms_config_form;
        }
        public override void setForm(SKFormInterface item) {
            cms_config_form = (Cms_config_form)item;
        }
        public override void setPkey(SKPkeyInterface o) {
            cms_config_pkey = (Cms_config_pkey)o;
        }
        /// <summary>
        /// A new, empty response is created on each call.
        /// </summary>
        public override SKResponseInterface getResponseInterface() {
            return new Cms_config_Response();
        }

    } // end of Cms_config_Request
}
