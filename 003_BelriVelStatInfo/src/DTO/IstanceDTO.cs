namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe al alto livello che tiene le informazioni relative ad una specifica IISInstance
    /// </summary>
    public class IstanceDTO
    {
        /// <summary>
        /// Costruttore della <see cref="IstanceDTO"/>
        /// </summary>
        public IstanceDTO()
        {
            // Counters start at the error value, and Tenant gets a fixed default name.
            // CountersOffset is not set and starts at 0. EIstanceInfo starts as null.
            NumeroLicenziatari = GenericCounter.ErrorValue;
            NumeroUtenti = GenericCounter.ErrorValue;
            Personalizzazioni = GenericCounter.ErrorValue;
            Tenant = "DEFAULT_STAT";
            // The lists and nested objects are created empty so collectors can add to them
            // directly and serialization never meets a null.
            Clients = new System.Collections.Generic.List<ClientDTO>();
            Server = new ServerDTO();
            ApplicationServers = new System.Collections.Generic.List<ApplicationServerDTO>();
            AccettazioneInformativa = new AccettazioneInformativaDTO();
        }
        /// <summary>
        /// DTO riferito all'istanza nel IIS.
        /// </summary>
        public EIstanceDTO EIstanceInfo { get; set; }
        /// <summary>
        /// Nome del tenant presente nel TSAutoStarter.
        /// </summary>
        public string Tenant { get; set; }
        /// <summary>
        /// OffSet da apportare ai contatori in base alla versione del prodotto.
        /// </summary>
        public int CountersOffset { get; set; }
        /// <summary>
        /// Partiva iva del cliente a cui vengono rilasciate le licenze
        /// </summary>
        public string PIvaCliente { get; set; }
        /// <summary>
        /// Codice del prodotto associato a questa istanza
        /// </summary>
        public string CodiceProdotto { get; set; }
        /// <summary>
        /// Matricola del cliente che si ricava dalle chiavi di attivazione
        /// </summary>
        public string Matricola { get; set; }
        /// <summary>
        /// Release del prodotto.
        /// </summary>
        public string Release { get; set; }
        /// <summary>
        /// Chiave di attivazione che viene inserita nel TSAutoStarter
        /// </summary>
        public string ChiaveAttivazione { get; set; }
        /// <summary>
        /// Identificativo del sender relativo a Logistyle o ad Emmsoftware
        /// </summary>
        public SenderType SenderProductId { get; set; }
        /// <summary>
        /// Nome del sender che agisce su questa istanza
        /// </summary>
        public string SenderProductName { get; set; }
        /// <summary>
        /// Numero di utenti abilitati alle suite web.
        /// </summary>
        public int NumeroUtenti { get; set; }
        /// <summary>
        /// Numero di licenziatari abilitati alle suite web.
        /// </summary>
        public int NumeroLicenziatari { get; set; }
        /// <summary>
        /// Numero di personalizzazioni presenti nella IIS Instance.
        /// </summary>
        public int Personalizzazioni { get; set; }
        /// <summary>
        /// Informazioni hardware e software dei client che accedono a questa istanza.
        /// </summary>
        public System.Collections.Generic.List<ClientDTO> Clients { get; set; }
        /// <summary>
        /// Informazioni hardware e software del server su cui è installato SQL Server.
        /// </summary>
        public ServerDTO Server { get; set; }
        /// <summary>
        /// Informazioni hardware e software dei server di applicazione.
        /// </summary>
        public System.Collections.Generic.List<ApplicationServerDTO> ApplicationServers { get; set; }
        /// <summary>
        /// Informazioni di accettazione dell'informativa presenti dell'istanaza.
        /// </summary>
        public AccettazioneInformativaDTO AccettazioneInformativa { get; set; }

    }
}
