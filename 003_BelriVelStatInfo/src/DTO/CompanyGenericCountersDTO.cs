namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe che ripropormeta un DTO relativo alla struttura e ai contatori generici di una singolo database aziendale.
    /// </summary>
    public class CompanyGenericCountersDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public CompanyGenericCountersDTO()
        {
            // All generic counters start at GenericCounter.ErrorValue, so a failed query leaves a
            // recognisable value instead of 0.
            Clienti = GenericCounter.ErrorValue;
            Fornitori = GenericCounter.ErrorValue;
            Agenti = GenericCounter.ErrorValue;
            DistintaBase = GenericCounter.ErrorValue;
            ListiniNonScaduti = GenericCounter.ErrorValue;
            ContrattiNonScaduti = GenericCounter.ErrorValue;
            Articoli = GenericCounter.ErrorValue;
            Varianti = GenericCounter.ErrorValue;
            Percipienti = GenericCounter.ErrorValue;
            Cespiti = GenericCounter.ErrorValue;
            ClientiSplitPayment = GenericCounter.ErrorValue;
            FornitoriSplitPayment = GenericCounter.ErrorValue;
            Lotti = GenericCounter.ErrorValue;
            Matricole = GenericCounter.ErrorValue;
            Commesse = GenericCounter.ErrorValue;
            CentriDiCosto = GenericCounter.ErrorValue;
            Barcode = GenericCounter.ErrorValue;
            RisorseDiProduzione = GenericCounter.ErrorValue;
            Dipendenti = GenericCounter.ErrorValue;
            ConfiguratoreArticoli = GenericCounter.ErrorValue;
            ContributiSpecialiCONAI_POLIECO = GenericCounter.ErrorValue;
            ArticoliComposti = GenericCounter.ErrorValue;
            StatisticheMagazzino = GenericCounter.ErrorValue;
            StatisticheVendite = GenericCounter.ErrorValue;
            StatisticheAcquisti = GenericCounter.ErrorValue;
        }
        /// <summary>
        /// Recupera il numero dei clienti
        /// </summary>
        public int Clienti { get; set; }
        /// <summary>
        /// Recupera il numero dei fornitori
        /// </summary>
        public int Fornitori { get; set; }
        /// <summary>
        /// Recupera il numero degli agenti
        /// </summary>
        public int Agenti { get; set; }
        /// <summary>
        /// Recupera il numero delle distinte base. Tra questi ci sono anche gli articoli figlio.
        /// </summary>
        public int DistintaBase { get; set; }
        /// <summary>
        /// Recupera il numero dei listini non scaduti.
        /// </summary>
        public int ListiniNonScaduti { get; set; }
        /// <summary>
        /// Recupera il numero dei contratti non scaduti.
        /// </summary>
        public int ContrattiNonScaduti { get; set; }
        /// <summary>
        /// Recupera il numero degli articoli.
        /// </summary>
        public int Articoli { get; set; }
        /// <summary>
        /// Recupera il numero delle varianti.
        /// </summary>
        public int Varianti { get; set; }
        /// <summary>
        /// Recupera il numero dei percipienti
        /// </summary>
        public int Percipienti { get; set; }
        /// <summary>
        /// Recupera il numero dei cespiti.
        /// </summary>
        public int Cespiti { get; set; }
        /// <summary>
        /// Recupera il numero dei clienti a scissione dei pagamenti.
        /// </summary>
        public int ClientiSplitPayment { get; set; }
        /// <summary>
        /// Recupera il numero dei fornitori a scissione dei pagamenti.
        /// </summary>
        public int FornitoriSplitPayment { get; set; }
        /// <summary>
        /// Recupera il numero dei progressivi lotto.
        /// </summary>
        public int Lotti { get; set; }
        /// <summary>
        /// Recupera il numero delle matricole.
        /// </summary>
        public int Matricole { get; set; }
        /// <summary>
        /// Recupera il numero delle commesse.
        /// </summary>
        public int Commesse { get; set; }
        /// <summary>
        /// Recupera il numero dei centri di costo.
        /// </summary>
        public int CentriDiCosto { get; set; }
        /// <summary>
        /// Recupera il numero di barcode.
        /// </summary>
        public int Barcode { get; set; }
        /// <summary>
        /// Recupera il numero di risorse di produzione.
        /// </summary>
        public int RisorseDiProduzione { get; set; }
        /// <summary>
        /// Recupera il numero dei dipendenti.
        /// </summary>
        public int Dipendenti { get; set; }
        /// <summary>
        /// Recupera il numero dei articoli del configuratore.
        /// </summary>
        public int ConfiguratoreArticoli { get; set; }
        /// <summary>
        /// Recupera il numero dei contributi speciali di tipo CONAI e POLIECO.
        /// </summary>
        public int ContributiSpecialiCONAI_POLIECO { get; set; }
        /// <summary>
        /// Recupera il numero di articoli composti.
        /// </summary>
        public int ArticoliComposti { get; set; }
        /// <summary>
        /// Recupera il numero delle statistiche di magazzino.
        /// </summary>
        public int StatisticheMagazzino { get; set; }
        /// <summary>
        /// Recupera il numero delle statistiche di vendita.
        /// </summary>
        public int StatisticheVendite { get; set; }
        /// <summary>
        /// Recupera il numero delle statistiche di acquisto.
        /// </summary>
        public int StatisticheAcquisti { get; set; }

    }
}
