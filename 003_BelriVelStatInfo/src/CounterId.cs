/*
 * Numeric identifiers for the standard statistical counters, split into four blocks by hundreds:
 * 100s, 200s, 300s and 400s. Every member has an explicit value, so inserting or reordering
 * members leaves existing numbers unchanged. All values are distinct. None falls in the ranges of
 * the other counter enums in this namespace (2001–2010, 9001–9003, 9101–9104).
 */
namespace BelriVel.StatInfo
{
	/// <summary>
	/// Elenco degli identificativi dei contatori statistici standard del gestionale
	/// </summary>
	public enum CounterId
	{
		/// <summary>
		/// The 100 block runs without gaps from 100 to 116, so the next free number is 117.
		/// </summary>
		NumeroStampePersonalizzate = 100,
		NumeroQueryFiltriPersonalizzati = 101,
		PDCPersonalizzati = 102,
		NumeroLivelliPDC = 103,
		NumeroAssiDiAnalisiCoGes = 104,
		NumeroCubiBI = 105,
		NumeroCausaliDocumentoPersonalizzate = 106,
		NumeroCausaliPnPersonalizzate = 107,
		NumeroAttivita = 108,
		NumeroProgressiviIVA = 109,
		NumeroProgressiviNonIVA = 110,
		NumeroProgressiviEffetti = 111,
		NumeroDepositiMagazzini = 112,
		NumeroValuteGestite = 113,
		NumeroCodiciIVAPersonalizzati = 114,
		NumeroPuntiVendita = 115,
		RegimeIVA = 116,

		/// <summary>
		/// The 200 block starts at 201, not 200, and runs without gaps to 222.
		/// </summary>
		Clienti = 201,
		Fornitori = 202,
		Agenti = 203,
		DistintaBase = 204,
		ListiniNonScaduti = 205,
		ContrattiNonScaduti = 206,
		Articoli = 207,
		Varianti = 208,
		Percipienti = 209,
		Cespiti = 210,
		ClientiSplitPayment = 211,
		FornitoriSplitPayment = 212,
		Lotti = 213,
		Matricole = 214,
		Commesse = 215,
		CentriDiCosto = 216,
		Barcode = 217,
		RisorseDiProduzione = 218,
		Dipendenti = 219,
		ConfiguratoreArticoli = 220,
		ContributiSpecialiCONAI_POLIECO = 221,
		ArticoliComposti = 222,

		/// <summary>
		/// These three members sit apart but continue the 200 numbering at 223–225, so a new member
		/// of this block would take 226.
		/// </summary>
		StatisticheMagazzino = 223,
		StatisticheVendite = 224,
		StatisticheAcquisti = 225,

		/// <summary>
		/// The 300 block starts at 300 itself and runs without gaps to 342.
		/// </summary>
		PrimaNota = 300,
		PrimaNotaIVA = 301,
		PrimaNotaExtracontabile = 302,
		Scontrini = 303,
		Corrispettivi = 304,
		INTRA = 305,
		RateieRisconti = 306,
		Bilancio = 307,
		BilancioCEE = 308,
		RendicontoFinanziario = 309,
		SchedePercipienti = 310,
		MovimentiCespiti = 311,
		MovimentiTesoreria = 312,
		RegistriIVA = 313,
		LiquidazioniIVA = 314,
		PlafondUsato = 315,
		LibroContabile = 316,
		LibroInventari = 317,
		CertificazioniUniche = 318,
		PartiteScadenze = 319,
		DistintaEffetti = 320,
		DistintaPagamenti = 321,
		MovimentiDiMagazzino = 322,
		Inventario = 323,
		LifoFifo = 324,
		PickingList = 325,
		OrdiniClienti = 326,
		OrdiniFornitori = 327,
		Preventivi = 328,
		RichiesteDiAcquisto = 329,
		OrdiniContoLavoro = 330,
		DDT = 331,
		Fatture = 332,
		FEPA = 333,
		Provvigioni = 334,
		MovimentiCoGesPN = 335,
		MovimentiCoGesCicloAttivoPassivo = 336,
		Budget = 337,
		OrdiniDiLavoro = 338,
		PianiDiProduzione = 339,
		ProposteDiRiordino = 340,
		Appalti = 341,
		DDTDiTrasferimento = 342,

		/// <summary>
		/// The 400 block starts at 401 and is not contiguous: 419 and 440 to 449 have no member.
		/// </summary>
		IVAAutotrasportatori = 401,
		RegimeForfettario = 402,
		AgenzieDiViaggio = 403,
		ElencoModuliAttiviPerAzienda = 404,
		CONAIAttivo = 405,
		INTRAAttivo = 406,
		RITENUTEAttive = 407,
		DataUltimaStampaTipoRegistroIVAVendite = 408,
		DataUltimaStampaTipoRegistroIVAAcquisti = 409,
		DataUltimaStampaTipoRegistroIVACorrispettiviScorporo = 410,
		DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione = 411,
		DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita = 412,
		DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita = 413,
		DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita = 414,
		DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita = 415,
		DataUltimaStampaTipoRegistroIVASospensione = 416,
		DataUltimaStampaTipoRegistroIVAVenditeSplitPayment = 417,
		DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment = 418,
		/// <summary>
		/// 419 is skipped here, so casting 419 to CounterId gives an unnamed value and
		/// Enum.IsDefined returns false for it.
		/// </summary>
		DataUltimaLiquidazioneIVA = 420,
		DataUltimoMovimentoTipoRegistroIVAVendite = 421,
		DataUltimoMovimentoTipoRegistroIVAAcquisti = 422,
		DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo = 423,
		DataUltimoMovimentoTipoRegistroIVASospensione = 424,
		PlafondUtilizzato = 425,
		DataUltimaStampaLibroGiornale = 426,
		NumeroClientiConPartite = 427,
		NumeroFornitoriConPartite = 428,
		PeriodicitaIVA = 429,
		GestioneMonteAcquistiUnico = 430,
		Prorata = 431,
		ContabilizzEffettiDiretta = 432,
		GestioneDataCompetenzaIVA = 433,
		VersamentoIVAQuartoTrimestre = 434,
		IVACassaEsigibilitaDifferita = 435,
		IVASplitPayment = 436,
		NumerazioneDDTPerDeposito = 437,
		NumerazioneOrdImpPerDeposito = 438,
		RiepilogoArticoliInFatturaDifferita = 439,
		/// <summary>
		/// Numbering jumps from 439 to 450 here.
		/// </summary>
		ScorporoIVADiFineFattura = 450,
		GestioneUltimiPrezziCliFor = 451,
		GestioneContratti = 452,
		SpeseAcquisto = 453,
		OmaggioSpese = 454,
		GestioneLotti = 455,
		FatturazioneElettronica = 456,
		NumeroClientiPA = 457,
		NumeroClientiB2B = 458,
		GestitiOrdiniAFornitore = 459,
		GestitiImpegniACliente = 460,
		NumeroRegistriIva = 461,
		DataUltimoCompattamentoMagazzino = 462,
		/// <summary>
		/// The trailing comma adds no member, so 463 is the highest value.
		/// </summary>
		EsisteAlmenoUnCodiceBarcode = 463,
	}
}
