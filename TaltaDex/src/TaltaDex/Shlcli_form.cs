/*
 * Form wrapper around one shlcli bean; copyValue expects a Shlcli as its argument, not another
 * form.
 */
namespace TaltaDex
{
	public class Shlcli_form : SKFormBase,SKFormInterface
	{
		protected Shlcli shlcli = new Shlcli();

		public override void copyValue( SKFormInterface copy )
		{
			Shlcli copy_item = (Shlcli) copy;
			this.shlcli.copyValue( copy_item );
		}


		public override SKBeanInterface getItem() { return this.shlcli; }

		public override void setItem( SKBeanInterface item )
		{
			this.shlcli = (Shlcli) item;
		}

		public Shlcli getShlcli() { return this.shlcli; }

	}
}
