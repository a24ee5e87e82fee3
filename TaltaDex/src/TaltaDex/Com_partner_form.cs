using System.Data.Common;

namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione del <code>Form</code>
    /// della tabella <code>com_partner</code>
    /// </summary>
    public class Com_partner_form : SKFormBase, SKFormInterface
    {

        /// <summary>
        /// The bean is created up front, so getItem and getCom_partner return a non-null object
        /// until setItem replaces it.
        /// </summary>
        protected Com_partner com_partner = new Com_partner();

        public Com_partner_form()
        {
        }
        

        public override void copyValue(SKFormInterface copy)
    {
        // The argument must be a Com_partner despite its declared type; anything else throws
        // InvalidCastException. Values are copied into the existing bean, so the form keeps its
        // own instance.
        Com_partner com_partner = (Com_partner)copy;
        this.com_partner.copyValue(com_partner);
    }

    
        public override SKBeanInterface getItem()
    {
        return this.com_partner;
    }


    public override void setItem(SKBeanInterface item)
    {
        // Unlike copyValue, this keeps the caller's reference, so later changes to that object
        // show through the form.
        this.com_partner = (Com_partner)item;
    }

    
        
         
    /// <summary>
    /// @return record di tipo <code>Com_partner</code>
    /// </summary> 
    public Com_partner getCom_partner() {
        return this.com_partner;
    }
    

    }
}
