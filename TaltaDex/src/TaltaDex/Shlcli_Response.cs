/*
 * Holds the item, list or form a Shlcli_Action returns, starting each field empty and replacing it
 * by reference.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Shlcli_Response : SKResponseBase, SKResponseInterface
	{
		private Shlcli shlcli = new Shlcli();
		private List<Shlcli> shlcli_list = new List<Shlcli>();

		private Shlcli_form shlcli_form = new Shlcli_form();

		public Shlcli_Response() { }

		public Shlcli_form getForm() { return shlcli_form; }
		public void setForm(Shlcli_form item) { shlcli_form = item; }
		public List<Shlcli> getItemList() { return shlcli_list; }
		public void setItemList(List<Shlcli> items) { shlcli_list = items; }
		public Shlcli getItemTable() { return shlcli; }
		public void setItemTable(Shlcli table) { shlcli = table; }
	}
}
