/*
 * Builds one StatisticMessage that describes an installation: its identity, the data of its
 * acceptance of the information notice, usage counters for each company, optional customizations
 * and the machines on its network. CreateStatMessage is the only public method. It creates a fresh
 * CompanyCounterSetter from the instance's CountersOffset, then works down through CreateMessage,
 * ConfigureSender, ConfigureInstallation and ConfigureNetwork, and each of these fills existing
 * sub-objects of the message in place. The communication id and the yyyyMMdd date are fixed when
 * the builder is constructed, so every message from one builder shares them, while the batch
 * month, reference year and expiry are read from the clock at build time. All per-company Set*
 * helpers write through the shared _counterSetter field, so they depend on CreateStatMessage
 * having set it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelriVel.StatInfo.DTO;
 
namespace BelriVel.StatInfo
{
    public class StatMessageBuilder
    {
        /// <summary>
        /// Set once per builder instance, so repeated CreateStatMessage calls on the same builder
        /// all carry the same CId.
        /// </summary>
        protected string _communicationId;
        /// <summary>
        /// Construction date as yyyyMMdd. It feeds ActivationDate, DataCreazione and
        /// DataAggiornamento, so these show the day the builder was created rather than the day the
        /// message was built.
        /// </summary>
        protected string _currentDate;

        /// <summary>
        /// Replaced on every CreateStatMessage call and read by every Set* method; it is null until
        /// the first call.
        /// </summary>
        protected CompanyCounterSetter _counterSetter;

        /// <summary>
        /// Captures the date and a new GUID string once; a builder kept across midnight still
        /// stamps its earlier date.
        /// </summary>
        public StatMessageBuilder()
        {
            _currentDate = DateTime.Now.ToString("yyyyMMdd");
            _communicationId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Creates the counter setter before building anything, because ConfigureInstallation's
        /// per-company helpers call it. The nested initializers without new write into the
        /// StatContent, Transport and Communication objects that StatisticMessage already holds,
        /// and Messages = { ... } calls Add on an existing collection. The result therefore holds
        /// exactly one Message, stamped with the builder's CId.
        /// </summary>
        public StatisticMessage CreateStatMessage(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO)
        {
            _counterSetter = new CompanyCounterSetter(istanceDTO.CountersOffset);
            return new StatisticMessage
            {
                StatContent =
                {
                    Transport =
                    {
                        Communication =
                        {
                            CId = _communicationId, 
                            Messages = { CreateMessage(istanceDTO, customizations, companiesCountersDTO) }
                        }
                    }
                }
            };           
        }

        /// <summary>
        /// Fills the message header, then the sender tree, then the customer block, and returns the
        /// message. Only the header's month, year and expiry come from the clock at this moment;
        /// the other dates reuse _currentDate.
        /// </summary>
        private Message CreateMessage(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO)
        {
            var m = new Message();

            // Month is formatted without padding, so a sender product id of 7 in March gives "7.3"
            // and in November gives "7.11".
            m.MType.Batch = string.Format("{0}.{1}", istanceDTO.SenderProductId, DateTime.Today.Month);
            m.MType.RefYear = DateTime.Today.Year;
            m.MType.Scheduling.ActivationDate = _currentDate;
            // Expiry is 90 days after build time, in the same yyyyMMdd form as the activation
            // date; NextDate below copies this string instead of computing it again.
            m.MType.Scheduling.ExpireDate = DateTime.Now.AddDays(90).ToString("yyyyMMdd");
            m.MType.Scheduling.NextDate = m.MType.Scheduling.ExpireDate;

            ConfigureSender(istanceDTO, customizations, companiesCountersDTO, m.Sender);

            m.Body.Customer.PIvaCliente = istanceDTO.PIvaCliente;
            m.Body.Customer.CodiceLicenza = istanceDTO.ChiaveAttivazione;
            m.Body.Customer.ChiaveAttivazione = istanceDTO.ChiaveAttivazione;
            m.Body.Customer.CodiceProdotto = istanceDTO.CodiceProdotto;
            m.Body.Customer.Matricola = istanceDTO.Matricola;
            // Creation and update dates are both the builder's construction date.
            m.Body.Customer.DataCreazione = _currentDate;
            m.Body.Customer.DataAggiornamento = _currentDate;

            // Written with a literal T between date and time and three-digit milliseconds, with no
            // time-zone offset.
            m.Body.Customer.DataAccettazioneInformativa = istanceDTO.AccettazioneInformativa.Data.ToString("yyyy-MM-dd'T'HH:mm:ss.fff");
            m.Body.Customer.UtenteApplicativoAccettazioneInformativa = istanceDTO.AccettazioneInformativa.UtenteApplicativo;
            m.Body.Customer.UtenteWindowsAccettazioneInformativa = istanceDTO.AccettazioneInformativa.UtenteWindows;
            m.Body.Customer.ComputerAccettazioneInformativa = istanceDTO.AccettazioneInformativa.Computer;

            return m;
        }

        /// <summary>
        /// Sets the sender type from the product id, then fills installation data before the
        /// network list. Both write only into sub-objects of si, so their order does not change the
        /// result.
        /// </summary>
        private void ConfigureSender(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO, SenderInfo si)
        {
            si.SenderType = istanceDTO.SenderProductId;
            
            ConfigureInstallation(istanceDTO, customizations, companiesCountersDTO, si.Installation);

            ConfigureNetwork(istanceDTO.Server, istanceDTO.Clients, istanceDTO.ApplicationServers, si.System.Network);
        }
        /// <summary>
        /// Fills the installation identity, a single tenant entry, one CompanyInfo per input
        /// company, the installation-level counters and, when present, the customization usage
        /// block.
        /// </summary>
        private void ConfigureInstallation(IstanceDTO istanceDTO, CustomizationDTO customizations, List<CompanyInfoDTO> companiesCountersDTO, InstallationInfo installation)
        {
            // The product's CID below copies this value, so installation and product always carry
            // the same identifier.
            installation.CId = istanceDTO.CodiceProdotto + istanceDTO.Matricola;

            installation.Products.Product.Name = istanceDTO.SenderProductName;
            installation.Products.Product.Release = istanceDTO.Release;
            installation.Products.Product.CID = installation.CId;

            // Custom stays null unless the licensee count differs from
            // GenericCounter.UnmanagedValue, so an unmanaged count leaves the tenant entry without
            // custom info.
            TenantCustomInfo tci = null;
            if (istanceDTO.NumeroLicenziatari != GenericCounter.UnmanagedValue)
            {
                tci = new TenantCustomInfo(istanceDTO.NumeroLicenziatari);
            }
            // Exactly one StartInfo is added, always with StartId 1 and the tenant as its
            // description.
            installation.Products.Product.Items.Add(new StartInfo { StartId = 1, StartDescription = istanceDTO.Tenant, Custom = tci});
            
            // A null companiesCountersDTO throws here. An empty list adds no companies and leads
            // to a company count of 0 and a NumeroAziende counter of 0.
            foreach (CompanyInfoDTO cci in companiesCountersDTO)
            {
                // The enabled modules are wrapped in CustomEnableFeatures when the CompanyInfo is
                // constructed; counters are added afterwards by the helpers below.
                CompanyInfo ci = new CompanyInfo(cci.CompanyName, cci.VatCode, cci.TaxCode, cci.Description, new CustomEnableFeatures(cci.EnabledModules));

                // Fills each counter group into ci in turn: configuration, generic, transaction
                // and flags. The E-company group comes last and is skipped when its DTO is null.
                SetCompanyConfigurationCounters(cci.ConfigurationCounter, ci);
                SetCompanyGenericCounters(cci.GenericCounters, ci);
                SetCompanyTransactionCounters(cci.TransactionCounters, ci);
                SetCompanyFlagsCounters(cci.FlagsCounters, ci);

                SetECompanyCounters(cci.ECompanyCounters, ci);

                installation.Products.Product.Stats.Counters.Companies.Items.Add(ci);
            }
            // Taken from Items.Count after the loop, so it equals the number of companies added,
            // which is companiesCountersDTO.Count.
            installation.Products.Product.Stats.Counters.Companies.Count = installation.Products.Product.Stats.Counters.Companies.Items.Count;

            // The counter id here is computed as CountersOffset plus the enum value, so an offset
            // of 1000 and an enum value of 5 give id 1005. The first constructor argument is 1 for
            // every counter in this method.
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.NumeroAziende, companiesCountersDTO.Count));
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.Utenti, istanceDTO.NumeroUtenti));
            installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.Personalizzazioni, istanceDTO.Personalizzazioni));

            // With no EIstanceInfo, these four counters are left out entirely, not sent as zero.
            if (istanceDTO.EIstanceInfo != null)
            {
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.ConfiguratoreCampiLiberi, istanceDTO.EIstanceInfo.ConfiguredFreeFields));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.ModelloSituazioneContabileCEE, istanceDTO.EIstanceInfo.AccountSituationCEE));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.CommunicazioneLiquidazioneIVA, istanceDTO.EIstanceInfo.VATFileComunication));
                installation.Products.Product.Stats.Counters.Items.Add(new GenericCounter(1, istanceDTO.CountersOffset + (int)CounterId.AvvisoLiquidazioneIVA, istanceDTO.EIstanceInfo.VATSettlement));
            }

            // When no customizations are reported, Usage is not assigned and keeps whatever the
            // product object already holds.
            if (customizations.HasCustomizations())
            {
                installation.Products.Product.Stats.Usage = ConfigureUsage(customizations);
            }
        }

        /// <summary>
        /// Builds the usage block from the three customization lists. Each list on the result is
        /// created only when its source list is non-empty, so an empty source leaves that property
        /// as UsageInfo defines it.
        /// </summary>
        private UsageInfo ConfigureUsage(CustomizationDTO customizations)
        {
            UsageInfo usage = new UsageInfo();
            // Count is read outside any try, so a null CustomPrograms list throws to the caller.
            if (customizations.CustomPrograms.Count > 0)
            {
                    usage.Customizations.Programs = new List<ProgramInfo>();
                    foreach (ProgramDTO program in customizations.CustomPrograms)
                    {
                        // Copies the program's fields into the custom payload, placing DllName in
                        // ClassName.
                        EProgramCustom eProgramCustom = new EProgramCustom();
                        eProgramCustom.Subvoce = program.Subvoce;
                        eProgramCustom.ClassName = program.DllName;
                        eProgramCustom.ProgramType = program.ProgramType;
                        eProgramCustom.ReportType = program.ReportType;
                        eProgramCustom.ReportName = program.ReportName;
                        eProgramCustom.Module = program.Module;
                        eProgramCustom.UserParams = program.UserParams;

                        // The program key joins Subvoce and DllName with an underscore, so Subvoce
                        // "A" and DllName "B.dll" give "A_B.dll".
                        usage.Customizations.Programs.Add(new ProgramInfo(1, program.Subvoce + "_" + program.DllName, program.Description, eProgramCustom));
                    }
            }

            if (customizations.CustomScripts.Count > 0)
            {
                    usage.Customizations.Scripts = new List<ScriptInfo>();
                    foreach (ScriptDTO script in customizations.CustomScripts)
                    {
                        // One ScriptInfo per script with no deduplication, so duplicate scripts
                        // appear twice.
                        usage.Customizations.Scripts.Add(new ScriptInfo(1, script.PersId, script.ClassName));
                    }
            }
            
            if (customizations.CustomExeRunFromMenu.Count > 0)
            {
                // Any exception in this block is swallowed. Because the list is assigned before
                // the loop, the entries added before a failure stay in the result and the rest are
                // dropped.
                try
                {
                    usage.Customizations.ExtPrograms = new List<ExtProgramInfo>();
                    foreach (ExternalProgramDTO executable in customizations.CustomExeRunFromMenu)
                    {
                        // Only the text before the first space counts as the executable name, so
                        // "run.exe /a" and "run.exe /b" give one entry "run.exe" with the
                        // description of the first one seen. A null ExeName throws here and ends
                        // the loop through the catch below.
                        if (usage.Customizations.ExtPrograms.Where(x => x.ExeName == executable.ExeName.Split(' ')[0]).Count() == 0)
                        {
                            usage.Customizations.ExtPrograms.Add(new ExtProgramInfo(1, executable.ExeName.Split(' ')[0], executable.Description));
                        }
                    }
                }
                catch { }
            }

            return usage;
        }

        /// <summary>
        /// Passes each configuration value to the setter with its CounterId; how the id and value
        /// become a counter on ci is decided by the CompanyCounterSetter built from CountersOffset.
        /// A null ccc throws at the first line.
        /// </summary>
        private void SetCompanyConfigurationCounters(CompanyConfigurationDTO ccc, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroStampePersonalizzate, ccc.NumeroStampePersonalizzate);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroQueryFiltriPersonalizzati, ccc.NumeroQueryFiltriPersonalizzati);
            _counterSetter.SetCompanyCounter(ci, CounterId.PDCPersonalizzati, ccc.PDCPersonalizzati);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroLivelliPDC, ccc.NumeroLivelliPDC);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroAssiDiAnalisiCoGes, ccc.NumeroAssiDiAnalisiCoGes);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCubiBI, ccc.NumeroCubiBI);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCausaliDocumentoPersonalizzate, ccc.NumeroCausaliDocumentoPersonalizzate);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCausaliPnPersonalizzate, ccc.NumeroCausaliPnPersonalizzate);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroAttivita, ccc.NumeroAttivita);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviIVA, ccc.NumeroProgressiviIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviNonIVA, ccc.NumeroProgressiviNonIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroProgressiviEffetti, ccc.NumeroProgressiviEffetti);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroDepositiMagazzini, ccc.NumeroDepositiMagazzini);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroValuteGestite, ccc.NumeroValuteGestite);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroCodiciIVAPersonalizzati, ccc.NumeroCodiciIVAPersonalizzati);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroPuntiVendita, ccc.NumeroPuntiVendita);
            _counterSetter.SetCompanyCounter(ci, CounterId.RegimeIVA, ccc.RegimeIVA);
        }

        /// <summary>
        /// Same pattern as the configuration group: one SetCompanyCounter call for each generic
        /// count of records on the company.
        /// </summary>
        private void SetCompanyGenericCounters(CompanyGenericCountersDTO cgc, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.Clienti, cgc.Clienti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Fornitori, cgc.Fornitori);
            _counterSetter.SetCompanyCounter(ci, CounterId.Agenti, cgc.Agenti);
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaBase, cgc.DistintaBase);
            _counterSetter.SetCompanyCounter(ci, CounterId.ListiniNonScaduti, cgc.ListiniNonScaduti);
            _counterSetter.SetCompanyCounter(ci, CounterId.ContrattiNonScaduti, cgc.ContrattiNonScaduti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Articoli, cgc.Articoli);
            _counterSetter.SetCompanyCounter(ci, CounterId.Varianti, cgc.Varianti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Percipienti, cgc.Percipienti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Cespiti, cgc.Cespiti);
            _counterSetter.SetCompanyCounter(ci, CounterId.ClientiSplitPayment, cgc.ClientiSplitPayment);
            _counterSetter.SetCompanyCounter(ci, CounterId.FornitoriSplitPayment, cgc.FornitoriSplitPayment);
            _counterSetter.SetCompanyCounter(ci, CounterId.Lotti, cgc.Lotti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Matricole, cgc.Matricole);
            _counterSetter.SetCompanyCounter(ci, CounterId.Commesse, cgc.Commesse);
            _counterSetter.SetCompanyCounter(ci, CounterId.CentriDiCosto, cgc.CentriDiCosto);
            _counterSetter.SetCompanyCounter(ci, CounterId.Barcode, cgc.Barcode);
            _counterSetter.SetCompanyCounter(ci, CounterId.RisorseDiProduzione, cgc.RisorseDiProduzione);
            _counterSetter.SetCompanyCounter(ci, CounterId.Dipendenti, cgc.Dipendenti);
            _counterSetter.SetCompanyCounter(ci, CounterId.ConfiguratoreArticoli, cgc.ConfiguratoreArticoli);
            _counterSetter.SetCompanyCounter(ci, CounterId.ContributiSpecialiCONAI_POLIECO, cgc.ContributiSpecialiCONAI_POLIECO);
            _counterSetter.SetCompanyCounter(ci, CounterId.ArticoliComposti, cgc.ArticoliComposti);
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheMagazzino, cgc.StatisticheMagazzino);
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheVendite, cgc.StatisticheVendite);
            _counterSetter.SetCompanyCounter(ci, CounterId.StatisticheAcquisti, cgc.StatisticheAcquisti);
        }

        /// <summary>
        /// One call for each transaction counter. Enum and DTO names differ in places, such as
        /// INTRA fed from Intra, so each value is paired with its id by the line and not by its
        /// name.
        /// </summary>
        private void SetCompanyTransactionCounters(CompanyTransactionCountersDTO ctc, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNota, ctc.PrimaNota);
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNotaIVA, ctc.PrimaNotaIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.PrimaNotaExtracontabile, ctc.PrimaNotaExtracontabile);
            _counterSetter.SetCompanyCounter(ci, CounterId.Scontrini, ctc.Scontrini);
            _counterSetter.SetCompanyCounter(ci, CounterId.Corrispettivi, ctc.Corrispettivi);
            _counterSetter.SetCompanyCounter(ci, CounterId.INTRA, ctc.Intra);
            _counterSetter.SetCompanyCounter(ci, CounterId.RateieRisconti, ctc.RateieRisconti);
            _counterSetter.SetCompanyCounter(ci, CounterId.Bilancio, ctc.Bilancio);
            _counterSetter.SetCompanyCounter(ci, CounterId.BilancioCEE, ctc.BilancioCEE);
            _counterSetter.SetCompanyCounter(ci, CounterId.RendicontoFinanziario, ctc.RendicontoFinanziario);
            _counterSetter.SetCompanyCounter(ci, CounterId.SchedePercipienti, ctc.SchedePercipienti);
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCespiti, ctc.MovimentiCespiti);
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiTesoreria, ctc.MovimentiTesoreria);
            _counterSetter.SetCompanyCounter(ci, CounterId.RegistriIVA, ctc.RegistriIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.LiquidazioniIVA, ctc.LiquidazioniIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.PlafondUsato, ctc.PlafondUsato);
            _counterSetter.SetCompanyCounter(ci, CounterId.LibroContabile, ctc.LibroContabile);
            _counterSetter.SetCompanyCounter(ci, CounterId.LibroInventari, ctc.LibroInventari);
            _counterSetter.SetCompanyCounter(ci, CounterId.CertificazioniUniche, ctc.CertificazioniUniche);
            _counterSetter.SetCompanyCounter(ci, CounterId.PartiteScadenze, ctc.PartiteScadenze);
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaEffetti, ctc.DistintaEffetti);
            _counterSetter.SetCompanyCounter(ci, CounterId.DistintaPagamenti, ctc.DistintaPagamenti);
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiDiMagazzino, ctc.MovimentiDiMagazzino);
            _counterSetter.SetCompanyCounter(ci, CounterId.Inventario, ctc.Inventario);
            _counterSetter.SetCompanyCounter(ci, CounterId.LifoFifo, ctc.LifoFifo);
            _counterSetter.SetCompanyCounter(ci, CounterId.PickingList, ctc.PickingList);
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniClienti, ctc.OrdiniClienti);
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniFornitori, ctc.OrdiniFornitori);
            _counterSetter.SetCompanyCounter(ci, CounterId.Preventivi, ctc.Preventivi);
            _counterSetter.SetCompanyCounter(ci, CounterId.RichiesteDiAcquisto, ctc.RichiesteDiAcquisto);
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniContoLavoro, ctc.OrdiniContoLavoro);
            _counterSetter.SetCompanyCounter(ci, CounterId.DDT, ctc.DDT);
            _counterSetter.SetCompanyCounter(ci, CounterId.Fatture, ctc.Fatture);
            _counterSetter.SetCompanyCounter(ci, CounterId.FEPA, ctc.FEPA);
            _counterSetter.SetCompanyCounter(ci, CounterId.Provvigioni, ctc.Provvigioni);
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCoGesPN, ctc.MovimentiCoGesPN);
            _counterSetter.SetCompanyCounter(ci, CounterId.MovimentiCoGesCicloAttivoPassivo, ctc.MovimentiCoGesCicloAttivoPassivo);
            _counterSetter.SetCompanyCounter(ci, CounterId.Budget, ctc.Budget);
            _counterSetter.SetCompanyCounter(ci, CounterId.OrdiniDiLavoro, ctc.OrdiniDiLavoro);
            _counterSetter.SetCompanyCounter(ci, CounterId.PianiDiProduzione, ctc.PianiDiProduzione);
            _counterSetter.SetCompanyCounter(ci, CounterId.ProposteDiRiordino, ctc.ProposteDiRiordino);
            _counterSetter.SetCompanyCounter(ci, CounterId.Appalti, ctc.Appalti);
            _counterSetter.SetCompanyCounter(ci, CounterId.DDTDiTrasferimento, ctc.DDTDiTrasferimento);
        }

        /// <summary>
        /// Despite the method's name, this group mixes on/off settings, dates of last prints and
        /// movements, and counts. All of them go through SetCompanyCounter, with enum names that
        /// often drop the Gestione prefix of the DTO property, and GestioneBarcode feeds
        /// EsisteAlmenoUnCodiceBarcode.
        /// </summary>
        private void SetCompanyFlagsCounters(CompanyFlagsDTO cf, CompanyInfo ci)
        {
            _counterSetter.SetCompanyCounter(ci, CounterId.IVAAutotrasportatori, cf.GestioneIVAAutotrasportatori);
            _counterSetter.SetCompanyCounter(ci, CounterId.RegimeForfettario, cf.GestioneRegimeForfettario);
            _counterSetter.SetCompanyCounter(ci, CounterId.AgenzieDiViaggio, cf.GestioneAgenzieDiViaggio);
            _counterSetter.SetCompanyCounter(ci, CounterId.CONAIAttivo, cf.GestioneConai);
            _counterSetter.SetCompanyCounter(ci, CounterId.INTRAAttivo, cf.GestioneIntra);
            _counterSetter.SetCompanyCounter(ci, CounterId.RITENUTEAttive, cf.GestioneRitenute);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAVendite, cf.DataUltimaStampaTipoRegistroIVAVendite);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAAcquisti, cf.DataUltimaStampaTipoRegistroIVAAcquisti);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviScorporo, cf.DataUltimaStampaTipoRegistroIVACorrispettiviScorporo);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione, cf.DataUltimaStampaTipoRegistroIVACorrispettiviVentilazione);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAIncassoFattureEsigibitaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAPagamentoFattureEsigibitaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAFattureVenditaEsigibitaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita, cf.DataUltimaStampaTipoRegistroIVAFattureAcquistoEsigibitaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVASospensione, cf.DataUltimaStampaTipoRegistroIVASospensione);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVAVenditeSplitPayment, cf.DataUltimaStampaTipoRegistroIVAVenditeSplitPayment);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment, cf.DataUltimaStampaTipoRegistroIVACorrispettiviScorporoSplitPayment);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaLiquidazioneIVA, cf.DataUltimaLiquidazioneIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVAVendite, cf.DataUltimoMovimentoTipoRegistroIVAVendite);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVAAcquisti, cf.DataUltimoMovimentoTipoRegistroIVAAcquisti);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo, cf.DataUltimoMovimentoTipoRegistroIVACorrispettiviScorporo);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoMovimentoTipoRegistroIVASospensione, cf.DataUltimoMovimentoTipoRegistroIVASospensione);
            _counterSetter.SetCompanyCounter(ci, CounterId.PlafondUtilizzato, cf.PlafondUtilizzato);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimaStampaLibroGiornale, cf.DataUltimaStampaLibroGiornale);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiConPartite, cf.NumeroClientiConPartite);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroFornitoriConPartite, cf.NumeroFornitoriConPartite);
            _counterSetter.SetCompanyCounter(ci, CounterId.PeriodicitaIVA, cf.PeriodicitaIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneMonteAcquistiUnico, cf.GestioneMonteAcquistiUnico);
            _counterSetter.SetCompanyCounter(ci, CounterId.Prorata, cf.GestioneProrata);
            _counterSetter.SetCompanyCounter(ci, CounterId.ContabilizzEffettiDiretta, cf.ContabilizzEffettiDiretta);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneDataCompetenzaIVA, cf.GestioneDataCompetenzaIVA);
            _counterSetter.SetCompanyCounter(ci, CounterId.VersamentoIVAQuartoTrimestre, cf.VersamentoIVAQuartoTrimestre);
            _counterSetter.SetCompanyCounter(ci, CounterId.IVACassaEsigibilitaDifferita, cf.GestioneIVACassaEsigibilitaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.IVASplitPayment, cf.GestioneIVASplitPayment);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumerazioneDDTPerDeposito, cf.NumerazioneDDTPerDeposito);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumerazioneOrdImpPerDeposito, cf.NumerazioneOrdImpPerDeposito);
            _counterSetter.SetCompanyCounter(ci, CounterId.RiepilogoArticoliInFatturaDifferita, cf.RiepilogoArticoliInFatturaDifferita);
            _counterSetter.SetCompanyCounter(ci, CounterId.ScorporoIVADiFineFattura, cf.GestioneScorporoIVADiFineFattura);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneUltimiPrezziCliFor, cf.GestioneUltimiPrezziClientiFornitori);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneContratti, cf.GestioneContratti);
            _counterSetter.SetCompanyCounter(ci, CounterId.SpeseAcquisto, cf.GestioneSpeseAcquisto);
            _counterSetter.SetCompanyCounter(ci, CounterId.OmaggioSpese, cf.GestioneOmaggioSpese);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestioneLotti, cf.GestioneLotti);
            _counterSetter.SetCompanyCounter(ci, CounterId.FatturazioneElettronica, cf.GestioneFatturazioneElettronica);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiPA, cf.NumeroClientiPA);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroClientiB2B, cf.NumeroClientiB2B);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestitiOrdiniAFornitore, cf.GestioneOrdiniAFornitore);
            _counterSetter.SetCompanyCounter(ci, CounterId.GestitiImpegniACliente, cf.GestioneImpegniACliente);
            _counterSetter.SetCompanyCounter(ci, CounterId.NumeroRegistriIva, cf.NumeroRegistriIva);
            _counterSetter.SetCompanyCounter(ci, CounterId.DataUltimoCompattamentoMagazzino, cf.DataUltimoCompattamentoMagazzino);
            _counterSetter.SetCompanyCounter(ci, CounterId.EsisteAlmenoUnCodiceBarcode, cf.GestioneBarcode);
        }

        /// <summary>
        /// Uses SetCounter with ICounterId ids, a separate method and enum from the other groups. A
        /// null DTO adds none of these ten counters.
        /// </summary>
        private void SetECompanyCounters(ECompanyCountersDTO eCompanyCounters, CompanyInfo ci)
        {
            if (eCompanyCounters == null)
            {
                return;
            }
            _counterSetter.SetCounter(ci, ICounterId.CaseSensitiveParts, eCompanyCounters.CaseSensitiveParts);
            _counterSetter.SetCounter(ci, ICounterId.PartConfigurations, eCompanyCounters.PartConfigurations);
            _counterSetter.SetCounter(ci, ICounterId.EmailAdressees, eCompanyCounters.EmailAdressees);
            _counterSetter.SetCounter(ci, ICounterId.CustomerSupplierSubAccounts, eCompanyCounters.CustomerSupplierSubAccounts);
            _counterSetter.SetCounter(ci, ICounterId.Accountings, eCompanyCounters.Accountings);
            _counterSetter.SetCounter(ci, ICounterId.AdvancePayments, eCompanyCounters.AdvancePayments);
            _counterSetter.SetCounter(ci, ICounterId.ItemsOnGenericAccounts, eCompanyCounters.ItemsOnGenericAccounts);
            _counterSetter.SetCounter(ci, ICounterId.WhareHouseDocsWithStateFlow, eCompanyCounters.WhareHouseDocsWithStateFlow);
            _counterSetter.SetCounter(ci, ICounterId.OrdersWithStateFlow, eCompanyCounters.OrdersWithStateFlow);
            _counterSetter.SetCounter(ci, ICounterId.ActiveOutwork, eCompanyCounters.ActiveOutwork);
        }

        /// <summary>
        /// Adds the database server first when there is one, then every client, then every
        /// application server, so the network items keep that order. A null clients or
        /// applicationServers list throws in its foreach.
        /// </summary>
        private void ConfigureNetwork(ServerDTO server, List<ClientDTO> clients, List<ApplicationServerDTO> applicationServers, NetworkInfo network)
        {
            if (server != null)
            {
                network.Items.Add(CreateClientInfoFromServerDTO(server));
            }

            foreach (ClientDTO client in clients)
            {
                network.Items.Add(CreateClientInfoFromClientDTO(client));
            }

            foreach (ApplicationServerDTO appServer in applicationServers)
            {
                network.Items.Add(CreateClientInfoFromApplicationServerDTO(appServer));
            }
                
        }

        /// <summary>
        /// Maps the server's machine, hardware and SQL Server details. The server's LogicProcessor
        /// is assigned without conversion, while the client and application-server builders call
        /// ToString on theirs. The collation goes into SQLLanguage. The nested initializers fill
        /// the Hardware and Software objects that ClientInfo already holds, and a null
        /// server.Hardware or server.Software throws.
        /// </summary>
        private static ClientInfo CreateClientInfoFromServerDTO(ServerDTO server)
        {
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
        /// Maps a workstation. Core and LogicProcessor are turned into strings with ToString, and
        /// the other fields are copied as they are.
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
        /// Same mapping as the client builder, field for field, except that Type is AppServer, so a
        /// change to one builder usually needs the same change in the other.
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
    }
}
