/*
 * Request object for shlcli operations, carrying one item, a list, a composite primary key and a
 * form. It is bound to Shlcli_Action through the command name and the class name and path. Fields
 * start as empty instances, and the overriding setters cast to the concrete types.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Shlcli_Request : SKRequestBase, SKRequestInterface
	{

		private static string Command = "Shlcli";

		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Shlcli_Action";

		private Shlcli shlcli = new Shlcli();
		private List<Shlcli> shlcli_list = new List<Shlcli>();

		//
		//	pkey
		//
		private Shlcli_pkey shlcli_pkey = new Shlcli_pkey();

		//
		//	form
		//
		Shlcli_form shlcli_form = new Shlcli_form();

		/// <summary>
		/// The routing fields are set at construction, so every new request targets
		/// TaltaDex.Shlcli_Action.
		/// </summary>
		public Shlcli_Request() 
		{
			this.command = Command;
			this.setClass_name( dftClass_name);
			this.setClass_path( dftClass_path);
		}

		public Shlcli getItemTable() { return this.shlcli; }
		public override void setItemTable(SKBeanInterface item) { this.shlcli = (Shlcli) item; }
		public List<Shlcli> getItemList() { return this.shlcli_list; }
		public void setItemList(List<Shlcli> itemList) { this.shlcli_list = itemList; }
		public Shlcli_pkey getPkey() { return shlcli_pkey; }
		public Shlcli_form getForm() { return shlcli_form; }
		/// <summary>
		/// A form of any other type throws InvalidCastException.
		/// </summary>
		public override void setForm(SKFormInterface item) { this.shlcli_form = (Shlcli_form) item; }
		public override void setPkey(SKPkeyInterface o) { this.shlcli_pkey = (Shlcli_pkey) o; }
		public override SKResponseInterface getResponseInterface() { return new Shlcli_Response(); }
	}
}
