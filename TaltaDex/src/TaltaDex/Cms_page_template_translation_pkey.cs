namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione della <code>Primary key</code>
    /// della tabella <code>cms_page_template_translation</code>
    /// </summary>
    public class Cms_page_template_translation_pkey : SKPKeyBase, SKPkeyInterface
    {

        
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// @Optional
    /// id INTEGER iauto-> []
    /// </summary>
    public int id {
        get;
        set;
    }


        /// <summary>
        /// The parameterless form leaves id at 0 until it is set.
        /// </summary>
        public Cms_page_template_translation_pkey()
        {
        }

        
        /// <summary>
        /// costruttore della classe <code>Cms_page_template_translation_pkey</code>
        /// con campi obbligatori
        /// @param id INTEGER
        /// </summary>
        public Cms_page_template_translation_pkey(int id)
        {
            // id is the only key column, so this single value identifies one translation row.
            this.id = id;
        }


    }
}
