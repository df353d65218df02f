using System.Collections.Generic;

namespace BelriVel.StatInfo.DTO {
    /// <summary>
    /// Classe che espone informazioni generali di stato che viene rilevato al database aziendale.
    /// </summary>
    public class CompanyInfoDTO
    {
        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        public CompanyInfoDTO()
        {
            // The nested counter objects are created here so a partial collection still produces a
            // complete tree. ECompanyCounters is not created and stays null until it is assigned.
            GenericCounters = new CompanyGenericCountersDTO();
            TransactionCounters = new CompanyTransactionCountersDTO();
            FlagsCounters = new CompanyFlagsDTO();
            ConfigurationCounter = new CompanyConfigurationDTO();
            Activities = new List<ActivityDTO>();
            // Tax identifiers and the description start as empty strings, not "?". CompanyName and
            // EnabledModules are not set and start as null.
            VatCode = string.Empty;
            TaxCode = string.Empty;
            Description = string.Empty;
        }
        /// <summary>
        /// Informazioni inerenti all'estensione e al tipo del database.
        /// </summary>
        public ECompanyCountersDTO ECompanyCounters { get; set; }
        /// <summary>
        /// Nome dell'azienda a cui fa riferimento il database.
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Partita iva dell'azienda
        /// </summary>
        public string VatCode { get; set; }
        /// <summary>
        /// Codice fiscale dell'azienda
        /// </summary>
        public string TaxCode { get; set; }
        /// <summary>
        /// Descrizione dell'azienda
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Has no default, so it is null unless the collector assigns it.
        /// </summary>
        public string EnabledModules { get; set; }
        /// <summary>
        /// Contatori di personalizzazione
        /// </summary>
        public CompanyConfigurationDTO ConfigurationCounter { get; set; }
        /// <summary>
        /// Contatori generici
        /// </summary>
        public CompanyGenericCountersDTO GenericCounters { get; set; }
        /// <summary>
        /// Contatori delle transazioni utilizzate
        /// </summary>
        public CompanyTransactionCountersDTO TransactionCounters { get; set; }
        /// <summary>
        /// Contatori relativi ai flag attivi
        /// </summary>
        public CompanyFlagsDTO FlagsCounters { get; set; }
        /// <summary>
        /// Esercizi dell'azienda
        /// </summary>
        public List<ActivityDTO> Activities { get; set; }
    }
}
