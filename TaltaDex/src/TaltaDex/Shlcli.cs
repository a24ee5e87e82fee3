using System;
using System.Data.Common;

namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione del <code>Bean</code>
    /// della tabella <code>shlcli</code>
    /// </summary>
    public class Shlcli : SKBeanBase, SKBeanInterface
    {

        
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// cliente INTEGER -> []
    /// </summary>
    public int cliente {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// rag_soc VARCHAR -> []
    /// </summary>
    public String rag_soc {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// geocor_x DOUBLE -> []
    /// </summary>
    public double geocor_x {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// geocor_y DOUBLE -> []
    /// </summary>
    public double geocor_y {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// indirizzo VARCHAR -> []
    /// </summary>
    public String indirizzo {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// localita VARCHAR -> []
    /// </summary>
    public String localita {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// provincia VARCHAR -> []
    /// </summary>
    public String provincia {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// cap VARCHAR -> []
    /// </summary>
    public String cap {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// nazione VARCHAR -> []
    /// </summary>
    public String nazione {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// agente VARCHAR -> []
    /// </summary>
    public String agente {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// verificato INTEGER -> []
    /// </summary>
    public int verificato {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// ddtfat VARCHAR -> []
    /// </summary>
    public String ddtfat {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// zona VARCHAR -> []
    /// </summary>
    public String zona {
        get;
        set;
    }
    
    
    /// <summary>
    /// @Getter
    /// @Setter 
    /// ultimo_agg DATE -> []
    /// </summary>
    public DateTime? ultimo_agg {
        get;
        set;
    }
    

        /// <summary>
        /// The table name is fixed here, so every instance reports shlcli until something else
        /// assigns tableName.
        /// </summary>
        public Shlcli()
        {
            tableName = "shlcli";
        }


        /// <summary>
        /// caricare automaticamente tutti i campi dal PreparedStatement
        /// @param rs result-set di tipo <code>DbDataReader</code>
        /// </summary>
        public override void setFields(DbDataReader rs)
        {
            // A null reader leaves every property as it was and throws nothing.
            if (rs != null) {
                 
            
            

                
                
                // Numeric columns go through typed helpers that receive the current value as their
                // fallback. A bean reused for another row can therefore keep earlier values.
                this.cliente = SKUtils.getDBInteger(rs, "cliente", cliente);
                this.rag_soc = (String)SKUtils.notNullObject(rs["rag_soc"], rag_soc);
                // geocor_x and geocor_y are also part of Shlcli_pkey, so the values read here are
                // the ones a key built from this bean must repeat exactly.
                this.geocor_x = SKUtils.getDBDouble(rs, "geocor_x", geocor_x);
                this.geocor_y = SKUtils.getDBDouble(rs, "geocor_y", geocor_y);
                this.indirizzo = (String)SKUtils.notNullObject(rs["indirizzo"], indirizzo);
                this.localita = (String)SKUtils.notNullObject(rs["localita"], localita);
                this.provincia = (String)SKUtils.notNullObject(rs["provincia"], provincia);
                this.cap = (String)SKUtils.notNullObject(rs["cap"], cap);
                this.nazione = (String)SKUtils.notNullObject(rs["nazione"], nazione);
                this.agente = (String)SKUtils.notNullObject(rs["agente"], agente);
                this.verificato = SKUtils.getDBInteger(rs, "verificato", verificato);
                this.ddtfat = (String)SKUtils.notNullObject(rs["ddtfat"], ddtfat);
                this.zona = (String)SKUtils.notNullObject(rs["zona"], zona);
                // The cast to DateTime? succeeds only for a boxed DateTime or null; any other
                // object the helper returns throws InvalidCastException.
                this.ultimo_agg = (DateTime?)SKUtils.notNullObject(rs["ultimo_agg"], ultimo_agg);
                
               
            }
        }
    
    }
}
