namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Dati del client indipendentemente che sia una macchina fisica o virtuale
    /// </summary>
    public class ClientDTO : MachineDTO
    {
        /// <summary>
        /// Adds nothing to MachineDTO. The separate type only keeps clients apart from application
        /// servers in IstanceDTO.
        /// </summary>
        public ClientDTO()
        {
            
        }
    }
}
