/*
 * Turns an instance description, its customizations and a list of per-company data into one nested
 * statistics message. CreateStatMessage is the only public entry point: it creates the counter
 * setter from the instance's counters offset, then builds the message by descending through
 * CreateMessage, ConfigureSender, ConfigureInstallation and ConfigureNetwork, each filling a
 * sub-object that its caller already holds. The per-company Set methods and ConfigureUsage read
 * the _counterSetter field and the customization data, and only run after CreateStatMessage has
 * assigned it. The builder's date and communication id are fixed when it is constructed and are
 * shared by every message it produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelriVel.StatInfo.DTO;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Holds per-builder state (one communication id, one date string) and a counter setter that is
    /// replaced on every CreateStatMessage call, so an instance is meant to be used from one thread
    /// at a time.
    /// </summary>
    public class StatMessageBuilder
    {
        /// <summary>
        /// A new GUID string per builder, so every message built by the same instance carries the
        /// same communication id.
        /// </summary>
        protected String _communicationId;
        /// <summary>
        /// The construction-time date in yyyyMMdd form, reused for the activation, creation and
        /// update dates of each message.
        /// </summary>
        protected String _currentDate;
        /// <summary>
        /// Assigned at the start of CreateStatMessage; every Set method dereferences it, so calling
        /// them before that assignment would throw a NullReferenceException.
        /// </summary>
        protected CompanyCounterSetter _counterSetter;
        /// <summary>
        /// Captures local time once; a builder kept across midnight keeps stamping the earlier day
        /// while ExpireDate follows the call time.
        /// </summary>
        public StatMessageBuilder()
        {
            _currentDate = DateTime.Now.ToString("yyyyMMdd");
            _communicationId = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Builds the whole tree in one call and returns it; istanceDTO, customizations and
        /// companiesCountersDTO are all dereferenced, so none of them may be null.
        /// </summary>
        public StatisticMessage CreateStatMessage(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO)
        {
            // Rebuilt on every call because the offset belongs to the instance passed in, so
            // counters from a previous call's offset never leak into this one.
            _counterSetter = new CompanyCounterSetter(istanceDTO.CountersOffset);
            // The nested initializers without new set members of objects that StatisticMessage
            // already creates, and Messages = { ... } calls Add on the existing collection; if any
            // of those sub-objects were null this would throw rather than create it.
            return new StatisticMessage
            {
                StatContent = 
                { 
                    Transport =
                    { 
                        Communication = { CId = _communicationId, Messages = { CreateMessage(istanceDTO, customizations, companiesCountersDTO) } }
                    }
                }
            };
        }
        #region Private Methods
        #region CreateMessage
        /// <summary>
        /// Fills the message type, scheduling, sender and customer sections in that order and
        /// returns the new message with exactly one sender.
        /// </summary>
        private Message CreateMessage(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO)
        {
            Message newMessage = new Message();
            // First, Sender and Batch Info
            newMessage.MType.Batch = String.Format("{0}.{1}", istanceDTO.SenderProductId.ToString(), DateTime.Today.Month);
            // Uses DateTime.Today, like the month above, so both parts come from the call time
            // rather than the construction-time _currentDate.
            newMessage.MType.RefYear = DateTime.Today.Year;
            //
            newMessage.MType.Scheduling.ActivationDate = _currentDate;
            // Expiry is 90 calendar days after the moment of this call, formatted yyyyMMdd like
            // _currentDate.
            newMessage.MType.Scheduling.ExpireDate = DateTime.Now.AddDays(90).ToString("yyyyMMdd");
            // The next scheduled date is copied from the expiry, so both always hold the same
            // string.
            newMessage.MType.Scheduling.NextDate = newMessage.MType.Scheduling.ExpireDate;
            //
            ConfigureSender(istanceDTO, customizations, companiesCountersDTO, newMessage.Sender);
            // Now setting Body section (Customer)
            newMessage.Body.Customer.PIvaCliente = istanceDTO.PIvaCliente;
            newMessage.Body.Customer.CodiceLicenza = istanceDTO.ChiaveAttivazione;
            newMessage.Body.Customer.ChiaveAttivazione = istanceDTO.ChiaveAttivazione;
            newMessage.Body.Customer.CodiceProdotto = istanceDTO.CodiceProdotto;
            newMessage.Body.Customer.Matricola = istanceDTO.Matricola;
            // Creation and update dates are both the construction-time yyyyMMdd string, while the
            // acceptance date below uses a longer timestamp format.
            newMessage.Body.Customer.DataCreazione = _currentDate;
            newMessage.Body.Customer.DataAggiornamento = _currentDate;
            // Formats the acceptance timestamp as local date, a literal T, 24-hour time and
            // milliseconds, with no time-zone suffix.
            newMessage.Body.Customer.DataAccettazioneInformativa = istanceDTO.AccettazioneInformativa.Data.ToString("yyyy-MM-dd'T'HH:mm:ss.fff");
            newMessage.Body.Customer.UtenteApplicativoAccettazioneInformativa = istanceDTO.AccettazioneInformativa.UtenteApplicativo;
            newMessage.Body.Customer.UtenteWindowsAccettazioneInformativa = istanceDTO.AccettazioneInformativa.UtenteWindows;
            newMessage.Body.Customer.ComputerAccettazioneInformativa = istanceDTO.AccettazioneInformativa.Computer;
            return newMessage;
        }
        #endregion
        #region ConfigureSender
        /// <summary>
        /// Fills the sender by first building the installation (products, counters, usage) and then
        /// the network; the two parts do not depend on each other.
        /// </summary>
        private void ConfigureSender(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO, SenderInfo si)
        {
            // The same SenderProductId also feeds the batch string in CreateMessage.
            si.SenderType = istanceDTO.SenderProductId;
            // Passes the installation object owned by si, so ConfigureInstallation fills it in
            // place instead of returning a new one.
            ConfigureInstallation(istanceDTO, customizations, companiesCountersDTO, si.Installation);
            // Server may be null, but the client and application-server lists are iterated
            // directly and must not be null.
            ConfigureNetwork(istanceDTO.Server, istanceDTO.Clients, istanceDTO.ApplicationServers, si.System.Network);

        }
        #region ConfigureInstallation
        /// <summary>
        /// Builds the single product entry: identity, the tenant start item, one CompanyInfo per
        /// input company, instance-level counters, and usage data when customizations exist.
        /// </summary>
        private void ConfigureInstallation(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO, InstallationInfo installation)
        {
            // The installation id is CodiceProdotto combined with Matricola through +, and is
            // copied to the product CID so the two ids always match.
            installation.CId = istanceDTO.CodiceProdotto + istanceDTO.Matricola;
            installation.Products.Product.Name = istanceDTO.SenderProductName;
            installation.Products.Product.Release = istanceDTO.Release;
            installation.Products.Product.CID = installation.CId;
            // Stays null unless a managed licensee count is present, so the start item carries no
            // custom section in that case.
            TenantCustomInfo customInfo = null;
            // GenericCounter.UnmanagedValue marks a count as not managed; only a value different
            // from it produces a TenantCustomInfo.
            if (istanceDTO.NumeroLicenziatari != GenericCounter.UnmanagedValue)
            {
                customInfo = new TenantCustomInfo(istanceDTO.NumeroLicenziatari);
            }
            // Exactly one start item is added, with a fixed StartId of 1 and the tenant as its
            // description.
            installation.Products.Product.Items.Add(new StartInfo { StartId = 1, StartDescription = istanceDTO.Tenant, Custom = customInfo });
            // Each company is built independently; its five counter groups go through the shared
            // _counterSetter, so every company uses the same offset.
            foreach (CompanyInfoDTO companyCounters in companiesCountersDTO)
            {
                // Modules and activities travel in the company's custom section rather than as
                // counters.
                CompanyInfo newCompany = new CompanyInfo(companyCounters.CompanyName, companyCounters.VatCode, companyCounters.TaxCode, companyCounters.Description, new CompanyCustomInfo(companyCounters.EnabledModules, companyCounters.Activities));
                SetCompanyConfigurationCounters(companyCounters.ConfigurationCounter, newCompany);
                SetCompanyGenericCounters(companyCounters.GenericCounters, newCompany);
                SetCompanyTransactionCounters(companyCounters.TransactionCounters, newCompany);
                SetCompanyFlagsCounters(companyCounters.FlagsCounters, newCompany);
                // The E counters are optional per company; SetECompanyCounters returns without
                // adding anything when they are null.
                SetECompanyCounters(companyCounters.ECompanyCounters, newCompany);
                installation.Products.Product.Stats.Counters.Companies.Items.Add(newCompany);
            }
            // Set after the loop from the number of items actually added, so an empty company list
            // yields a count of 0.
            installation.Products.Product.Stats.Counters.Companies.Count = installation.Products.Product.Stats.Counters.Companies.Items.Count;
            // Instance-level counter ids are the IstanceCounterId value plus CountersOffset, for
            // example offset 100000 gives 109001; the value here equals the company count set just
            // above.
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)IstanceCounterId.NumeroAziende, companiesCountersDTO.Count));
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)IstanceCounterId.NumeroUtenti, istanceDTO.NumeroUtenti));
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)IstanceCounterId.Personalizzazioni, istanceDTO.Personalizzazioni));
            // When EIstanceInfo is null the four counters 9101 to 9104 are left out entirely, not
            // sent as zero.
            if (istanceDTO.EIstanceInfo != null)
            {
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)EIstanceCounterId.ConfiguredFreeFields, istanceDTO.EIstanceInfo.ConfiguredFreeFields));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)EIstanceCounterId.AccountSituationCEE, istanceDTO.EIstanceInfo.AccountSituationCEE));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)EIstanceCounterId.VATFileComunication, istanceDTO.EIstanceInfo.VATFileComunication));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)EIstanceCounterId.VATSettlement, istanceDTO.EIstanceInfo.VATSettlement));
            }
            // Usage is assigned only when HasCustomizations returns true; otherwise the product
            // keeps whatever Usage value it was created with.
            if (customizations.HasCustomizations())
            {
                installation.Products.Product.Stats.Usage = ConfigureUsage(customizations);
            }
        }
        #region ConfigureUsage
        /// <summary>
        /// Creates a fresh UsageInfo and assigns each customization list only when its source has
        /// entries, so an empty category leaves that list unassigned.
        /// </summary>
        private UsageInfo ConfigureUsage(CustomizationDTO customizations)
        {
            UsageInfo usageInfo = new UsageInfo();
            // CustomPrograms, CustomScripts and CustomExeRunFromMenu are read through Count, so
            // each must be non-null.
            if (customizations.CustomPrograms.Count > 0)
            {
                usageInfo.Customizations.Programs = new List<ProgramInfo>();
                foreach (ProgramDTO customProgram in customizations.CustomPrograms)
                {
                    // The program details are copied into an EProgramCustom, with the DLL name
                    // stored as ClassName.
                    EProgramCustom programCustom = new EProgramCustom();
                    programCustom.Subvoce = customProgram.Subvoce;
                    programCustom.ClassName = customProgram.DllName;
                    programCustom.ProgramType = customProgram.ProgramType;
                    programCustom.ReportType = customProgram.ReportType;
                    programCustom.ReportName = customProgram.ReportName;
                    programCustom.Module = customProgram.Module;
                    programCustom.UserParams = customProgram.UserParams;
                    // The program key joins Subvoce and DllName with an underscore, so Subvoce "A"
                    // and DllName "B.dll" give "A_B.dll"; two programs with the same pair both get
                    // added.
                    usageInfo.Customizations.Programs.Add(new ProgramInfo(1, customProgram.Subvoce + "_" + customProgram.DllName, customProgram.Description, programCustom));
                }
            }
            if (customizations.CustomScripts.Count > 0)
            {
                usageInfo.Customizations.Scripts = new List<ScriptInfo>();
                foreach (ScriptDTO customScript in customizations.CustomScripts)
                {
                    // Scripts are added as given, with no duplicate check, in source order.
                    usageInfo.Customizations.Scripts.Add(new ScriptInfo(1, customScript.PersId, customScript.ClassName));
                }
            }
            if (customizations.CustomExeRunFromMenu.Count > 0)
            {
                try
                {
                    // Only the first space-separated token of each ExeName is stored, so
                    // command-line arguments after the executable are dropped.
                    usageInfo.Customizations.ExtPrograms = new List<ExtProgramInfo>();
                    {
                        foreach(var executable in customizations.CustomExeRunFromMenu)
                        {
                            // Keeps one entry per executable token using case-sensitive equality:
                            // "tool.exe /a" then "tool.exe /b" add one entry for "tool.exe" with
                            // the first description, while "Tool.exe" would be added separately.
                            if (usageInfo.Customizations.ExtPrograms.Where(x=> x.ExeName == executable.ExeName.Split(' ')[0]).Count()==0)
                            {
                                // If ExeName were null, Split would throw here; the empty catch
                                // below discards the exception and the list keeps only the entries
                                // added before it.
                                usageInfo.Customizations.ExtPrograms.Add(new ExtProgramInfo(1, executable.ExeName.Split(' ')[0], executable.Description));
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return usageInfo;
        }
        #endregion
        /// <summary>
        /// Sends the per-company configuration counts, each under its CounterId, through the shared
        /// setter; the trailing notes are short field codes and are kept as they are.
        /// </summary>
        private void SetCompanyConfigurationCounters(CompanyConfigurationDTO ccc, CompanyInfo ci)
        {
            // How a value is stored, and how the offset applies, is decided by
            // CompanyCounterSetter.SetCompanyCounter; this method only chooses the id for each
            // field.
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroStampePersonalizzate, ccc.NumeroStampePersonalizzate);  //cpnum
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroQueryFiltriPersonalizzati, ccc.NumeroQueryFiltriPersonalizzati);  //cpnmq
            _counterSetter.SetCompanyCounter(ci, CounterId.PDCPersonalizzati, ccc.PDCPersonalizzati);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroLivelliPDC, ccc.NumeroLivelliPDC);  //cpnlv
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroAssiDiAnalisiCoGes, ccc.NumeroAssiDiAnalisiCoGes);  //cpnmc
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCubiBI, ccc.NumeroCubiBI);  //cpcbbi
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCausaliDocumentoPersonalizzate, ccc.NumeroCausaliDocumentoPersonalizzate);  //cpntd
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCausaliPnPersonalizzate, ccc.NumeroCausaliPnPersonalizzate);  //cpncm
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroAttivita, ccc.NumeroAttivita);  //cpnatt
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviIVA, ccc.NumeroProgressiviIVA);  //cpnpi
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviNonIVA, ccc.NumeroProgressiviNonIVA);  //cpnpn
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviEffetti, ccc.NumeroProgressiviEffetti);  //cpnpe
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroDepositiMagazzini, ccc.NumeroDepositiMagazzini);  //cpndm
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroValuteGestite, ccc.NumeroValuteGestite);  //cpnvl
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCodiciIVAPersonalizzati, ccc.NumeroCodiciIVAPersonalizzati);  //cpniv
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroPuntiVendita, ccc.NumeroPuntiVendita);  //cpnpv
            _counterSetter.SetCompanyCounter(ci, CounterId.RegimeIVA, ccc.RegimeIVA);  //cpliv
        }
        /// <summary>
        /// Sends the per-company master-data counts (customers, suppliers, items, lots and similar)
        /// in the same one-call-per-field way.
        /// </summary>
        private void SetCompanyGenericCounters(CompanyGenericCountersDTO cgc, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.Clienti, cgc.Clienti);  //Cltattivi            
            _counterSetter.SetCompanyCounter(ci, CounterId.Fornitori, cgc.Fornitori);  //Forattivi
            _counterSetter.SetCompanyCounter(ci, CounterId.Agenti, cgc.Agenti);  //Agenti
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaBase, cgc.DistintaBase);  //Distintabase
            _counterSetter.SetCompanyCounter(ci, CounterId.ListiniNonScaduti, cgc.ListiniNonScaduti);  //Listniatt
            _counterSetter.SetCompanyCounter(ci, CounterId.ContrattiNonScaduti, cgc.ContrattiNonScaduti);  //Ctrattiatt
            _counterSetter.SetCompanyCounter(ci, CounterId.Articoli, cgc.Articoli);  //Artatt
            _counterSetter.SetCompanyCounter(ci, CounterId.Varianti, cgc.Varianti);  //Variantiatt
            _counterSetter.SetCompanyCounter(ci, CounterId.Percipienti, cgc.Percipienti);  //Percipienti
            _counterSetter.SetCompanyCounter(ci, CounterId.Cespiti, cgc.Cespiti);  //Cespiti
            _counterSetter.SetCompanyCounter(ci, CounterId.ClientiSplitPayment, cgc.ClientiSplitPayment);  //Cltatt_in
            _counterSetter.SetCompanyCounter(ci, CounterId.FornitoriSplitPayment, cgc.FornitoriSplitPayment);  //Frwratt_in
            _counterSetter.SetCompanyCounter(ci, CounterId.Lotti, cgc.Lotti);  //Lotti
            _counterSetter.SetCompanyCounter(ci, CounterId.Matricole, cgc.Matricole);  //Matricole
            _counterSetter.SetCompanyCounter(ci, CounterId.Commesse, cgc.Commesse);  //Commesse
            _counterSetter.SetCompanyCounter(ci, CounterId.CentriDiCosto, cgc.CentriDiCosto);  //Centricosto
            // This Barcode counter is separate from EsisteAlmenoUnCodiceBarcode in the flags
            // group, which reads GestioneBarcode instead.
            _counterSetter.SetCompanyCounter(ci, CounterId.Barcode, cgc.Barcode);  //barcode
            _counterSetter.SetCompanyCounter(ci, CounterId.RisorseDiProduzione, cgc.RisorseDiProduzione);  //rispro
            _counterSetter.SetCompanyCounter(ci, CounterId.Dipendenti, cgc.Dipendenti);  //dipatt
            _counterSetter.SetCompanyCounter(ci, CounterId.ConfiguratoreArticoli, cgc.ConfiguratoreArticoli); //cfgat
            _counterSetter.SetCompanyCounter(ci, CounterId.ContributiSpecialiCONAI_POLIECO, cgc.ContributiSpecialiCONAI_POLIECO); //docfl
            _counterSetter.SetCompanyCounter(ci, CounterId.ArticoliComposti, cgc.ArticoliComposti);  //charcatt
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheMagazzino, cgc.StatisticheMagazzino);  //statm
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheVendite, cgc.StatisticheVendite);  //statv
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheAcquisti, cgc.StatisticheAcquisti);  //statf
        }
        /// <summary>
        /// Sends the per-company transaction and document counts, one SetCompanyCounter call per
        /// DTO field.
        /// </summary>
        private void SetCompanyTransactionCounters(CompanyTransactionCountersDTO ctc, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNota, ctc.PrimaNota);  //pnnu
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNotaIVA, ctc.PrimaNotaIVA);  //Movi
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNotaExtracontabile, ctc.PrimaNotaExtracontabile);  //pexnu
            _counterSetter.SetCompanyCounter(ci, CounterId.Scontrini, ctc.Scontrini);  //Scontrini
            _counterSetter.SetCompanyCounter(ci, CounterId.Corrispettivi, ctc.Corrispettivi);  //Corrispettivi
            // The DTO property is Intra while the id is INTRA; a separate INTRAAttivo id is sent
            // from the flags group.
            _counterSetter.SetCompanyCounter(ci, CounterId.INTRA, ctc.Intra);  //Intra
            _counterSetter.SetCompanyCounter(ci, CounterId.RateieRisconti, ctc.RateieRisconti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Bilancio, ctc.Bilancio);  //Bilancio
            _counterSetter.SetCompanyCounter(ci, CounterId.BilancioCEE, ctc.BilancioCEE);  //Bilanciocee
            _counterSetter.SetCompanyCounter(ci, CounterId.RendicontoFinanziario, ctc.RendicontoFinanziario);  //Rendiconti
            _counterSetter.SetCompanyCounter(ci, CounterId.SchedePercipienti, ctc.SchedePercipienti);  //Perinaznu
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCespiti, ctc.MovimentiCespiti);  //Moviac
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiTesoreria, ctc.MovimentiTesoreria);  //Movtesatt
            _counterSetter.SetCompanyCounter(ci, CounterId.RegistriIVA, ctc.RegistriIVA);  //Regginiva
            _counterSetter.SetCompanyCounter(ci, CounterId.LiquidazioniIVA, ctc.LiquidazioniIVA);  //Liviva
            // PlafondUsato comes from the transaction DTO; PlafondUtilizzato in the flags group is
            // a different CounterId read from a different DTO.
            _counterSetter.SetCompanyCounter(ci, CounterId.PlafondUsato, ctc.PlafondUsato);  //PlBasenProd
            _counterSetter.SetCompanyCounter(ci, CounterId.LibroContabile, ctc.LibroContabile);  //Librinpc
            _counterSetter.SetCompanyCounter(ci, CounterId.LibroInventari, ctc.LibroInventari);
            _counterSetter.SetCompanyCounter(ci, CounterId.CertificazioniUniche, ctc.CertificazioniUniche);  //CCZUni
            _counterSetter.SetCompanyCounter(ci, CounterId.PartiteScadenze, ctc.PartiteScadenze);  //ppttatt
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaEffetti, ctc.DistintaEffetti);  //distef
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaPagamenti, ctc.DistintaPagamenti);  //distpg
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiDiMagazzino, ctc.MovimentiDiMagazzino);  //Movm
            _counterSetter.SetCompanyCounter(ci, CounterId.Inventario, ctc.Inventario);  //Giacatt
            _counterSetter.SetCompanyCounter(ci, CounterId.LifoFifo, ctc.LifoFifo);  //Lifocatt
            _counterSetter.SetCompanyCounter(ci, CounterId.PickingList, ctc.PickingList);  //picking
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniClienti, ctc.OrdiniClienti);  //ordcatt
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniFornitori, ctc.OrdiniFornitori);  //ordfatt
            _counterSetter.SetCompanyCounter(ci, CounterId.Preventivi, ctc.Preventivi);  //preatt
            _counterSetter.SetCompanyCounter(ci, CounterId.RichiesteDiAcquisto, ctc.RichiesteDiAcquisto);  //reqatt
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniContoLavoro, ctc.OrdiniContoLavoro);  //lavatt
            _counterSetter.SetCompanyCounter(ci, CounterId.DDT, ctc.DDT);  //Ddtc         
            _counterSetter.SetCompanyCounter(ci, CounterId.Fatture, ctc.Fatture);  //Doctn
            _counterSetter.SetCompanyCounter(ci, CounterId.FEPA, ctc.FEPA);
            _counterSetter.SetCompanyCounter(ci, CounterId.Provvigioni, ctc.Provvigioni);  //Provvatt
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCoGesPN, ctc.MovimentiCoGesPN);  //movmca
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCoGesCicloAttivoPassivo, ctc.MovimentiCoGesCicloAttivoPassivo);  //movmcf
            _counterSetter.SetCompanyCounter(ci, CounterId.Budget, ctc.Budget);  //biatt
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniDiLavoro, ctc.OrdiniDiLavoro);  //docpodlatt
            _counterSetter.SetCompanyCounter(ci, CounterId.PianiDiProduzione, ctc.PianiDiProduzione);  //docpianatt
            _counterSetter.SetCompanyCounter(ci, CounterId.ProposteDiRiordino, ctc.ProposteDiRiordino);  //prolatt
            _counterSetter.SetCompanyCounter(ci, CounterId.Appalti, ctc.Appalti);  //docpolcatt
            _counterSetter.SetCompanyCounter(ci, CounterId.DDTDiTrasferimento, ctc.DDTDiTrasferimento);  //Ddtt  
        }
        /// <summary>
        /// Sends the per-company settings group, whose fields are named for flags, last-print and
        /// last-movement dates, and some counts, all through the same SetCompanyCounter call.
        /// </summary>
        private void SetCompanyFlagsCounters(CompanyFlagsDTO cf, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.IVAAutotrasportatori, cf.GestioneIVAAutotrasportatori);  //iva7
            _counterSetter.SetCompanyCounter(ci, CounterId.RegimeForfettario, cf.GestioneRegimeForfettario);  //rpis4
            _counterSetter.SetCompanyCounter(ci, CounterId.AgenzieDiViaggio, cf.GestioneAgenzieDiViaggio);
            _counterSetter.SetCompanyCounter(ci, CounterId.CONAIAttivo, cf.GestioneConai);  //eco
            _counterSetter.SetCompanyCounter(ci, CounterId.INTRAAttivo, cf.GestioneIntra);  //ratt
            _counterSetter.SetCompanyCounter(ci, CounterId.RITENUTEAttive, cf.GestioneRitenute);  //pratt
            // The date fields run in a fixed sequence by register type; each has its own
            // CounterId, so adding a register type needs a new id rather than reusing one.
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAVendite, cf.DataUltimaStampaTipoRegistroIVAVendite);  //vendita
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAAcquisti, cf.DataUltimaStampaTipoRegistroIVAAcquisti);  //acquisti
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviScorporo, cf.DataUltimaStampaTipoRegistroIVACorrispettiviScorporo);  //corrs
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione, cf.DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione);  //corrv
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita);  //nced
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita);  //paged
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita);  //vened
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita);  //acqd
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVASospensione, cf.DataUltimaStampaTipoRegistroIVASospensione);  //sosp
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAVenditeSplitPayment, cf.DataUltimaStampaTipoRegistroIVAVenditeSplitPayment);  //ven_in
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment, cf.DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment);  //corrs_in
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaLiquidazioneIVA, cf.DataUltimaLiquidazioneIVA);  //liquiva
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVAVendite, cf.DataUltimoMovimentoTipoRegistroIVAVendite);  //ultmovven
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVAAcquisti, cf.DataUltimoMovimentoTipoRegistroIVAAcquisti);  //ultmovacq
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo, cf.DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo);  //ultmovcorr
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVASospensione, cf.DataUltimoMovimentoTipoRegistroIVASospensione);  //ultmovsosp
            _counterSetter.SetCompanyCounter(ci, CounterId.PlafondUtilizzato, cf.PlafondUtilizzato);  //plafond
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaLibroGiornale, cf.DataUltimaStampaLibroGiornale);  //ulttlgmov
            // Counts of customers and suppliers with open items are sent from the flags DTO, not
            // from the generic counters group.
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiConPartite, cf.NumeroClientiConPartite);  //clp
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroFornitoriConPartite, cf.NumeroFornitoriConPartite);  //frp
            _counterSetter.SetCompanyCounter(ci, CounterId.PeriodicitaIVA, cf.PeriodicitaIVA);  //peri
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneMonteAcquistiUnico, cf.GestioneMonteAcquistiUnico);  //mcu
            _counterSetter.SetCompanyCounter(ci, CounterId.Prorata, cf.GestioneProrata);  //prorat
            _counterSetter.SetCompanyCounter(ci, CounterId.ContabilizzEffettiDiretta, cf.ContabilizzEffettiDiretta);  //effdir
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneDataCompetenzaIVA, cf.GestioneDataCompetenzaIVA);  //celiva
            _counterSetter.SetCompanyCounter(ci, CounterId.VersamentoIVAQuartoTrimestre, cf.VersamentoIVAQuartoTrimestre);  //iva4
            _counterSetter.SetCompanyCounter(ci, CounterId.IVACassaEsigibilitaDifferita, cf.GestioneIVACassaEsigibilitaDifferita);  //ccd
            _counterSetter.SetCompanyCounter(ci, CounterId.IVASplitPayment, cf.GestioneIVASplitPayment);  //scissp
            _counterSetter.SetCompanyCounter(ci, CounterId.NumerazioneDDTPerDeposito, cf.NumerazioneDDTPerDeposito);  //nddtmg
            _counterSetter.SetCompanyCounter(ci, CounterId.NumerazioneOrdImpPerDeposito, cf.NumerazioneOrdImpPerDeposito);  //noimmg
            _counterSetter.SetCompanyCounter(ci, CounterId.RiepilogoArticoliInFatturaDifferita, cf.RiepilogoArticoliInFatturaDifferita);  //rariff
            _counterSetter.SetCompanyCounter(ci, CounterId.ScorporoIVADiFineFattura, cf.GestioneScorporoIVADiFineFattura);  //scivad
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneUltimiPrezziCliFor, cf.GestioneUltimiPrezziClientiFornitori);  //geprc
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneContratti, cf.GestioneContratti);
            _counterSetter.SetCompanyCounter(ci, CounterId.SpeseAcquisto, cf.GestioneSpeseAcquisto);  //spacq
            _counterSetter.SetCompanyCounter(ci, CounterId.OmaggioSpese, cf.GestioneOmaggioSpese);  //spomg
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneLotti, cf.GestioneLotti);  //gelot
            _counterSetter.SetCompanyCounter(ci, CounterId.FatturazioneElettronica, cf.GestioneFatturazioneElettronica);  //fatel
            // Counts of public-administration and B2B customers also come from the flags DTO.
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiPA, cf.NumeroClientiPA);  //numcli
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiB2B, cf.NumeroClientiB2B);  //numapst                  
            _counterSetter.SetCompanyCounter(ci, CounterId.GestitiOrdiniAFornitore, cf.GestioneOrdiniAFornitore);  //ordfor
            _counterSetter.SetCompanyCounter(ci, CounterId.GestitiImpegniACliente, cf.GestioneImpegniACliente);  //impcli
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroRegistriIva, cf.NumeroRegistriIva);  //nregiv
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoCompattamentoMagazzino, cf.DataUltimoCompattamentoMagazzino);  //ultcomp
            _counterSetter.SetCompanyCounter(ci, CounterId.EsisteAlmenoUnCodiceBarcode, cf.GestioneBarcode);  //barcode
        }
        /// <summary>
        /// Optional group: a null DTO means nothing is sent for this company, not zeros.
        /// </summary>
        private void SetECompanyCounters(ECompanyCountersDTO eCompanyCounters, CompanyInfo ci)
        {
            if (eCompanyCounters == null)
            {
                return;
            }
            // Uses SetCounter with the ECompanyCounterId ids 2001 to 2010 instead of CounterId
            // members, so each new field here needs an id that no other counter in the company uses.
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.CaseSensitiveParts, eCompanyCounters.CaseSensitiveParts);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.PartConfigurations, eCompanyCounters.PartConfigurations);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.EmailAdressees, eCompanyCounters.EmailAdressees);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.CustomerSupplierSubAccounts, eCompanyCounters.CustomerSupplierSubAccounts);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.Accountings, eCompanyCounters.Accountings);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.AdvancePayments, eCompanyCounters.AdvancePayments);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.ItemsOnGenericAccounts, eCompanyCounters.ItemsOnGenericAccounts);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.WhareHouseDocsWithStateFlow, eCompanyCounters.WhareHouseDocsWithStateFlow);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.OrdersWithStateFlow, eCompanyCounters.OrdersWithStateFlow);
            _counterSetter.SetCounter(ci, (int)ECompanyCounterId.ActiveOutwork, eCompanyCounters.ActiveOutwork);
        }
        /// <summary>
        /// Adds the database server first when present, then every client, then every application
        /// server, all as ClientInfo items in one list.
        /// </summary>
        private void ConfigureNetwork(ServerDTO server, List<ClientDTO> clients, List<ApplicationServerDTO> applicationServers, NetworkInfo network)
        {
            if (server != null)
            {
                // A null server just skips this entry; the client and application-server loops
                // below still run.
                network.Items.Add(CreateClientInfoFromServerDTO(server));
            }
            foreach (ClientDTO client in clients)
            {
                network.Items.Add(CreateClientInfoFromClientDTO(client));
            }
            foreach (ApplicationServerDTO applicationServer in applicationServers)
            {
                network.Items.Add(CreateClientInfoFromApplicationServerDTO(applicationServer));
            }
        }
        /// <summary>
        /// Maps the database server to a ClientInfo of type DBServer with only processor count and
        /// RAM for hardware, plus the OS and SQL Server fields.
        /// </summary>
        private static ClientInfo CreateClientInfoFromServerDTO(ServerDTO server)
        {
            // The nested Hardware and Software initializers fill objects that ClientInfo already
            // creates; server.Hardware and server.Software must be non-null.
            return new ClientInfo
            {
                Type = ClientInfo.ClientType.DBServer,
                Name = server.ServerMachineName,
                Hardware =
                { 
                    LogicProcessor = server.Hardware.LogicProcessor,
                    RAM = server.Hardware.RAM
                },
                Software =
                {
                    OSVersion = server.Software.OSVersion,
                    SQLNumericVersion = server.Software.SQLVersionNumber,
                    SQLLanguage = server.Software.SQLCollation,
                    SQLEdition = server.Software.SQLEdition
                }
            };
        }
        /// <summary>
        /// Maps a client machine to a ClientInfo of type Client with full processor, display and
        /// software data.
        /// </summary>
        private static ClientInfo CreateClientInfoFromClientDTO(ClientDTO client)
        {
            return new ClientInfo
            {
                Type = ClientInfo.ClientType.Client,
                Name = client.MachineName,
                Hardware =
                {
                    Processor = client.Hardware.ProcessorDescription,
                    Core = client.Hardware.Core.ToString(),
                    LogicProcessor = client.Hardware.LogicProcessor.ToString(),
                    RAM = client.Hardware.RAM,
                    Display = client.Hardware.Display,
                    DisplayMode = client.Hardware.DisplayMode
                },
                Software =
                {
                    OS = client.Software.OS,
                    OSVersion = client.Software.OSVersion,
                    OSArchitecture = client.Software.OSArchitecture,
                    OfficeVersion = client.Software.OfficeVersion
                }
            };
        }
        /// <summary>
        /// Same mapping as for clients, field by field, except that the type is AppServer; a change
        /// to one of the two mappings should usually be made to the other.
        /// </summary>
        private static ClientInfo CreateClientInfoFromApplicationServerDTO(ApplicationServerDTO appServer)
        {
            return new ClientInfo
            {
                Type = ClientInfo.ClientType.AppServer,
                Name = appServer.MachineName,
                Hardware =
                {
                    Processor = appServer.Hardware.ProcessorDescription,
                    Core = appServer.Hardware.Core.ToString(),
                    LogicProcessor = appServer.Hardware.LogicProcessor.ToString(),
                    RAM = appServer.Hardware.RAM,
                    Display = appServer.Hardware.Display,
                    DisplayMode = appServer.Hardware.DisplayMode
                },
                Software =
                {
                    OS = appServer.Software.OS,
                    OSVersion = appServer.Software.OSVersion,
                    OSArchitecture = appServer.Software.OSArchitecture,
                    OfficeVersion = appServer.Software.OfficeVersion
                }
            };
        }
        #endregion
        #endregion
        #endregion
    }
}
