/*
 * Form wrapper around one cms_page_template_translation bean, exposed both through the base
 * interface and as its concrete type.
 */
namespace TaltaDex
{
	public class Cms_page_template_translation_form : SKFormBase,SKFormInterface
	{
		protected Cms_page_template_translation cms_page_template_translation = new Cms_page_template_translation();

		/// <summary>
		/// The argument must be a Cms_page_template_translation, or the cast throws; its values are
		/// copied into the bean this form holds.
		/// </summary>
		public override void copyValue( SKFormInterface copy )
		{
			Cms_page_template_translation copy_item = (Cms_page_template_translation) copy;
			this.cms_page_template_translation.copyValue( copy_item );
		}


		public override SKBeanInterface getItem() { return this.cms_page_template_translation; }

		public override void setItem( SKBeanInterface item )
		{
			// Replaces the held bean by reference.
			this.cms_page_template_translation = (Cms_page_template_translation) item;
		}

		public Cms_page_template_translation getCms_page_template_translation() { return this.cms_page_template_translation; }

	}
}
