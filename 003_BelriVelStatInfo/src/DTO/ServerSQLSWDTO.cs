namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Si tengono le informazioni che riguardano il software con specifico sugli SQL.
    /// </summary>
    public class ServerSQLSWDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ServerSQLSWDTO()
        {
            // Every text field starts as "?" through its setter, so unknown SQL details are never
            // sent as null.
            OSVersion = "?";
            SQLVersionNumber = "?";
            SQLCollation = "?";
            SQLEdition = "?";
        }
        private string _osVersion;
        /// <summary>
        /// Versione del sistema operativo (e.g. Microsoft Windows NT 10.0.17763.0)
        /// </summary>
        public string OSVersion
        {
            get
            {
                return _osVersion;
            }

            set
            {
                // Null or empty becomes "?".
                if (string.IsNullOrEmpty(value))
                {
                    _osVersion = "?";
                }
                else
                {
                    _osVersion = value;
                }
            }
        }
        private string _sqlVersionNumber;
        /// <summary>
        /// Identificativo dell'attuale versione di SQL Server Server (e.g. 13.0.4466.4 Compilazione 1400) 
        /// </summary>
        public string SQLVersionNumber
        {
            get
            {
                return _sqlVersionNumber;
            }
            set
            {
                // Null or empty becomes "?". The version string is stored exactly as read,
                // including any build suffix.
                if (string.IsNullOrEmpty(value))
                {
                    _sqlVersionNumber = "?";
                }
                else
                {
                    _sqlVersionNumber = value;
                }
            }
        }
        private string _sqlCollation;

        /// <summary>
        /// Collazione del database (e.g. Latin1_General_CI_AS)
        /// </summary>
        public string SQLCollation
        {
            get
            {
                return _sqlCollation;
            }

            set
            {
                // Null or empty becomes "?". The collation name is not checked against any list.
                if (string.IsNullOrEmpty(value))
                {
                    _sqlCollation = "?";
                }
                else
                {
                    _sqlCollation = value;
                }

            }
        }
        private string _sqlEdition;

        /// <summary>
        /// Descrizione dell'edizione di SQL Server (e.g. Standard Edition (64-bit), (Microsoft SQL Server; versione 13.0))
        /// </summary>
        public string SQLEdition
        {
            get
            {
                return _sqlEdition;
            }

            set
            {
                // Null or empty becomes "?". Edition text can contain commas and parentheses and
                // is kept as is.
                if (string.IsNullOrEmpty(value))
                {
                    _sqlEdition = "?";
                }
                else
                {
                    _sqlEdition = value;
                }
            }
        }
    }
}
