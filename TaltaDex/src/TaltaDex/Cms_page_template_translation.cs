using System;
using System.Data.Common;

namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione del <code>Bean</code>
    /// della tabella <code>cms_page_template_translation</code>
    /// </summary>
    public class Cms_page_template_translation : SKBeanBase, SKBeanInterface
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
    /// @Getter
    /// @Setter 
    /// cms_page_template_id INTEGER -> [index_fk_cms_page_template_cms_page_template_translations]
    /// </summary>
    public int cms_page_template_id {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// lang_id VARCHAR -> [index_fk_cms_page_template_lang_cms_page_template_translations]
    /// </summary>
    public String lang_id {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// title VARCHAR -> []
    /// </summary>
    public String title {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// html_template VARCHAR -> []
    /// </summary>
    public String html_template {
        get;
        set;
    }
    

        /// <summary>
        /// The table name is fixed here, so every instance reports cms_page_template_translation
        /// until something else assigns tableName.
        /// </summary>
        public Cms_page_template_translation()
        {
            tableName = "cms_page_template_translation";
        }


        /// <summary>
        /// caricare automaticamente tutti i campi dal PreparedStatement
        /// @param rs result-set di tipo <code>DbDataReader</code>
        /// </summary>
        public override void setFields(DbDataReader rs)
        {
            // A null reader leaves every property as it was and throws nothing.
            if (rs != null) {
                 
            
            

                
                
                // Each read passes the property's current value as its fallback argument, so a
                // bean reused for a second row can carry over earlier values.
                this.id = SKUtils.getDBInteger(rs, "id", id);
                this.cms_page_template_id = SKUtils.getDBInteger(rs, "cms_page_template_id", cms_page_template_id);
                // The cast accepts only a string or null from the helper; any other column type
                // throws InvalidCastException.
                this.lang_id = (String)SKUtils.notNullObject(rs["lang_id"], lang_id);
                this.title = (String)SKUtils.notNullObject(rs["title"], title);
                this.html_template = (String)SKUtils.notNullObject(rs["html_template"], html_template);
                
               
            }
        }
    
    }
}
