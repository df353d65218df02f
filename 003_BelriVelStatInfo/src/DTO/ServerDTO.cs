namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Espone informazioni del server su cui è installato SQL Server e quindi il database di StatInfo.
    /// </summary>
    public class ServerDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ServerDTO()
        {
            // Unlike MachineDTO, this class uses SQL-specific software and hardware types and has
            // its own name property, ServerMachineName.
            Software = new ServerSQLSWDTO();
            Hardware = new ServerHWDTO();
            //Messo per evitare valori null nello XML di invio
            ServerMachineName = "?";
        }
        private string _serverMachineName;
        /// <summary>
        /// Nome della macchina del server sia virtuale che fisica
        /// </summary>
        public string ServerMachineName
        {
            get
            {
                return _serverMachineName;
            }

            set
            {
                // Null or empty becomes "?", so the server name is never null in the XML.
                if (string.IsNullOrEmpty(value))
                {
                    _serverMachineName = "?";
                }
                else
                {
                    _serverMachineName = value;
                }
            }
        }
        /// <summary>
        /// Informazioni sul software di SQL e su quello dell'OS del Server su cui è installato SQL Server
        /// </summary>
        public ServerSQLSWDTO Software { get; set; }
        /// <summary>
        /// Informazioni hardware del server su cui è installato SQL Server.
        /// </summary>
        public ServerHWDTO Hardware { get; set; }
    }
}
