/*
 * Carries the input for one Sk_colors operation: a bean, a list, a key and a form, plus the
 * command and the action class name and path set on the base at construction. Sk_colors_Action's
 * handlers read these through the getters.
 */
using System.Data.Common;
using System.Collections.Generic;


namespace TaltaDex
{
	public class Sk_colors_Request : SKRequestBase, SKRequestInterface {
		private static string Command = "Sk_colors";
		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Sk_colors_Action";

		/// <summary>
		/// Each holder starts as an empty instance, so the getters return an object even when
		/// nothing was set.
		/// </summary>
		private Sk_colors sk_colors = new Sk_colors();
		private List<Sk_colors> sk_colors_list = new List<Sk_colors>();
		private Sk_colors_pkey sk_colors_pkey = new Sk_colors_pkey();
		private Sk_colors_form sk_colors_form = new Sk_colors_form();

		public Sk_colors_Request() {command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}
		public Sk_colors getItemTable() {
			return sk_colors;
		}
		/// <summary>
		/// The base-typed setters cast their argument; a value of another type throws
		/// InvalidCastException.
		/// </summary>
		public override void setItemTable(SKBeanInterface item) {
			sk_colors = (Sk_colors)item;
		}
		public List<Sk_colors> getItemList() {
			return sk_colors_list;
		}
		public void setItemList(List<Sk_colors> itemList) {
			sk_colors_list = itemList;
		}
		public Sk_colors_pkey getPkey() {
			return sk_colors_pkey;
		}
		public Sk_colors_form getForm(){
			return sk_colors_form;
		}
		public override void setForm(SKFormInterface item) {
			sk_colors_form = (Sk_colors_form)item;
		}
		public override void setPkey(SKPkeyInterface o) {
			sk_colors_pkey = (Sk_colors_pkey)o;	
		}
		public override SKResponseInterface getResponseInterface() {
			return new Sk_colors_Response();
		}
	} // class
}// namespace
