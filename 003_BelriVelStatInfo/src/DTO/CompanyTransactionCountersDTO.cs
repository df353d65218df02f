/*
 * Carries one company database's transaction figures as 43 int properties, from accounting entries
 * through warehouse, sales, cost control and production. CompanyInfoDTO creates it in its
 * constructor and exposes it as TransactionCounters. The constructor sets all 43 to
 * GenericCounter.ErrorValue, so any counter a collector leaves alone keeps that marker.
 */
namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Utilizzato per trasportare la frequenza di utilizzo di tutte le transazione del prodotto.
    /// </summary>
    public class CompanyTransactionCountersDTO
    {
        /// <summary>
        /// Assignments mirror the property declarations in order, one line per property; a new
        /// property needs its own line here, or it starts at 0 rather than the marker.
        /// </summary>
        public CompanyTransactionCountersDTO()
        {
            // The first 22 assignments cover the accounting side, ending at DistintaPagamenti
            // before the warehouse group.
            PrimaNota = GenericCounter.ErrorValue;
            PrimaNotaIVA = GenericCounter.ErrorValue;
            PrimaNotaExtracontabile = GenericCounter.ErrorValue;
            Scontrini = GenericCounter.ErrorValue;
            Corrispettivi = GenericCounter.ErrorValue;
            Intra = GenericCounter.ErrorValue;
            RateieRisconti = GenericCounter.ErrorValue;
            Bilancio = GenericCounter.ErrorValue;
            BilancioCEE = GenericCounter.ErrorValue;
            RendicontoFinanziario = GenericCounter.ErrorValue;
            SchedePercipienti = GenericCounter.ErrorValue;
            MovimentiCespiti = GenericCounter.ErrorValue;
            MovimentiTesoreria = GenericCounter.ErrorValue;
            RegistriIVA = GenericCounter.ErrorValue;
            LiquidazioniIVA = GenericCounter.ErrorValue;
            // PlafondUsato here is a transaction counter, separate from the PlafondUtilizzato
            // value kept by CompanyFlagsDTO.
            PlafondUsato = GenericCounter.ErrorValue;
            LibroContabile = GenericCounter.ErrorValue;
            LibroInventari = GenericCounter.ErrorValue;
            CertificazioniUniche = GenericCounter.ErrorValue;
            PartiteScadenze = GenericCounter.ErrorValue;
            DistintaEffetti = GenericCounter.ErrorValue;
            DistintaPagamenti = GenericCounter.ErrorValue;
            //Magazzino
            MovimentiDiMagazzino = GenericCounter.ErrorValue;
            Inventario = GenericCounter.ErrorValue;
            LifoFifo = GenericCounter.ErrorValue;
            PickingList = GenericCounter.ErrorValue;
            OrdiniClienti = GenericCounter.ErrorValue;
            OrdiniFornitori = GenericCounter.ErrorValue;
            Preventivi = GenericCounter.ErrorValue;
            RichiesteDiAcquisto = GenericCounter.ErrorValue;
            OrdiniContoLavoro = GenericCounter.ErrorValue;
            DDT = GenericCounter.ErrorValue;
            Fatture = GenericCounter.ErrorValue;
            FEPA = GenericCounter.ErrorValue;
            Provvigioni = GenericCounter.ErrorValue;
            MovimentiCoGesPN = GenericCounter.ErrorValue;
            MovimentiCoGesCicloAttivoPassivo = GenericCounter.ErrorValue;
            Budget = GenericCounter.ErrorValue;
            OrdiniDiLavoro = GenericCounter.ErrorValue;
            PianiDiProduzione = GenericCounter.ErrorValue;
            ProposteDiRiordino = GenericCounter.ErrorValue;
            Appalti = GenericCounter.ErrorValue;
            DDTDiTrasferimento = GenericCounter.ErrorValue;
        }
        /// <summary>
        /// Every counter is a plain int with no validation; a setter accepts any value, including
        /// the marker, and nothing here sums or compares them.
        /// </summary>
        public int PrimaNota { get; set; }
        public int PrimaNotaIVA { get; set; }
        public int PrimaNotaExtracontabile { get; set; }
        public int Scontrini { get; set; }
        public int Corrispettivi { get; set; }
        public int Intra { get; set; }
        public int RateieRisconti { get; set; }
        public int Bilancio { get; set; }
        public int BilancioCEE { get; set; }
        public int RendicontoFinanziario { get; set; }
        public int SchedePercipienti { get; set; }
        public int MovimentiCespiti { get; set; }
        public int MovimentiTesoreria { get; set; }
        /// <summary>
        /// RegistriIVA counts transactions; CompanyFlagsDTO keeps a separate NumeroRegistriIva that
        /// nothing here links to.
        /// </summary>
        public int RegistriIVA { get; set; }
        public int LiquidazioniIVA { get; set; }
        public int PlafondUsato { get; set; }
        public int LibroContabile { get; set; }
        public int LibroInventari { get; set; }
        public int CertificazioniUniche { get; set; }
        public int PartiteScadenze { get; set; }
        public int DistintaEffetti { get; set; }
        public int DistintaPagamenti { get; set; }
        /// <summary>
        /// Declaration order matches the constructor, which keeps the one-for-one check easy when
        /// adding or removing a counter.
        /// </summary>
        public int MovimentiDiMagazzino { get; set; }
        public int Inventario { get; set; }
        public int LifoFifo { get; set; }
        public int PickingList { get; set; }
        public int OrdiniClienti { get; set; }
        public int OrdiniFornitori { get; set; }
        public int Preventivi { get; set; }
        public int RichiesteDiAcquisto { get; set; }
        public int OrdiniContoLavoro { get; set; }
        public int DDT { get; set; }
        public int Fatture { get; set; }
        public int FEPA { get; set; }
        public int Provvigioni { get; set; }
        public int MovimentiCoGesPN { get; set; }
        public int MovimentiCoGesCicloAttivoPassivo { get; set; }
        public int Budget { get; set; }
        public int OrdiniDiLavoro { get; set; }
        public int PianiDiProduzione { get; set; }
        public int ProposteDiRiordino { get; set; }
        public int Appalti { get; set; }
        /// <summary>
        /// Removing a counter also needs its constructor line gone, or the class will not compile.
        /// </summary>
        public int DDTDiTrasferimento { get; set; }
    }
}
