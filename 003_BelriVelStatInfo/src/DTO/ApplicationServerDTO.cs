namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Il server di applicazione potrebbe essere macchina fisica oppure chiaramente Virtuale
    /// </summary>
    public class ApplicationServerDTO : MachineDTO
    {
        /// <summary>
        /// Costruttore del applicationserverDTO
        /// </summary>
        public ApplicationServerDTO()
        {
        }


    }
}
