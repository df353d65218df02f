namespace BelriVel.StatInfo.DTO {
    /// <summary>
    /// Classe contenete i contatori delle configurazioni di una database aziendale.
    /// </summary>
    public class CompanyConfigurationDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public CompanyConfigurationDTO()
        {
            // Every configuration counter starts at GenericCounter.ErrorValue, which marks it as
            // not collected rather than zero.
            NumeroStampePersonalizzate = GenericCounter.ErrorValue;
            NumeroQueryFiltriPersonalizzati = GenericCounter.ErrorValue;
            PDCPersonalizzati = GenericCounter.ErrorValue;
            NumeroLivelliPDC = GenericCounter.ErrorValue;
            NumeroAssiDiAnalisiCoGes = GenericCounter.ErrorValue;
            NumeroCubiBI = GenericCounter.ErrorValue;
            NumeroCausaliDocumentoPersonalizzate = GenericCounter.ErrorValue;
            NumeroCausaliPnPersonalizzate = GenericCounter.ErrorValue;
            NumeroAttivita = GenericCounter.ErrorValue;
            NumeroProgressiviIVA = GenericCounter.ErrorValue;
            NumeroProgressiviNonIVA = GenericCounter.ErrorValue;
            NumeroProgressiviEffetti = GenericCounter.ErrorValue;
            NumeroDepositiMagazzini = GenericCounter.ErrorValue;
            NumeroValuteGestite = GenericCounter.ErrorValue;
            NumeroCodiciIVAPersonalizzati = GenericCounter.ErrorValue;
            NumeroPuntiVendita = GenericCounter.ErrorValue;
            // RegimeIVA holds a code, not a count, but it uses the same error value when unknown.
            RegimeIVA = GenericCounter.ErrorValue;
        }
        /// <summary>
        /// Numero di stampe personalizzate rispetto quelle standard fornite fonite dal prodotto.
        /// </summary>
        public int NumeroStampePersonalizzate { get; set; }
        /// <summary>
        /// Numero di query filtri personalizzate rispetto quelle standard fornite dal prodotto.
        /// </summary>
        public int NumeroQueryFiltriPersonalizzati { get; set; }
        /// <summary>
        /// Numero di piani di conto personalizzati.
        /// </summary>
        public int PDCPersonalizzati { get; set; }
        /// <summary>
        /// Numero di livelli del PDC
        /// </summary>
        public int NumeroLivelliPDC { get; set; }
        /// <summary>
        /// Numero di assi di analisi CoGes.
        /// </summary>
        public int NumeroAssiDiAnalisiCoGes { get; set; }
        /// <summary>
        /// Numero di cubi BI configurati.
        /// </summary>
        public int NumeroCubiBI { get; set; }
        /// <summary>
        /// Numero di causali documento personalizzate rispetto quelle standard fornite dal prodotto.
        /// </summary>
        public int NumeroCausaliDocumentoPersonalizzate { get; set; }
        /// <summary>
        /// Numero di causali prima nota personalizzate rispetto quelle standard fornite dal prodotto.
        /// </summary>
        public int NumeroCausaliPnPersonalizzate { get; set; }
        /// <summary>
        /// Numero di attivita.
        /// </summary>
        public int NumeroAttivita { get; set; }
        /// <summary>
        /// Numero di registri iva.
        /// </summary>
        public int NumeroProgressiviIVA { get; set; }
        /// <summary>
        /// Numero di registri non iva.
        /// </summary>
        public int NumeroProgressiviNonIVA { get; set; }
        /// <summary>
        /// Numero di registri effetti.
        /// </summary>
        public int NumeroProgressiviEffetti { get; set; }
        /// <summary>
        /// Numero di depositi magazzini.
        /// </summary>
        public int NumeroDepositiMagazzini { get; set; }
        /// <summary>
        /// Numero di valute gestite.
        /// </summary>
        public int NumeroValuteGestite { get; set; }
        /// <summary>
        /// Numero di codici iva personalizzati.
        /// </summary>
        public int NumeroCodiciIVAPersonalizzati { get; set; }
        /// <summary>
        /// Numero di punti vendita.
        /// </summary>
        public int NumeroPuntiVendita { get; set; }
        /// <summary>
        /// Regime iva di default.
        /// </summary>
        public int RegimeIVA { get; set; }

    }
}
