namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Descrizione della informazioni dell'hardware del server su cui è installato il RDBMS  (SqlServer)
    /// </summary>
    public class ServerHWDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ServerHWDTO()
        {
            // Only the logical processor count and RAM are tracked for the SQL server. Both start
            // as "?".
            LogicProcessor = "?";
            RAM = "?";
        }

        private string _logicProcessor;

        /// <summary>
        /// Numero di processori logici (e.g. 8)
        /// </summary>
        public string LogicProcessor
        {
            get
            {
                return _logicProcessor;
            }

            set
            {
                // Null or empty becomes "?".
                if (string.IsNullOrEmpty(value))
                {
                    _logicProcessor = "?";
                }
                else
                {
                    _logicProcessor = value;
                }
            }
        }
        private string _ram;
        /// <summary>
        /// Informazioni sulla quantità della RAM (in MB) del server su cui è installato SQL
        /// </summary>
        public string RAM
        {
            get
            {
                return _ram;
            }
            set

            {
                // Null or empty becomes "?". The value is free text, and the MB unit is not
                // enforced here.
                if (string.IsNullOrEmpty(value))
                {
                    _ram = "?";
                }
                else
                {
                    _ram = value;
                }
            }
        }
    }
}
