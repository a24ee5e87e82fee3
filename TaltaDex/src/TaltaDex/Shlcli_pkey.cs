namespace TaltaDex
{
    /// <summary>
    /// Classe per la gestione della <code>Primary key</code>
    /// della tabella <code>shlcli</code>
    /// </summary>
    public class Shlcli_pkey : SKPKeyBase, SKPkeyInterface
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
        /// The parameterless form leaves cliente and both coordinates at 0.
        /// </summary>
        public Shlcli_pkey()
        {
        }

        
        /// <summary>
        /// costruttore della classe <code>Shlcli_pkey</code>
        /// con campi obbligatori
        /// @param cliente INTEGER
        /// @param geocor_x DOUBLE
        /// @param geocor_y DOUBLE
        /// </summary>
        public Shlcli_pkey(int cliente, double geocor_x, double geocor_y)
        {
            // The key is three columns: cliente plus two doubles. Matching a row needs the
            // coordinates bit-for-bit equal to the stored values, so a rounded or reparsed
            // coordinate may find nothing.
            this.cliente = cliente;
            this.geocor_x = geocor_x;
            this.geocor_y = geocor_y;
        }


    }
}
