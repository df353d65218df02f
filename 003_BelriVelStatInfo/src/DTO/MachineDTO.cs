namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Shared base for client and application-server machines. The protected constructor means only
    /// subclasses can create one.
    /// </summary>
    public class MachineDTO
    {
        /// <summary>
        /// Costruttore della MachineDTO
        /// </summary>
        protected MachineDTO()
        {
            // Both parts are created up front so callers can fill nested values without null
            // checks.
            this.Software = new SWDTO();
            this.Hardware = new HWDTO();
            //Messo per evitare valori null nello XML di invio
            MachineName = "?";
        }
        private string _machineName;
        /// <summary>
        /// Nome del client oppure del server indipendentemente che si tratti di una macchina fisica oppure di una VM.
        /// </summary>
        public string MachineName
        {
            get
            {
                return _machineName;
            }

            set
            {
                // Null or empty input is stored as "?", so the outgoing XML never carries an empty
                // or missing machine name.
                if (string.IsNullOrEmpty(value))
                {
                    _machineName = "?";
                }
                else
                {
                    _machineName = value;
                }
            }
        }
        /// <summary>
        /// Informazioni del Software nel client oppure nel server.
        /// </summary>
        public SWDTO Software { get; set; }
        /// <summary>
        /// Informazioni del Hardware nel client oppure nel server.
        /// </summary>
        public HWDTO Hardware { get; set; }
    }
}
