using System;
using System.Runtime.InteropServices;

namespace BELRITOR
{
    // Corrisponde al tracciato record definito in "CUSTDATA.H"
    
    class CustData
    {
        //Il campo"_CUSTDATA" può avere una dimensione variabile, a seconda del parametro di compilazione (4 oppre 8).
        private const Int16 iLenStruct = 278;

        // Corrisponde al tracciato record definito in "CUSTDATA.H"
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct _CUSTDATA
        {
            //Dati dell'azienda
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public char[] codazi;                           // codice azienda
            /// <summary>
            /// Each char array is marshalled as one byte per char, so SizeConst is also the byte
            /// width of the field in the native record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public char[] ragsoc;                           // ragione sociale
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] pariva;                           // partiva IVA
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] codfis;                           // codice fiscale
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] release;                          // release con cui è stata creata il tracciato
            
            // Bytes riguardanti il modulo

            public byte modCOGE;                             // E -> modulo contabilità generale installato (N = non inst).
            /// <summary>
            /// The module bytes follow the identity block directly, at offset 83 (3 + 40 + 16 + 16
            /// + 8). With Pack = 1 there is no padding, so field order and widths here fix every
            /// later offset.
            /// </summary>
            public byte modGEVE;                             // E -> modulo antucapri VE installato (N = non inst).
            public byte modCOMAG;                            // E -> modulo antucapri MAG installato (N = non inst).
            public byte modSTATIS;                           // E -> modulo antucapri STATISTICHE installato (N = non inst).
            public byte modDIBA;                             // E -> modulo antucapri DI.BA. installato (N = non inst).
            public byte modORDIN;                            // E -> modulo gestione ordini installato (N = non inst).
            public byte modRITENUTE;                         // E -> modulo gestione ritenute installato (N = non inst).
            public byte modCENTRO;                           // E -> modulo gestione CENTRI DI COSTO installato (N = non inst).
            public byte modBARCODE;                          // E -> modulo gestione BARCODE installato (N = non inst).
            public byte modDETTAGLIO;                        // E -> modulo gestione DETTAGLIO COSTI installato (N = non inst).
            public byte modINTRA;							// E -> modulo gestione dichiarazione INTRA installato (N = non inst).
            public byte modPARTITE;							// E -> modulo gestione PARTITE installato (N = non inst).
            public byte modTCCOMM;							// E -> modulo gestione TELECOMANDO COMMERCIALE installato (N = non inst).
            public byte modTCPROD;							// E -> modulo gestione TELECOMANDO PRODUZIONE installato (N = non inst).
            public byte modDOCUME;							// E -> modulo gestione DOCUMENTI installato (N = non inst).
            public byte modGESAMM;							// E -> modulo gestione BENI AMMORTIZZABILI installato (N = non inst).
            public byte modLOTTIMAG;							// E -> modulo gestione LOTTI MOVIMENTI MAGAZZINO installato (N = non inst).
            public byte modACQUISTI;							// E -> modulo gestione ACQUISTI installato (N = non inst).
            public byte modDETTOFFLINE;						// E -> modulo gestione DETTAGLIO OFFLINE installato (N = non inst).
            public byte modBEA;								// E -> modulo gestione STAMPA ETICHETTE BEA installato (N = non inst).
            public byte modLASER;							// E -> modulo gestione STAMPA ETICHETTE LASER installato (N = non inst).
            public byte modPREVENTIVI;						// E -> modulo gestione PREVENTIVI installato (N = non inst).
            public byte modBIATTIVO;							// E -> modulo gestione ATTIVO BI installato (N = non inst).
            public byte modBIPASSIVO;							// E -> modulo gestione PASSIVO BI installato (N = non inst).
            public byte modAPPALTI;							// E -> modulo gestione APPALTI installato (N = non inst).
            public byte modDICH3000E;							// E -> modulo RETTIFICHE DICHIARATIVI installato (N = non inst).
            public byte modASSISTI;							// E -> modulo gestione ASSISTENZA installato (N = non inst).

            /// <summary>
            /// Order matters here: this array sits right after the 27 single module bytes, so a new
            /// module byte inserted above would shift everything below it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public char[] modAZIENDA;                       // 48 bytes per estendere i moduli installati (da 30 a 78 caratteri).


            // Bytes riguardanti i flag OPZIONI

            public byte flgIVAAutotrasportatori;			// "S"/"N" = adozione IVA agevolata autotrasportatori
            /// <summary>
            /// The option flags hold character codes, not 0/1 values. ClearStructData sets them to
            /// 0x30, the ASCII digit '0', and the getters pass the raw byte to ByteToBool.
            /// </summary>
            public byte flgRegimeForfettario;				// "S"/"N" = adozione regime forfettario
            public byte flgAgenzieViaggio;					// "S"/"N" = adozione regime agenzie di viaggio
            public byte flgIntra;							// "S"/"N" = adozione elenchi intra
            public byte flgRitenute;							// "S"/"N" = adozione gestione ritenute d'acconto

            
            // Dati IVA

            public uint dataUltStampaRegIVAVen;               // data ultima stampa reg. IVA vendite in cui svolto liq
            /// <summary>
            /// The date fields are 32-bit unsigned values in native order. The getters turn them
            /// into DateTime ticks through CommonOperations.UInt32ToDateTimeTicks, so the stored
            /// encoding is whatever that helper expects.
            /// </summary>
            public uint dataUltStampaRegIVAAcq;               // data ultima stampa reg. IVA acquisti in cui svolto liq
            public uint dataUltStampaRegIVACorScor;           // data ultima stampa reg. IVA corr. scorp. in cui svolto liq
            public uint dataUltStampaRegIVACorVent;           // data ultima stampa reg. IVA corr. vendite in cui svolto liq
            public uint dataUltStampaRegIVAIncFattEsigDiff;   // data ultima stampa reg. IVA incassi fatturati in cui svolto liq
            public uint dataUltStampaRegIVAPagFattEsigDiff;   // data ultima stampa reg. IVA pagamenti fatturati in cui svolto liq
            public uint dataUltStampaRegIVAFatVenEsigDiff;    // data ultima stampa reg. IVA fatturati vendite in cui svolto liq
            public uint dataUltStampaRegIVAFatAcqEsigDiff;    // data ultima stampa reg. IVA fatturati acquisti in cui svolto liq
            public uint dataUltStampaRegIVASosp;              // data ultima stampa reg. IVA sospensione in cui svolto liq
            public uint dataUltStampaRegIVAVenSplit;          // data ultima stampa reg. IVA SPLIT PAYMENT vendite in cui svolto liq
            public uint dataUltStampaRegIVACorScorSplit;      // data ultima stampa reg. IVA corr. scorp. SPLIT PAYMENT in cui svolto liq
            public uint dataUltStampaLiqIVA;                  // data ultima stampa liquidazione IVA (in genere diversa dalla prima)
            public uint dataUltProgrNumerazIVAVen;            // data ultima numerazione progressiva eseguita X Ven
            public uint dataUltProgrNumerazIVAAcq;            // data ultima numerazione progressiva eseguita X Acq
            public uint dataUltProgrNumerazIVACorScor;        // data ultima numerazione progressiva eseguita X CorScor
            public uint dataUltProgrNumerazIVASosp;           // data ultima numerazione progressiva eseguita X Sosp

            /// <summary>
            /// This single byte sits between two uint fields. With Pack = 1 the next uint starts
            /// straight after it, at offset 228, with no alignment gap.
            /// </summary>
            public byte flgPlafondUtilizzato;				 // "S"/"N" = plafond utilizzato

            public uint dataUltStampaLibroGiorn;               // data ultima stampa LIBRO GIORNALE/REG.BOLLATI

            // Dati relativi alle partite
            public uint numeroClientiPartite;                  // numero clienti a partite
            public uint numeroFornitoriPartite;                // numero fornitori a partite

            // Dati IVA2
            public byte flgPeriodicitaIVA;					// "M"/"T" = periodicità IVA mensile o trimestrale
            public byte flgGestMonteAcqUnico;				// "S"/"N" = cumulare gli acquisti in un solo dato
            public byte flgProrata;							// "S"/"N" = eseguire scorporo IVA proratizzando le aliquote
            public byte flgContabEffettiDiretta;				// "S"/"N" = facciamo contabilità diretta effetti
            public byte flgGestDataCompIVA;					// "S"/"N" = gestione di una data competenza IVA separata
            public byte flgVersIVA4Periodo;					// "S"/"N" = versamenti IVA ripartiti su quattro periodi
            public byte flgIVACassaEsigDiff;					// "S"/"N" = gestione di IVA per cassa e/o esigibilità differita
            public byte flgIVASplit;							// "S"/"N" = gestione di IVA con SPLIT PAYMENT
            public byte flgNumerazDDTperDep;					// "S"/"N" = numerazione DDT per deposito
            public byte flgNumerazOrdiniperDep;				// "S"/"N" = numerazione ORDINI per deposito
            public byte flgRiepArticFatDiff;					// "S"/"N" = IVA riepilogativa per articolo su fatture differite
            /// <summary>
            /// The rule in this comment ties this flag to flgIVACassaEsigDiff, flgRiepArticFatDiff
            /// and flgIVASplit. Nothing in this class enforces it; the values come as they are from
            /// native memory.
            /// </summary>
            public byte flgScorpIVAFineFat;					// "S"/"N" = Da attivare SE non attivati ne flgIVAPerCassa, ne flgRiepArticFatDiff ne flgIVASplit; NO se c'è anche solo uno dei precedenti
            public byte flgGestUltimiPrezziCliFor;			// "S"/"N" = Gestisco ultimi prezzi clienti e/o fornitori
            public byte flgGestContratti;					// "S"/"N" = Gestisco contratti clienti
            public byte flgSpeseAcquisto;					// "S"/"N" = Riapplica le spese agli acquisti per l'esposizione corretta del dare avere
            public byte flgOmaggioSpese;						// "S"/"N" = salvare gli omaggi comprensivi delle spese
            public byte flgConai;							// "S"/"N" = gestione del consorzio del riciclaggio del bene al momento della vendita
            public byte flgLotti;							// "S"/"N" = gestione dei lotti a magazzino
            public byte flgFatElettronica;					// "S"/"N" = gestione delle fatture elettroniche
            /// <summary>
            /// These counters come right after the last IVA2 flag, with no name comment. They are
            /// still part of the fixed layout and cannot be moved.
            /// </summary>
            public uint numeroClientiPA;
            public uint numeroClientiB2B;

            // Dati GESTIONE ORDINI
            public byte flgGestioneImpegniCli;				// "S"/"N" = Gestisco impegni clienti (gestione ordini)
            public byte flgGestioneOrdiniFor;				// "S"/"N" = Gestisco ordini fornitori (gestione ordini)

            // Numero registri IVA
            public uint numeroRegistriIVA;

            /// <summary>
            /// This is the last uint. With the trailing barcode byte the record totals 278 bytes,
            /// matching iLenStruct.
            /// </summary>
            public uint dataUltCompattMagazzino;				// data associata al movimento di compattamento del magazzino

            // Bytes riguardanti l'utlizzo del barcode
            public byte flgUtilizzoBarcode;                  // "S"/"N" = flag di adozione del barcode sulle funzionalità
        };

        /// <summary>
        /// This is the managed copy of the record. The getters read only from it, never from the
        /// unmanaged block, so they show the data from the last PtrToStruct call or from
        /// ClearStructData.
        /// </summary>
        private _CUSTDATA custData;
        /// <summary>
        /// This is the unmanaged block that native code fills. It is allocated once in the
        /// constructor and freed only by the finalizer, so it lives as long as this object stays
        /// reachable.
        /// </summary>
        private IntPtr _struct;

        /// <summary>
        /// The struct is cleared before it is copied out, so the unmanaged block starts with the
        /// default values rather than uninitialised memory.
        /// </summary>
        public CustData()
        {
            // This must run first because StructToPtr marshals the char arrays, and they must
            // already exist with their full SizeConst length.
            ClearStructData();
            _struct = StructToPtr();
        }

        /// <summary>
        /// The block is released only when the garbage collector finalizes this object. The pointer
        /// handed out by Struct must not be used after that.
        /// </summary>
        ~CustData()
        {
            Marshal.FreeHGlobal(_struct);
        }

        // Preposto ad ottenere la struttura in Unmanaged
        public IntPtr Struct
        {
            // This exposes the unmanaged block directly for native code to read or fill. Changes
            // made there are not seen by the properties until PtrToStruct is called.
            get { return _struct; }
        }
        
        /// <summary>
        /// This pads or cuts the value to the field's declared SizeConst, read by reflection from
        /// the MarshalAs attribute. That way a changed SizeConst in the struct flows here without a
        /// second constant.
        /// </summary>
        char[] StringToCharArray(string value, string fieldName)
        {
            // fieldName must match a public field of _CUSTDATA exactly. A wrong name gives a null
            // FieldInfo and the next line throws.
            var field = typeof(_CUSTDATA).GetField(fieldName);
            var attributes = field.GetCustomAttributes(typeof(MarshalAsAttribute), false);
            // Only fields that carry a MarshalAs attribute can be passed here. Without one,
            // attributes is empty and indexing it throws.
            MarshalAsAttribute attribute = (MarshalAsAttribute)attributes[0];
            return CommonOperations.StringToCharArray(value, (UInt16)attribute.SizeConst);
        }

        /// <summary>
        /// This has the same lookup as StringToCharArray, but builds the array through
        /// CommonOperations.StringToCodeArray instead.
        /// </summary>
        char[] StringToCodeArray(string value, string fieldName)
        {
            var field = typeof(_CUSTDATA).GetField(fieldName);
            var attributes = field.GetCustomAttributes(typeof(MarshalAsAttribute), false);
            MarshalAsAttribute attribute = (MarshalAsAttribute)attributes[0];
            return CommonOperations.StringToCodeArray(value, (UInt16)attribute.SizeConst);
        }

        /// <summary>
        /// This puts every field into its "empty" state: identity text from a single blank, module
        /// and option bytes to '0' (0x30), and every numeric and date field to
        /// GenericCounter.ErrorValue cast to UInt32.
        /// </summary>
        void ClearStructData() {
            // A one-space string is passed, and the helper sizes it to the field's SizeConst; for
            // example, codazi becomes a 3-char array.
            this.custData.codazi = StringToCharArray(" ", "codazi");
            this.custData.ragsoc = StringToCharArray(" ", "ragsoc");
            this.custData.pariva = StringToCharArray(" ", "pariva");
            this.custData.codfis = StringToCharArray(" ", "codfis");

            this.custData.release = StringToCharArray(" ", "release");
            
            //moduli installati
            this.custData.modAZIENDA = StringToCharArray("000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000", "modAZIENDA");
            // 0x30 is the ASCII digit '0', the value used for "not set" throughout these byte
            // fields.
            this.custData.modCOGE = 0x30;
            this.custData.modGEVE = 0x30;
            this.custData.modCOMAG = 0x30;
            this.custData.modSTATIS = 0x30;
            this.custData.modDIBA = 0x30;
            this.custData.modORDIN = 0x30;
            this.custData.modRITENUTE = 0x30;
            this.custData.modCENTRO = 0x30;
            this.custData.modBARCODE = 0x30;
            this.custData.modDETTAGLIO = 0x30;
            this.custData.modINTRA = 0x30;
            this.custData.modPARTITE = 0x30;
            this.custData.modTCCOMM = 0x30;
            this.custData.modTCPROD = 0x30;
            this.custData.modDOCUME = 0x30;
            this.custData.modGESAMM = 0x30;
            this.custData.modLOTTIMAG = 0x30;
            this.custData.modACQUISTI = 0x30;
            this.custData.modDETTOFFLINE = 0x30;
            this.custData.modBEA = 0x30;
            this.custData.modLASER = 0x30;
            this.custData.modPREVENTIVI = 0x30;
            this.custData.modBIATTIVO = 0x30;
            this.custData.modBIPASSIVO = 0x30;
            this.custData.modAPPALTI = 0x30;
            this.custData.modDICH3000E = 0x30;
            this.custData.modASSISTI = 0x30;

            this.custData.flgIVAAutotrasportatori = 0x30;
            this.custData.flgRegimeForfettario = 0x30;
            this.custData.flgAgenzieViaggio = 0x30;
            this.custData.flgIntra = 0x30;
            this.custData.flgRitenute = 0x30;
            
            //dati IVA
            this.custData.dataUltStampaRegIVAVen = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAAcq = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVACorScor = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVACorVent = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAIncFattEsigDiff = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAPagFattEsigDiff = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAFatVenEsigDiff = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAFatAcqEsigDiff = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVASosp = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVAVenSplit = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaRegIVACorScorSplit = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltStampaLiqIVA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltProgrNumerazIVAVen = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltProgrNumerazIVAAcq = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltProgrNumerazIVACorScor = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltProgrNumerazIVASosp = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.flgPlafondUtilizzato = 0x30;
            this.custData.dataUltStampaLibroGiorn = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            // These counters use the same ErrorValue marker as the dates, so a reader cannot tell
            // a real zero count from "unset" by value alone.
            this.custData.numeroClientiPartite = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.numeroFornitoriPartite = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.flgPeriodicitaIVA = 0x30;
            this.custData.flgGestMonteAcqUnico = 0x30;
            this.custData.flgProrata = 0x30;
            this.custData.flgContabEffettiDiretta = 0x30;
            this.custData.flgGestDataCompIVA = 0x30;
            this.custData.flgVersIVA4Periodo = 0x30;
            this.custData.flgIVACassaEsigDiff = 0x30;
            this.custData.flgIVASplit = 0x30;
            this.custData.flgNumerazDDTperDep = 0x30;
            this.custData.flgNumerazOrdiniperDep = 0x30;
            this.custData.flgRiepArticFatDiff = 0x30;
            this.custData.flgScorpIVAFineFat = 0x30;
            this.custData.flgGestUltimiPrezziCliFor = 0x30;
            this.custData.flgGestContratti = 0x30;
            this.custData.flgSpeseAcquisto = 0x30;
            this.custData.flgOmaggioSpese = 0x30;
            this.custData.flgConai = 0x30;
            this.custData.flgLotti = 0x30;
            this.custData.flgFatElettronica = 0x30;
            this.custData.numeroClientiPA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.numeroClientiB2B = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.flgGestioneImpegniCli = 0x30;
            this.custData.flgGestioneOrdiniFor = 0x30;
            this.custData.numeroRegistriIVA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.dataUltCompattMagazzino = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
            this.custData.flgUtilizzoBarcode = 0x30;

        }

        #region Properties
        public String CodAzi
        {
            // This builds the string from the whole fixed-width array, so any padding the helper
            // added stays in the result and is not trimmed.
            get { return new String(this.custData.codazi); }
        }

        public String RagSoc
        {
            get { return new String(this.custData.ragsoc); }
        }

        public String PartitaIVA
        {
            get { return new String(this.custData.pariva); }
        }

        public String CodiceFiscale
        {
            get { return new String(this.custData.codfis); }
        }

        public String Release {
            get { return new String(this.custData.release); }		
        }

        /// <summary>
        /// This returns all 48 characters of the module-extension area as raw text, with each
        /// position left uninterpreted.
        /// </summary>
        public String ModuliAzienda
        {
            get { return new String(this.custData.modAZIENDA); }
        }

        public long DataUltStampaRegIVAVen
        {
            // On a record that was only cleared, this converts the ErrorValue marker rather than a
            // real date.
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAVen); }

        }

        public long DataUltStampaRegIVAAcq
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAAcq); }
        }

        public long DataUltStampaRegIVACorScor
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVACorScor); }
        }

        public long DataUltStampaRegIVACorVent
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVACorVent); }
        }

        public long DataUltStampaRegIVAIncFattEsigDiff
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAIncFattEsigDiff); }
        }

        public long DataUltStampaRegIVAPagFattEsigDiff
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAPagFattEsigDiff); }
        }

        public long DataUltStampaRegIVAFatVenEsigDiff
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAFatVenEsigDiff); }
        }

        public long DataUltStampaRegIVAFatAcqEsigDiff
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAFatAcqEsigDiff); }
        }

        public long DataUltStampaRegIVASosp
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVASosp); }
        }

        public long DataUltStampaRegIVAVenSplit
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVAVenSplit); }
        }

        public long DataUltStampaRegIVACorScorSplit
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaRegIVACorScorSplit); }
        }

        public long DataUltStampaLiqIVA
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaLiqIVA); }
        }

        public long DataUltProgrNumerazIVAVen
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltProgrNumerazIVAVen); }
        }

        public long DataUltProgrNumerazIVAAcq
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltProgrNumerazIVAAcq); }
        }

        public long DataUltProgrNumerazIVACorScor
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltProgrNumerazIVACorScor); }
        }

        public long DataUltProgrNumerazIVASosp
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltProgrNumerazIVASosp); }
        }

        public long DataUltStampaLibroGiorn
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltStampaLibroGiorn); }
        }

        public long DataUltCompattMagazzino
        {
            get { return CommonOperations.UInt32ToDateTimeTicks(this.custData.dataUltCompattMagazzino); }
        }

        /// <summary>
        /// This returns the raw stored value, so after ClearStructData it is the ErrorValue marker
        /// cast to UInt32.
        /// </summary>
        public UInt32 NumeroClientiPartite
        {
            get { return custData.numeroClientiPartite; }
        }

        public UInt32 NumeroFornitoriPartite
        {
            get { return custData.numeroFornitoriPartite; }
        }

        public UInt32 NumeroClientiPA
        {
            get { return custData.numeroClientiPA; }
        }

        public UInt32 NumeroClientiB2B
        {
            get { return custData.numeroClientiB2B; }
        }

        public UInt32 NumeroRegistriIVA
        {
            get { return custData.numeroRegistriIVA; }
        }

        public Boolean ModuloCOGE
        {
            // This returns only what ByteToBool makes of the stored byte. The field comments
            // describe the values as 'E' or 'N', while the cleared state is '0'.
            get { return CommonOperations.ByteToBool(this.custData.modCOGE); }
        }


        public Boolean ModuloGEVE
        {
            get { return CommonOperations.ByteToBool(this.custData.modGEVE); }

        }

        public Boolean ModuloCOMAG
        {
            get { return CommonOperations.ByteToBool(this.custData.modCOMAG); }
        }

        public Boolean ModuloSTATIS
        {
            get { return CommonOperations.ByteToBool(this.custData.modSTATIS); }
        }

        public Boolean ModuloDIBA
        {
            get { return CommonOperations.ByteToBool(this.custData.modDIBA); }
        }

        public Boolean ModuloORDIN
        {
            get { return CommonOperations.ByteToBool(this.custData.modORDIN); }
        }

        public Boolean ModuloRITENUTE
        {
            get { return CommonOperations.ByteToBool(this.custData.modRITENUTE); }
        }

        public Boolean ModuloCENTRO
        {
            get { return CommonOperations.ByteToBool(this.custData.modCENTRO); }
        }

        public Boolean ModuloBARCODE
        {
            get { return CommonOperations.ByteToBool(this.custData.modBARCODE); }
        }

        public Boolean ModuloDETTAGLIO
        {
            get { return CommonOperations.ByteToBool(this.custData.modDETTAGLIO); }

        }

        public Boolean ModuloINTRA
        {
            get { return CommonOperations.ByteToBool(this.custData.modINTRA); }
        }

        public Boolean ModuloPARTITE
        {
            get { return CommonOperations.ByteToBool(this.custData.modPARTITE); }
        }

        public Boolean ModuloTCCOMM
        {
            get { return CommonOperations.ByteToBool(this.custData.modTCCOMM); }
        }

        public Boolean ModuloTCPROD
        {
            get { return CommonOperations.ByteToBool(this.custData.modTCPROD); }
        }

        public Boolean ModuloDOCUME
        {
            get { return CommonOperations.ByteToBool(this.custData.modDOCUME); }
        }

        public Boolean ModuloGESAMM
        {
            get { return CommonOperations.ByteToBool(this.custData.modGESAMM); }
        }

        public Boolean ModuloLOTTIMAG
        {
            get { return CommonOperations.ByteToBool(this.custData.modLOTTIMAG); }
        }

        public Boolean ModuloACQUISTI
        {
            get { return CommonOperations.ByteToBool(this.custData.modACQUISTI); }
        }

        public Boolean ModuloDETTOFFLINE
        {
            get { return CommonOperations.ByteToBool(this.custData.modDETTOFFLINE); }
        }

        public Boolean ModuloBEA
        {
            get { return CommonOperations.ByteToBool(this.custData.modBEA); }
        }

        public Boolean ModuloLASER
        {
            get { return CommonOperations.ByteToBool(this.custData.modLASER); }
        }

        public Boolean ModuloPREVENTIVI
        {
            get { return CommonOperations.ByteToBool(this.custData.modPREVENTIVI); }
        }

        public Boolean ModuloBIATTIVO
        {
            get { return CommonOperations.ByteToBool(this.custData.modBIATTIVO); }
        }

        public Boolean ModuloBIPASSIVO
        {
            get { return CommonOperations.ByteToBool(this.custData.modBIPASSIVO); }
        }

        public Boolean ModuloAPPALTI
        {
            get { return CommonOperations.ByteToBool(this.custData.modAPPALTI); }
        }

        public Boolean ModuloDICH3000E
        {
            get { return CommonOperations.ByteToBool(this.custData.modDICH3000E); }
        }

        public Boolean ModuloASSISTI
        {
            get { return CommonOperations.ByteToBool(this.custData.modASSISTI); }
        }

        /* OPZIONI */
        public Boolean FlagIVAAutotrasportatori
        {
            get { return CommonOperations.ByteToBool(this.custData.flgIVAAutotrasportatori); }
        }

        public Boolean FlagRegimeForfettario
        {
            get { return CommonOperations.ByteToBool(this.custData.flgRegimeForfettario); }
        }

        public Boolean FlagAgenzieViaggio
        {
            get { return CommonOperations.ByteToBool(this.custData.flgAgenzieViaggio); }
        }

        public Boolean FlagIntra
        {
            get { return CommonOperations.ByteToBool(this.custData.flgIntra); }
        }

        public Boolean FlagRitenute
        {
            get { return CommonOperations.ByteToBool(this.custData.flgRitenute); }

        }

        public Boolean FlagPlafondUtilizzato
        {
            get { return CommonOperations.ByteToBool(this.custData.flgPlafondUtilizzato); }
        }


        public Boolean FlagPeriodicitaIVA {
            // Whatever ByteToBool returns here is all callers get; "M" and "T" are not told apart
            // by anything else in this class.
            get { return CommonOperations.ByteToBool(this.custData.flgPeriodicitaIVA); }		
        }

        public Boolean FlagGestMonteAcqUnico
        {
            get { return CommonOperations.ByteToBool(this.custData.flgGestMonteAcqUnico); }		// "S"/"N" = cumulare gli acquisti in un solo dato
        }
        
        public Boolean FlagProrata
        {
            get { return CommonOperations.ByteToBool(this.custData.flgProrata); }		// "S"/"N" = eseguire scorporo IVA proratizzando le aliquote
        }

        public Boolean FlagContabEffettiDiretta
        {
            get { return CommonOperations.ByteToBool(this.custData.flgContabEffettiDiretta); }		// "S"/"N" = facciamo contabilità diretta effetti
        }
        
        public Boolean FlagGestDataCompIVA
        {
            get { return CommonOperations.ByteToBool(this.custData.flgGestDataCompIVA); }		// "S"/"N" = gestione di una data competenza IVA separata
        }

        public Boolean FlagVersIVA4Periodo
        {
            get { return CommonOperations.ByteToBool(this.custData.flgVersIVA4Periodo); }		// "S"/"N" = versamenti IVA ripartiti su quattro periodi
        }

        public Boolean FlagIVACassaEsigDiff {
            get { return CommonOperations.ByteToBool(this.custData.flgIVACassaEsigDiff); }		
        }

        public Boolean FlagIVASplit          // "S"/"N" = gestione di IVA con SPLIT PAYMENT
        {
            get { return CommonOperations.ByteToBool(this.custData.flgIVASplit); }		
        }

        public Boolean FlagNumerazDDTperDep
        {
            get { return CommonOperations.ByteToBool(this.custData.flgNumerazDDTperDep); }		// "S"/"N" = numerazione DDT per deposito
        }

        public Boolean FlagNumerazOrdiniperDep
        {
            get { return CommonOperations.ByteToBool(this.custData.flgNumerazOrdiniperDep); }		// "S"/"N" = numerazione ORDINI per deposito
        }

        public Boolean FlagRiepArticFatDiff {
            get { return CommonOperations.ByteToBool(this.custData.flgRiepArticFatDiff); }		
        }

        public Boolean FlagScorpIVAFineFat
        {
            get { return CommonOperations.ByteToBool(this.custData.flgScorpIVAFineFat); }		
        }

        public Boolean FlagGestUltimiPrezziCliFor
        {
            get { return CommonOperations.ByteToBool(this.custData.flgGestUltimiPrezziCliFor); }		// "S"/"N" = Gestisco ultimi prezzi clienti e/o fornitori
        }

        public Boolean FlagGestContratti {
            get { return CommonOperations.ByteToBool(this.custData.flgGestContratti); }		
        }

        public Boolean FlagSpeseAcquisto          // "S"/"N" = Riapplica le spese agli acquisti per l'esposizione corretta del dare avere
        {
            get { return CommonOperations.ByteToBool(this.custData.flgSpeseAcquisto); }		
        }

        public Boolean FlagOmaggioSpese {
            get { return CommonOperations.ByteToBool(this.custData.flgOmaggioSpese); }		
        }

        public Boolean FlagConai {
            get { return CommonOperations.ByteToBool(this.custData.flgConai); }		
        }

        public Boolean FlagLotti {
            get { return CommonOperations.ByteToBool(this.custData.flgLotti); }		
        }

        public Boolean FlagFatElettronica
        {
            get { return CommonOperations.ByteToBool(this.custData.flgFatElettronica); }		// "S"/"N" = gestione delle fatture elettroniche
        }
         
        // Dati GESTIONE ORDINI
        public Boolean FlagGestioneImpegniCli
        {
            get { return CommonOperations.ByteToBool(this.custData.flgGestioneImpegniCli); }		// "S"/"N" = Gestisco impegni clienti (gestione ordini)
        }

        public Boolean FlagGestioneOrdiniFor
        {
            get { return CommonOperations.ByteToBool(this.custData.flgGestioneOrdiniFor); }		// "S"/"N" = Gestisco ordini fornitori (gestione ordini)
        }

        // Bytes riguardanti l'utlizzo del barcode

        public Boolean FlagUtilizzoBarcode
        {
            // "S"/"N" = flag di adozione del barcode sulle funzionalità
            get { return CommonOperations.ByteToBool(this.custData.flgUtilizzoBarcode); }		
        }

        #endregion

        #region Gestione Struttura in Unmanaged ed Managed Code

        IntPtr StructToPtr() {
            // iLenStruct (278) must equal the marshalled size of _CUSTDATA. If the struct grows
            // without this constant changing, StructureToPtr writes past the allocated block.
            IntPtr _struct = Marshal.AllocHGlobal(iLenStruct);
            // Passing true asks the marshaller to free the old contents of the destination first.
            // For a freshly allocated block those contents are not a prior marshalled struct.
            Marshal.StructureToPtr(custData, _struct, true);
            return _struct;
        }

        // Preposto ad ottenere la stessa struttura in Managed
        public void PtrToStruct(IntPtr _struct) {
            // This copies the whole record from native memory into the managed copy. _struct must
            // point to at least the marshalled size of _CUSTDATA, and the char arrays are
            // re-created from that memory.
            custData = (_CUSTDATA)Marshal.PtrToStructure(_struct, typeof(_CUSTDATA));
        }
        
        #endregion
    }
}
