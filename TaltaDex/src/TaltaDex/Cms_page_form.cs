/*
 * Wraps one Cms_page for form handling, starting with an empty page.
 */
namespace TaltaDex
{
    public class Cms_page_form : SKFormBase
    {
        protected Cms_page cms_page = new Cms_page();


        public Cms_page_form() : base()
        {

        }
        /// <summary>
        /// Copies values into the page already held and keeps that instance, whereas setItem swaps
        /// in a new one. Both casts throw on other types.
        /// </summary>
        public override void copyValue(SKFormInterface copy)
        {
            Cms_page copy_data = (Cms_page)copy;
            cms_page.copyValue(copy_data);
        }

        public override SKBeanInterface getItem()
        {
            return cms_page;
        }

        public override void setItem(SKBeanInterface item)
        {
            cms_page = (Cms_page)item;
        }

        public Cms_page getCms_page()
        {
            return cms_page;
        }

    }
    
}
