namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe che rappresenta il contatore a livello di istanza.
    /// </summary>
    public class EIstanceDTO
    {
        /// <summary>
        /// Costruttore della <see cref="EIstanceDTO"/>
        /// </summary>
        public EIstanceDTO()
        {
            // Instance-level counters start at GenericCounter.ErrorValue, like the company
            // counters.
            ConfiguredFreeFields = GenericCounter.ErrorValue;
            AccountSituationCEE = GenericCounter.ErrorValue;
            VATFileComunication = GenericCounter.ErrorValue;
            VATSettlement = GenericCounter.ErrorValue;
        }
        /// <summary>
        /// Numero di campi libera definiti nell'istanza
        /// </summary>
        public int ConfiguredFreeFields { get; set; }
        /// <summary>
        /// These three are initialised to the error value but have no summary of their own.
        /// </summary>
        public int AccountSituationCEE { get; set; }
        public int VATFileComunication { get; set; }
        public int VATSettlement { get; set; }
    }
}
