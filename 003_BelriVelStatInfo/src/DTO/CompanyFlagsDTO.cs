/*
 * Holds one company database's settings and usage values as plain properties grouped in the
 * KeysAzienda region. CompanyInfoDTO creates one in its constructor and exposes it as
 * FlagsCounters, so callers fill that existing instance. The Gestione* switches and Numero* counts
 * are int, while the Data* values are long. The constructor seeds all 51 properties with
 * GenericCounter.ErrorValue, so any property a collector never assigns still carries that marker
 * when the object is read.
 */
namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe che ritorna le persoanalizzazioni dell'TS in termimini di flag.
    /// </summary>
    public class CompanyFlagsDTO
    {
        /// <summary>
        /// Costruttore della <see cref="CompanyFlagsDTO"/>.
        /// </summary>
        public CompanyFlagsDTO()
        {
            // Assignments follow the property declarations below in the same order, one line per
            // property; a property added without a matching line here would start at its type's
            // default instead of the marker.
            GestioneIVAAutotrasportatori = GenericCounter.ErrorValue;
            GestioneRegimeForfettario = GenericCounter.ErrorValue;
            GestioneAgenzieDiViaggio = GenericCounter.ErrorValue;
            GestioneConai = GenericCounter.ErrorValue;
            GestioneIntra = GenericCounter.ErrorValue;
            GestioneRitenute = GenericCounter.ErrorValue;
            // These long properties take the same GenericCounter.ErrorValue as the int ones, so
            // that value must stay assignable to both int and long.
            DataUltimaStampaTipoRegistroIVAVendite = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAAcquisti = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVACorrispettiviScorporo = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVASospensione = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVAVenditeSplitPayment = GenericCounter.ErrorValue;
            DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment = GenericCounter.ErrorValue;
            DataUltimaLiquidazioneIVA = GenericCounter.ErrorValue;
            DataUltimoMovimentoTipoRegistroIVAVendite = GenericCounter.ErrorValue;
            DataUltimoMovimentoTipoRegistroIVAAcquisti = GenericCounter.ErrorValue;
            DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo = GenericCounter.ErrorValue;
            DataUltimoMovimentoTipoRegistroIVASospensione = GenericCounter.ErrorValue;
            PlafondUtilizzato = GenericCounter.ErrorValue;
            // DataUltimaStampaLibroGiornale is a long like the IVA dates above, while
            // PlafondUtilizzato just before it is an int; each gets the same marker.
            DataUltimaStampaLibroGiornale = GenericCounter.ErrorValue;
            NumeroClientiConPartite = GenericCounter.ErrorValue;
            NumeroFornitoriConPartite = GenericCounter.ErrorValue;
            PeriodicitaIVA = GenericCounter.ErrorValue;
            GestioneMonteAcquistiUnico = GenericCounter.ErrorValue;
            GestioneProrata = GenericCounter.ErrorValue;
            ContabilizzEffettiDiretta = GenericCounter.ErrorValue;
            GestioneDataCompetenzaIVA = GenericCounter.ErrorValue;
            VersamentoIVAQuartoTrimestre = GenericCounter.ErrorValue;
            GestioneIVACassaEsigibilitaDifferita = GenericCounter.ErrorValue;
            GestioneIVASplitPayment = GenericCounter.ErrorValue;
            NumerazioneDDTPerDeposito = GenericCounter.ErrorValue;
            NumerazioneOrdImpPerDeposito = GenericCounter.ErrorValue;
            RiepilogoArticoliInFatturaDifferita = GenericCounter.ErrorValue;
            GestioneScorporoIVADiFineFattura = GenericCounter.ErrorValue;
            GestioneUltimiPrezziClientiFornitori = GenericCounter.ErrorValue;
            GestioneContratti = GenericCounter.ErrorValue;
            GestioneSpeseAcquisto = GenericCounter.ErrorValue;
            GestioneOmaggioSpese = GenericCounter.ErrorValue;
            GestioneLotti = GenericCounter.ErrorValue;
            GestioneFatturazioneElettronica = GenericCounter.ErrorValue;
            NumeroClientiPA = GenericCounter.ErrorValue;
            NumeroClientiB2B = GenericCounter.ErrorValue;
            GestioneOrdiniAFornitore = GenericCounter.ErrorValue;
            GestioneImpegniACliente = GenericCounter.ErrorValue;
            // NumeroRegistriIva is an int count, kept apart from the long register print and
            // movement dates seeded above.
            NumeroRegistriIva = GenericCounter.ErrorValue;
            // DataUltimoCompattamentoMagazzino is the only long seeded after the IVA and journal
            // dates, and it takes the marker like the rest.
            DataUltimoCompattamentoMagazzino = GenericCounter.ErrorValue;
            GestioneBarcode = GenericCounter.ErrorValue;
        }
        #region KeysAzienda
        /// <summary>
        /// The region holds only the properties; each type must accept what the constructor
        /// assigns, and dates stay long values with no DateTime conversion in this class.
        /// </summary>
        public int GestioneIVAAutotrasportatori { get; set; }
        public int GestioneRegimeForfettario { get; set; }
        public int GestioneAgenzieDiViaggio { get; set; }
        public int GestioneConai { get; set; }
        public int GestioneIntra { get; set; }
        public int GestioneRitenute { get; set; }
        /// <summary>
        /// The class imposes no range or format on these long values; any long, including the
        /// marker, can be stored.
        /// </summary>
        public long DataUltimaStampaTipoRegistroIVAVendite { get; set; }
        public long DataUltimaStampaTipoRegistroIVAAcquisti { get; set; }
        public long DataUltimaStampaTipoRegistroIVACorrispettiviScorporo { get; set; }
        public long DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione { get; set; }
        public long DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita { get; set; }
        public long DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita { get; set; }
        public long DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita { get; set; }
        public long DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita { get; set; }
        public long DataUltimaStampaTipoRegistroIVASospensione { get; set; }
        public long DataUltimaStampaTipoRegistroIVAVenditeSplitPayment { get; set; }
        public long DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment { get; set; }
        public long DataUltimaLiquidazioneIVA { get; set; }
        public long DataUltimoMovimentoTipoRegistroIVAVendite { get; set; }
        public long DataUltimoMovimentoTipoRegistroIVAAcquisti { get; set; }
        public long DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo { get; set; }
        public long DataUltimoMovimentoTipoRegistroIVASospensione { get; set; }
        /// <summary>
        /// Declared int although it sits among long date properties, so any value written here must
        /// fit in an int.
        /// </summary>
        public int PlafondUtilizzato { get; set; }
        public long DataUltimaStampaLibroGiornale { get; set; }
        /// <summary>
        /// Counts live in the same object as the switches, and no setter validates its value: any
        /// int, including the marker, can be stored.
        /// </summary>
        public int NumeroClientiConPartite { get; set; }
        public int NumeroFornitoriConPartite { get; set; }
        public int PeriodicitaIVA { get; set; }
        public int GestioneMonteAcquistiUnico { get; set; }
        public int GestioneProrata { get; set; }
        public int ContabilizzEffettiDiretta { get; set; }
        public int GestioneDataCompetenzaIVA { get; set; }
        public int VersamentoIVAQuartoTrimestre { get; set; }
        public int GestioneIVACassaEsigibilitaDifferita { get; set; }
        public int GestioneIVASplitPayment { get; set; }
        public int NumerazioneDDTPerDeposito { get; set; }
        public int NumerazioneOrdImpPerDeposito { get; set; }
        public int RiepilogoArticoliInFatturaDifferita { get; set; }
        public int GestioneScorporoIVADiFineFattura { get; set; }
        public int GestioneUltimiPrezziClientiFornitori { get; set; }
        public int GestioneContratti { get; set; }
        public int GestioneSpeseAcquisto { get; set; }
        public int GestioneOmaggioSpese { get; set; }
        public int GestioneLotti { get; set; }
        public int GestioneFatturazioneElettronica { get; set; }
        /// <summary>
        /// NumeroClientiPA and NumeroClientiB2B are separate counts; nothing here relates them to
        /// NumeroClientiConPartite.
        /// </summary>
        public int NumeroClientiPA { get; set; }
        public int NumeroClientiB2B { get; set; }
        public int GestioneOrdiniAFornitore { get; set; }
        public int GestioneImpegniACliente { get; set; }
        public int NumeroRegistriIva { get; set; }
        public long DataUltimoCompattamentoMagazzino { get; set; }
        /// <summary>
        /// Removing a property also needs its constructor line gone, or the class will not compile.
        /// </summary>
        public int GestioneBarcode { get; set; }
        #endregion
    }
}
