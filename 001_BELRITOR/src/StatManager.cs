/*
 * Builds a usage-statistics message from the installation and per-company data held by a
 * CompanyManager, then sends it to a remote receiver. SendStatistics calls CreateStatistics with
 * the fixed offset constant. CreateStatistics hands three parts to StatMessageBuilder: an instance
 * description, an empty customization object and one counters entry per company. GetCounter fills
 * each company entry by calling four mapping helpers, which copy configuration, generic counters,
 * transaction counters and flags field by field, mostly with int casts. The only state is the
 * CompanyManager reference taken in the constructor, and every step reads its InstData or
 * ListCompanyData.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BelriVel.StatInfo.DTO;
using BelriVel.StatInfo.Response;

namespace BELRITOR
{
    /// <summary>
    /// Maps the data exposed by a CompanyManager into the StatInfo DTO types and sends the result;
    /// the class itself holds no data beyond that reference.
    /// </summary>
    class StatManager
    {
        /// <summary>
        /// Passed by SendStatistics into CreateStatistics, which stores it in
        /// IstanceDTO.CountersOffset; CreateStatistics takes the offset as a parameter, so other
        /// callers can supply a different value.
        /// </summary>
        private const int offset = 20000;

        /// <summary>
        /// Assigned once in the constructor and dereferenced by every builder method without a null
        /// check, so it must be non-null, with InstData and ListCompanyData populated, before
        /// statistics are created.
        /// </summary>
        private CompanyManager companyManager;

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        /// <param name="cm">Oggetto CompanyManager con tutte le informazioni delle ditte</param>
        public StatManager(CompanyManager cm)
        {
            // The reference is stored as given, with no null check.
            this.companyManager = cm;
        }

        /// <summary>
        /// Invio delle statistiche del cliente
        /// </summary>
        /// <param name="response">OUT - Risposta</param>
        /// <returns>-1 = errore durante l'invio; 0 = invio eseguito</returns>
        public int SendStatistics(out BaseResponse response)
        {
            // These defaults are what the caller gets when no message is built: -1 and a null
            // response.
            int ret = -1;
            response = null;
            // Here offset resolves to the class constant, because this method has no parameter of
            // that name.
            BelriVel.StatInfo.StatisticMessage statMessage = this.CreateStatistics(offset);

            BelriVel.InfoSender.StatSender sender = new BelriVel.InfoSender.StatSender();
            // The message is sent only when the builder returned a non-null message; otherwise ret
            // stays -1.
            if (sender != null && statMessage != null)
            {
                // The sender identifier is the product code followed directly by the serial
                // number, with no separator; Send's return code and response are passed back
                // unchanged.
                ret = sender.Send(this.companyManager.InstData.CodiceProdotto + this.companyManager.InstData.MatricolaProdotto, statMessage, out response);
            }

            return ret;
        }

        /// <summary>
        /// Creazione del pacchetto delle statistiche
        /// </summary>
        /// <param name="offset">Offset per il calcolo dei totalizzatori</param>
        /// <returns>Messaggio di statistiche</returns>
        public BelriVel.StatInfo.StatisticMessage CreateStatistics(int offset)
        {
            // A new builder is created on each call; it combines the instance info, customizations
            // and per-company counters into one message.
            BelriVel.StatInfo.StatMessageBuilder statBuilder = new BelriVel.StatInfo.StatMessageBuilder();

            //Creazione oggetto del messaggio
            return statBuilder.CreateStatMessage(this.GetIstanceInfo(offset), this.GetCustomizations(), this.GetCounters());
        }

        /// <summary>
        /// Collects installation-wide data: identity and licence fields, the privacy-notice
        /// acceptance details, user count, a customization flag, the machine's hardware and
        /// software, and SQL edition info.
        /// </summary>
        private IstanceDTO GetIstanceInfo(int offset)
        {
            IstanceDTO istanceDTO = new IstanceDTO();
            // Records the offset that was passed in, so the message carries the value used for its
            // counters.
            istanceDTO.CountersOffset = offset;
            // The licensee count is not computed here; it is sent as the
            // GenericCounter.UnmanagedValue marker, the same marker CommonOperations converts to
            // and from dates.
            istanceDTO.NumeroLicenziatari = BelriVel.StatInfo.GenericCounter.UnmanagedValue;

            // Product code and serial are the same two values SendStatistics joins into the sender
            // identifier.
            istanceDTO.CodiceProdotto = this.companyManager.InstData.CodiceProdotto;
            istanceDTO.Matricola = this.companyManager.InstData.MatricolaProdotto;
            istanceDTO.PIvaCliente = this.companyManager.InstData.ParIvaActkey;
            istanceDTO.ChiaveAttivazione = this.companyManager.InstData.ActKey;
            istanceDTO.Release = this.companyManager.InstData.Release;
            // The sender type is always Azienda in this class, while the sender name comes from
            // the installation data.
            istanceDTO.SenderProductId = BelriVel.StatInfo.SenderType.Azienda;
            istanceDTO.SenderProductName = this.companyManager.InstData.Prodotto;

            // The acceptance timestamp is parsed only when its first 10 characters are all digits,
            // read as yyMMddHHmm; characters after the tenth are ignored.
            if (this.companyManager.InstData.AccettazioneInformativa.Length >= 10 && this.companyManager.InstData.AccettazioneInformativa.Take(10).All(char.IsDigit))
            {
                // The two-digit year gets a "20" prefix, so "2403151030" gives 2024-03-15
                // 10:30:00, with seconds always 0.
                int anno = System.Convert.ToInt32("20" + this.companyManager.InstData.AccettazioneInformativa.Substring(0, 2));
                int mese = System.Convert.ToInt32(this.companyManager.InstData.AccettazioneInformativa.Substring(2, 2));
                int giorno = System.Convert.ToInt32(this.companyManager.InstData.AccettazioneInformativa.Substring(4, 2));
                int ore = System.Convert.ToInt32(this.companyManager.InstData.AccettazioneInformativa.Substring(6, 2));
                int min = System.Convert.ToInt32(this.companyManager.InstData.AccettazioneInformativa.Substring(8, 2));
                // The digit check does not test ranges, so a month of "13" or an hour of "25"
                // reaches the DateTime constructor and it throws ArgumentOutOfRangeException.
                istanceDTO.AccettazioneInformativa.Data = new DateTime(anno, mese, giorno, ore, min, 0);
            }
            else
                istanceDTO.AccettazioneInformativa.Data = DateTime.Now;

            // The user, Windows user and computer of the acceptance are each copied only when
            // non-empty; otherwise the DTO keeps whatever default it was created with.
            if (!string.IsNullOrEmpty(this.companyManager.InstData.UtenteApplicativoAccettazione))
                istanceDTO.AccettazioneInformativa.UtenteApplicativo = this.companyManager.InstData.UtenteApplicativoAccettazione;

            if (!string.IsNullOrEmpty(this.companyManager.InstData.UtenteWindowsAccettazione))
                istanceDTO.AccettazioneInformativa.UtenteWindows = this.companyManager.InstData.UtenteWindowsAccettazione;

            if (!string.IsNullOrEmpty(this.companyManager.InstData.ComputerAccettazione))
                istanceDTO.AccettazioneInformativa.Computer = this.companyManager.InstData.ComputerAccettazione;

            // The user count is cast to int.
            istanceDTO.NumeroUtenti = (int)this.companyManager.InstData.NumeroUtenti;

            // Any positive SDK customization count is sent as just the flag 1; zero or less gives
            // 0.
            if (this.companyManager.InstData.PersonalizzazioniSDK > 0)
                istanceDTO.Personalizzazioni = 1;
            else
                istanceDTO.Personalizzazioni = 0;

            // Machine details are added only when a computer name is present, and then to exactly
            // one list: one client or one application server.
            if (!string.IsNullOrEmpty(this.companyManager.InstData.NomeComputer))
            {
                // The comparison is exact and case-sensitive; only the session name "Console"
                // counts as a client, and any other value is treated as an application server.
                if (this.companyManager.InstData.Sessione == "Console")
                {
                    // The hardware and software fields are filled the same way as in the
                    // application-server branch; only the target collection differs.
                    ClientDTO client = new ClientDTO();
                    client.MachineName = this.companyManager.InstData.NomeComputer;
                    client.Hardware.ProcessorDescription = this.companyManager.InstData.Processore;
                    client.Hardware.Core = this.companyManager.InstData.NumeroCore;
                    client.Hardware.LogicProcessor = this.companyManager.InstData.ProcessoreLogici;
                    client.Hardware.Display = this.companyManager.InstData.SchedaGrafica;
                    client.Hardware.DisplayMode = this.companyManager.InstData.RisoluzioneSchedaGrafica;
                    client.Hardware.RAM = this.companyManager.InstData.MemoriaFisica;
                    client.Software.OS = this.companyManager.InstData.SistemaOperativo;
                    client.Software.OSArchitecture = this.companyManager.InstData.ArchitetturaSistemaOperativo;
                    client.Software.OSVersion = this.companyManager.InstData.VersioneSistemaOperativo;
                    client.Software.OfficeVersion = this.companyManager.InstData.BuildMSOffice;
                    // Adds the entry to the collection; it does not replace one.
                    istanceDTO.Clients.Add(client);
                }
                else
                {
                    // The same installation fields are copied as in the client branch.
                    ApplicationServerDTO applicationServer = new ApplicationServerDTO();
                    applicationServer.MachineName = this.companyManager.InstData.NomeComputer;
                    applicationServer.Hardware.ProcessorDescription = this.companyManager.InstData.Processore;
                    applicationServer.Hardware.Core = this.companyManager.InstData.NumeroCore;
                    applicationServer.Hardware.LogicProcessor = this.companyManager.InstData.ProcessoreLogici;
                    applicationServer.Hardware.Display = this.companyManager.InstData.SchedaGrafica;
                    applicationServer.Hardware.DisplayMode = this.companyManager.InstData.RisoluzioneSchedaGrafica;
                    applicationServer.Hardware.RAM = this.companyManager.InstData.MemoriaFisica;
                    applicationServer.Software.OS = this.companyManager.InstData.SistemaOperativo;
                    applicationServer.Software.OSArchitecture = this.companyManager.InstData.ArchitetturaSistemaOperativo;
                    applicationServer.Software.OSVersion = this.companyManager.InstData.VersioneSistemaOperativo;
                    applicationServer.Software.OfficeVersion = this.companyManager.InstData.ReleaseMSOffice;
                    // This later assignment replaces the release value set just above, so
                    // OfficeVersion ends up holding BuildMSOffice, the same value the client
                    // branch sends.
                    applicationServer.Software.OfficeVersion = this.companyManager.InstData.BuildMSOffice;
                    istanceDTO.ApplicationServers.Add(applicationServer);
                }
            }

            // Server information is filled only when VersioneSQL contains non-whitespace text.
            if (!string.IsNullOrWhiteSpace(this.companyManager.InstData.VersioneSQL))
            {
                // The server machine name is the fixed literal "Pervasive", not a value read from
                // the installation data.
                istanceDTO.Server.ServerMachineName = "Pervasive";
                // Trailing padding is stripped from the SQL edition before it is sent.
                istanceDTO.Server.Software.SQLEdition = this.companyManager.InstData.VersioneSQL.TrimEnd();
            }

            return istanceDTO;
        }

        /// <summary>
        /// Returns a new CustomizationDTO with its default contents; no data is read from the
        /// CompanyManager.
        /// </summary>
        private CustomizationDTO GetCustomizations()
        {
            return new CustomizationDTO();
        }

        /// <summary>
        /// Produces one entry per company, in ListCompanyData order; with no companies the list is
        /// empty but still non-null.
        /// </summary>
        private List<CompanyInfoDTO> GetCounters()
        {
            List<CompanyInfoDTO> companyCounters = new List<CompanyInfoDTO>();

            foreach (CompanyData cd in this.companyManager.ListCompanyData)
            {
                companyCounters.Add(this.GetCounter(cd));
            }

            return companyCounters;
        }
        /// <summary>
        /// Builds one company's entry: identity text from CustData, enabled modules as stored, then
        /// the four sections produced by the mapping helpers below.
        /// </summary>
        private CompanyInfoDTO GetCounter(CompanyData cd)
        {
            CompanyInfoDTO companyInfoDTO = new CompanyInfoDTO();
            // TrimEnd removes trailing padding from the code, company name, VAT number and tax
            // code; leading spaces are kept.
            companyInfoDTO.CompanyName = cd.CodAzi.TrimEnd();
            companyInfoDTO.Description = cd.CustData.RagSoc.TrimEnd();
            companyInfoDTO.VatCode = cd.CustData.PartitaIVA.TrimEnd();
            companyInfoDTO.TaxCode = cd.CustData.CodiceFiscale.TrimEnd();
            // The module list is copied as stored, without trimming or conversion.
            companyInfoDTO.EnabledModules = cd.CustData.ModuliAzienda;
            companyInfoDTO.ConfigurationCounter = this.GetCompanyConfigurationInfo(cd);
            companyInfoDTO.GenericCounters = this.GetCompanyGenericCountersInfo(cd);
            companyInfoDTO.TransactionCounters = this.GetCompanyTransactionCountersInfo(cd);
            companyInfoDTO.FlagsCounters = this.GetCompanyFlagsInfo(cd);
            return companyInfoDTO;
        }
        /// <summary>
        /// Copies CompData into the configuration section one field per counter with int casts;
        /// several target names differ from the source names, so a rename must be matched field by
        /// field.
        /// </summary>
        private CompanyConfigurationDTO GetCompanyConfigurationInfo(CompanyData cd)
        {
            CompanyConfigurationDTO companyConfigurationDTO = new CompanyConfigurationDTO();
            // The custom chart-of-accounts value is sent as a count, cast like the other fields,
            // and not reduced to a flag.
            companyConfigurationDTO.PDCPersonalizzati = (int)cd.CompData.PdcPersonalizzato;
            companyConfigurationDTO.NumeroLivelliPDC = (int)cd.CompData.NumeroLivelliPDC;
            companyConfigurationDTO.NumeroAttivita = (int)cd.CompData.NumeroAttivita;
            companyConfigurationDTO.NumeroProgressiviIVA = (int)cd.CompData.NumeroProgressiviIVA;
            companyConfigurationDTO.NumeroProgressiviNonIVA = (int)cd.CompData.NumeroProgressiviNonIVA;
            companyConfigurationDTO.NumeroProgressiviEffetti = (int)cd.CompData.NumeroProgressiviEffetti;
            companyConfigurationDTO.NumeroDepositiMagazzini = (int)cd.CompData.NumeroDepositiMagazzini;
            companyConfigurationDTO.NumeroStampePersonalizzate = (int)cd.CompData.NumeroStampePersonalizzate;
            // The source count of custom queries fills the target field for custom query filters.
            companyConfigurationDTO.NumeroQueryFiltriPersonalizzati = (int)cd.CompData.NumeroQueryPersonalizzate;
            companyConfigurationDTO.NumeroAssiDiAnalisiCoGes = (int)cd.CompData.NumeroAssiAnalisiCoGes;
            companyConfigurationDTO.NumeroCubiBI = (int)cd.CompData.NumeroCubiBI;
            companyConfigurationDTO.NumeroCausaliDocumentoPersonalizzate = (int)cd.CompData.NumeroCausaliDocPersonalizzate;
            companyConfigurationDTO.NumeroCausaliPnPersonalizzate = (int)cd.CompData.NumeroCausaliPNPersonalizzate;
            companyConfigurationDTO.NumeroValuteGestite = (int)cd.CompData.NumeroValuteGestite;
            companyConfigurationDTO.NumeroCodiciIVAPersonalizzati = (int)cd.CompData.NumeroCodiciIVAPersonalizzati;
            companyConfigurationDTO.NumeroPuntiVendita = (int)cd.CompData.NumeroPuntiVendita;
            companyConfigurationDTO.RegimeIVA = (int)cd.CompData.RegimeIVA;
            return companyConfigurationDTO;
        }
        /// <summary>
        /// Copies RegiData into the generic-counter section with int casts; values are sent as
        /// stored, so any filtering implied by target names is not done here.
        /// </summary>
        private CompanyGenericCountersDTO GetCompanyGenericCountersInfo(CompanyData cd)
        {
            CompanyGenericCountersDTO companyGenericCountersDTO = new CompanyGenericCountersDTO();
            companyGenericCountersDTO.Clienti = (int)cd.RegiData.Clienti;
            companyGenericCountersDTO.Fornitori = (int)cd.RegiData.Fornitori;
            companyGenericCountersDTO.Agenti = (int)cd.RegiData.Agenti;
            companyGenericCountersDTO.DistintaBase = (int)cd.RegiData.DistintaBase;
            // Listini fills ListiniNonScaduti and Contratti fills ContrattiNonScaduti unchanged;
            // no expiry check happens in this method.
            companyGenericCountersDTO.ListiniNonScaduti = (int)cd.RegiData.Listini;
            companyGenericCountersDTO.ContrattiNonScaduti = (int)cd.RegiData.Contratti;
            companyGenericCountersDTO.Articoli = (int)cd.RegiData.Articoli;
            companyGenericCountersDTO.Percipienti = (int)cd.RegiData.Percipienti;
            companyGenericCountersDTO.ClientiSplitPayment = (int)cd.RegiData.ClientiSplitPayment;
            companyGenericCountersDTO.Lotti = (int)cd.RegiData.Lotti;
            companyGenericCountersDTO.CentriDiCosto = (int)cd.RegiData.CentriCosto;
            companyGenericCountersDTO.Barcode = (int)cd.RegiData.Barcode;
            companyGenericCountersDTO.StatisticheMagazzino = (int)cd.RegiData.StatisticheMagazzino;
            companyGenericCountersDTO.Varianti = (int)cd.RegiData.Varianti;
            companyGenericCountersDTO.Cespiti = (int)cd.RegiData.Cespiti;
            companyGenericCountersDTO.FornitoriSplitPayment = (int)cd.RegiData.FornitoriSplitPayment;
            companyGenericCountersDTO.Matricole = (int)cd.RegiData.Matricole;
            companyGenericCountersDTO.Commesse = (int)cd.RegiData.Commesse;
            companyGenericCountersDTO.RisorseDiProduzione = (int)cd.RegiData.RisorseProduzione;
            companyGenericCountersDTO.Dipendenti = (int)cd.RegiData.Dipendenti;
            companyGenericCountersDTO.ConfiguratoreArticoli = (int)cd.RegiData.ConfiguratoreArticoli;
            // The single ContributiSpeciali source value fills the combined CONAI_POLIECO target
            // field.
            companyGenericCountersDTO.ContributiSpecialiCONAI_POLIECO = (int)cd.RegiData.ContributiSpeciali;
            companyGenericCountersDTO.ArticoliComposti = (int)cd.RegiData.ArticoliComposti;
            companyGenericCountersDTO.StatisticheVendite = (int)cd.RegiData.StatisticheVendite;
            companyGenericCountersDTO.StatisticheAcquisti = (int)cd.RegiData.StatisticheAcquisti;
            return companyGenericCountersDTO;
        }
        /// <summary>
        /// Copies PeriData into the transaction-counter section with int casts, one target field
        /// per source field.
        /// </summary>
        private CompanyTransactionCountersDTO GetCompanyTransactionCountersInfo(CompanyData cd)
        {
            CompanyTransactionCountersDTO companyTransactionCountersDTO = new CompanyTransactionCountersDTO();
            companyTransactionCountersDTO.PrimaNota = (int)cd.PeriData.PrimaNota;
            companyTransactionCountersDTO.Intra = (int)cd.PeriData.Intra;
            // RateiERiscontri fills the target property named RateieRisconti; the two names are
            // spelled differently.
            companyTransactionCountersDTO.RateieRisconti = (int)cd.PeriData.RateiERiscontri;
            companyTransactionCountersDTO.BilancioCEE = (int)cd.PeriData.BilancioCEE;
            companyTransactionCountersDTO.LiquidazioniIVA = (int)cd.PeriData.LiquidazioniIVA;
            companyTransactionCountersDTO.DistintaEffetti = (int)cd.PeriData.DistintaEffetti;
            companyTransactionCountersDTO.MovimentiDiMagazzino = (int)cd.PeriData.MovimentiMagazzino;
            companyTransactionCountersDTO.LifoFifo = (int)cd.PeriData.LifoFifo;
            companyTransactionCountersDTO.OrdiniClienti = (int)cd.PeriData.OrdiniClienti;
            companyTransactionCountersDTO.OrdiniFornitori = (int)cd.PeriData.OrdiniFornitori;
            companyTransactionCountersDTO.DDT = (int)cd.PeriData.DDT;
            companyTransactionCountersDTO.Fatture = (int)cd.PeriData.Fatture;
            companyTransactionCountersDTO.Provvigioni = (int)cd.PeriData.Provvigioni;
            companyTransactionCountersDTO.Appalti = (int)cd.PeriData.Appalti;
            companyTransactionCountersDTO.DDTDiTrasferimento = (int)cd.PeriData.DDTTrasferimento;
            companyTransactionCountersDTO.PrimaNotaIVA = (int)cd.PeriData.PrimaNotaIVA;
            companyTransactionCountersDTO.PrimaNotaExtracontabile = (int)cd.PeriData.PrimaNotaExtracontabile;
            companyTransactionCountersDTO.Scontrini = (int)cd.PeriData.Scontrini;
            companyTransactionCountersDTO.Corrispettivi = (int)cd.PeriData.Corrispettivi;
            companyTransactionCountersDTO.Bilancio = (int)cd.PeriData.Bilancio;
            companyTransactionCountersDTO.RendicontoFinanziario = (int)cd.PeriData.RendicontoFinanziario;
            companyTransactionCountersDTO.SchedePercipienti = (int)cd.PeriData.SchedePercipienti;
            companyTransactionCountersDTO.MovimentiCespiti = (int)cd.PeriData.MovimentiCespiti;
            companyTransactionCountersDTO.MovimentiTesoreria = (int)cd.PeriData.MovimentiTesoreria;
            companyTransactionCountersDTO.RegistriIVA = (int)cd.PeriData.RegistriIVA;
            companyTransactionCountersDTO.PlafondUsato = (int)cd.PeriData.PlafondUsato;
            companyTransactionCountersDTO.LibroContabile = (int)cd.PeriData.LibroContabile;
            companyTransactionCountersDTO.LibroInventari = (int)cd.PeriData.LibroInventari;
            companyTransactionCountersDTO.CertificazioniUniche = (int)cd.PeriData.CertificazioniUniche;
            companyTransactionCountersDTO.PartiteScadenze = (int)cd.PeriData.PartiteScadenze;
            companyTransactionCountersDTO.DistintaPagamenti = (int)cd.PeriData.DistintaPagamenti;
            companyTransactionCountersDTO.Inventario = (int)cd.PeriData.Inventario;
            companyTransactionCountersDTO.PickingList = (int)cd.PeriData.PickingList;
            companyTransactionCountersDTO.Preventivi = (int)cd.PeriData.Preventivi;
            companyTransactionCountersDTO.RichiesteDiAcquisto = (int)cd.PeriData.RichiesteAcquisto;
            companyTransactionCountersDTO.OrdiniContoLavoro = (int)cd.PeriData.OrdiniContoLavoro;
            companyTransactionCountersDTO.FEPA = (int)cd.PeriData.Fepa;
            companyTransactionCountersDTO.MovimentiCoGesPN = (int)cd.PeriData.MovimentiCoGesPN;
            // The source MovimentiCoGesCicloAttivo fills the field named for both active and
            // passive cycles.
            companyTransactionCountersDTO.MovimentiCoGesCicloAttivoPassivo = (int)cd.PeriData.MovimentiCoGesCicloAttivo;
            companyTransactionCountersDTO.Budget = (int)cd.PeriData.Budget;
            companyTransactionCountersDTO.OrdiniDiLavoro = (int)cd.PeriData.OrdiniLavoro;
            companyTransactionCountersDTO.PianiDiProduzione = (int)cd.PeriData.PianiProduzione;
            companyTransactionCountersDTO.ProposteDiRiordino = (int)cd.PeriData.ProposteRiordino;
            return companyTransactionCountersDTO;
        }
        /// <summary>
        /// Builds the flags section: each boolean becomes 1 or 0, date fields are copied as they
        /// come, and count fields are cast to int.
        /// </summary>
        private CompanyFlagsDTO GetCompanyFlagsInfo(CompanyData cd)
        {
            CompanyFlagsDTO companyFlagsDTO = new CompanyFlagsDTO();
            // Every boolean in this method uses the same true → 1, false → 0 conversion.
            companyFlagsDTO.GestioneIVAAutotrasportatori = cd.CustData.FlagIVAAutotrasportatori ? 1 : 0;
            companyFlagsDTO.GestioneRegimeForfettario = cd.CustData.FlagRegimeForfettario ? 1 : 0;
            companyFlagsDTO.GestioneAgenzieDiViaggio = cd.CustData.FlagAgenzieViaggio ? 1 : 0;
            companyFlagsDTO.GestioneConai = cd.CustData.FlagConai ? 1 : 0;
            companyFlagsDTO.GestioneIntra = cd.CustData.FlagIntra ? 1 : 0;
            companyFlagsDTO.GestioneRitenute = cd.CustData.FlagRitenute ? 1 : 0;
            // The last-print and last-movement dates for the VAT registers are assigned without
            // conversion, so their type must match between CustData and the DTO.
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAVendite = cd.CustData.DataUltStampaRegIVAVen;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAAcquisti = cd.CustData.DataUltStampaRegIVAAcq;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVACorrispettiviScorporo = cd.CustData.DataUltStampaRegIVACorScor;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione = cd.CustData.DataUltStampaRegIVACorVent;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita = cd.CustData.DataUltStampaRegIVAIncFattEsigDiff;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita = cd.CustData.DataUltStampaRegIVAPagFattEsigDiff;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita = cd.CustData.DataUltStampaRegIVAFatVenEsigDiff;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita = cd.CustData.DataUltStampaRegIVAFatAcqEsigDiff;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVASospensione = cd.CustData.DataUltStampaRegIVASosp;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVAVenditeSplitPayment = cd.CustData.DataUltStampaRegIVAVenSplit;
            companyFlagsDTO.DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment = cd.CustData.DataUltStampaRegIVACorScorSplit;
            // The last VAT settlement date comes from the source field for the last print of the
            // settlement.
            companyFlagsDTO.DataUltimaLiquidazioneIVA = cd.CustData.DataUltStampaLiqIVA;
            companyFlagsDTO.DataUltimoMovimentoTipoRegistroIVAVendite = cd.CustData.DataUltProgrNumerazIVAVen;
            companyFlagsDTO.DataUltimoMovimentoTipoRegistroIVAAcquisti = cd.CustData.DataUltProgrNumerazIVAAcq;
            companyFlagsDTO.DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo = cd.CustData.DataUltProgrNumerazIVACorScor;
            companyFlagsDTO.DataUltimoMovimentoTipoRegistroIVASospensione = cd.CustData.DataUltProgrNumerazIVASosp;
            companyFlagsDTO.PlafondUtilizzato = cd.CustData.FlagPlafondUtilizzato ? 1 : 0;
            companyFlagsDTO.DataUltimaStampaLibroGiornale = cd.CustData.DataUltStampaLibroGiorn;
            // Counts in this section are cast to int like those in the counter helpers.
            companyFlagsDTO.NumeroClientiConPartite = (int)cd.CustData.NumeroClientiPartite;
            companyFlagsDTO.NumeroFornitoriConPartite = (int)cd.CustData.NumeroFornitoriPartite;
            companyFlagsDTO.PeriodicitaIVA = cd.CustData.FlagPeriodicitaIVA ? 1 : 0;
            companyFlagsDTO.GestioneMonteAcquistiUnico = cd.CustData.FlagGestMonteAcqUnico ? 1 : 0;
            companyFlagsDTO.GestioneProrata = cd.CustData.FlagProrata ? 1 : 0;
            companyFlagsDTO.ContabilizzEffettiDiretta = cd.CustData.FlagContabEffettiDiretta ? 1 : 0;
            companyFlagsDTO.GestioneDataCompetenzaIVA = cd.CustData.FlagGestDataCompIVA ? 1 : 0;
            companyFlagsDTO.VersamentoIVAQuartoTrimestre = cd.CustData.FlagVersIVA4Periodo ? 1 : 0;
            companyFlagsDTO.GestioneIVACassaEsigibilitaDifferita = cd.CustData.FlagIVACassaEsigDiff ? 1 : 0;
            companyFlagsDTO.GestioneIVASplitPayment = cd.CustData.FlagIVASplit ? 1 : 0;
            companyFlagsDTO.NumerazioneDDTPerDeposito = cd.CustData.FlagNumerazDDTperDep ? 1 : 0;
            companyFlagsDTO.NumerazioneOrdImpPerDeposito = cd.CustData.FlagNumerazOrdiniperDep ? 1 : 0;
            companyFlagsDTO.RiepilogoArticoliInFatturaDifferita = cd.CustData.FlagRiepArticFatDiff ? 1 : 0;
            companyFlagsDTO.GestioneScorporoIVADiFineFattura = cd.CustData.FlagScorpIVAFineFat ? 1 : 0;
            companyFlagsDTO.GestioneUltimiPrezziClientiFornitori = cd.CustData.FlagGestUltimiPrezziCliFor ? 1 : 0;
            companyFlagsDTO.GestioneContratti = cd.CustData.FlagGestContratti ? 1 : 0;
            companyFlagsDTO.GestioneSpeseAcquisto = cd.CustData.FlagSpeseAcquisto ? 1 : 0;
            companyFlagsDTO.GestioneOmaggioSpese = cd.CustData.FlagOmaggioSpese ? 1 : 0;
            companyFlagsDTO.GestioneLotti = cd.CustData.FlagLotti ? 1 : 0;
            companyFlagsDTO.GestioneFatturazioneElettronica = cd.CustData.FlagFatElettronica ? 1 : 0;
            companyFlagsDTO.NumeroClientiPA = (int)cd.CustData.NumeroClientiPA;
            companyFlagsDTO.NumeroClientiB2B = (int)cd.CustData.NumeroClientiB2B;
            companyFlagsDTO.GestioneOrdiniAFornitore = cd.CustData.FlagGestioneOrdiniFor ? 1 : 0;
            companyFlagsDTO.GestioneImpegniACliente = cd.CustData.FlagGestioneImpegniCli ? 1 : 0;
            companyFlagsDTO.NumeroRegistriIva = (int)cd.CustData.NumeroRegistriIVA;
            // The last warehouse compaction date is copied as stored, like the other dates in this
            // method.
            companyFlagsDTO.DataUltimoCompattamentoMagazzino = cd.CustData.DataUltCompattMagazzino;
            companyFlagsDTO.GestioneBarcode = cd.CustData.FlagUtilizzoBarcode ? 1 : 0;
            return companyFlagsDTO;
        }
    }
}
