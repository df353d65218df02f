using System;
using System.Runtime.InteropServices;
using Solradex.LU;
using BelriVel.StatInfo;

namespace BELRITOR
{
	/// <summary>
	/// Classe per la gestione dei dati dell'installazione
	/// </summary>
	class InstData
	{
		/// <summary>
		/// Costante con la lunghezza in byte della struttura
		/// </summary>
		private const int iLenStruct = 557;
		
		/// <summary>
		/// Struttura con la dichiarazione dei dati da passare alla chiamata
		/// di lettura dati in C.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct _INSTDATA
		{
			/// <summary>
			/// No CharSet is given on the struct, so each char array is marshalled as one-byte ANSI
			/// characters. The fields add up to 38+6+7+7+8+11 = 77 bytes, plus 3 × 4 = 12 for the
			/// first counters (89), plus 200 (289), plus 3 × 2 = 6 (295), plus 3 × 4 = 12 (307),
			/// plus 10 + 3 × 80 = 250, giving 557 bytes, the value of iLenStruct. Any change to
			/// SizeConst, field order or field type must keep this total in step.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
			public char[] actkey;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public char[] codiceProdotto;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
			public char[] matricolaProdotto;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
			public char[] prodotto;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public char[] release;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
			public char[] parivaActkey;
			/// <summary>
			/// The three counters sit right after the 77 bytes of text. Because of Pack = 1 there
			/// is no padding, so the native layout must also be unaligned here.
			/// </summary>
			public UInt32	numeroAziende;
			public UInt32	moduliAttivati;
			public UInt32	numeroUtenti;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
			public char[] versioneSQL;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public char[] versioneSO;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public char[] versioneTerminal;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public char[] databaseComune;
			public UInt32	personalizzazioniVBA;
			public UInt32	personalizzazioniSDK;
			public UInt32	personalizzazioniSorgente;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public char[] accettazioneInformativa;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
			public char[] utenteWindowsAccettazione;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
			public char[] computerAccettazione;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
			public char[] utenteEsattoAccettazione;
		}

		/// <summary>
		/// Varabile locale della struttura di raccolta valori di ritorno
		/// </summary>
		private _INSTDATA instData;

		/// <summary>
		/// Variabile interna per la classe di raccolta informazioni di hardware
		/// </summary>
		private PCInfo pcInfo;

		private string sOS;
		private string sOSVersion;
		private string sOSArchitecture;
		private string sDisplay;
		private string sDisplayMode;
		private string sProcessor;
		private string sCores;
		private string sLogicProcessor;
		private string sOffice;
		private string sOfficeBuild;
		private string sSession;
		private string sClient;

		/// <summary>
		/// Dichiarazione del metodo di lettura dati da C.
		/// </summary>
		/// <param name="_struct">struttura dati da restituire con le info di stato</param>
		/// <returns>esito della raccolta dei dati</returns>
		[DllImport("SPWTHD32", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern Int16 ReadInstFile(IntPtr _struct);

		/// <summary>
		/// Costruttore della classe
		/// </summary>
		public InstData()
		{
			ClearStructData();
			Initialize();
		}

		/// <summary>
		/// Metodo per il controllo della firma esistente nella libreria Solradex.LU
		/// </summary>
		/// <returns>esito del controllo della firma</returns>
		public bool CheckSign()
		{
			// Only the result flag is used here; the version returned through the out parameter is
			// ignored.
			string currentVersion = String.Empty;
			bool result = false;
			DigitalSign luSigns = new DigitalSign();
			result = luSigns.Check("Solradex.LU.dll", out currentVersion);

			// The check succeeds only when Check returns true and the issuer equals this exact
			// string. When Check succeeds but the issuer differs, result stays true anyway,
			// because the branch only sets it to true again.
			if (result && luSigns.Issuer == "{CEF5AE81-8284-4EB2-9C77-8157F72FDE6E}")
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Funzione di conversione da stringa .NET a array di caratteri
		/// </summary>
		/// <param name="value">stringa da convertire</param>
		/// <param name="fieldName">nome del campo</param>
		/// <returns>array di caratteri</returns>
		private char[] StringToCharArray(string value, string fieldName)
		{
			// Ottiene il campo da esaminare
			System.Reflection.FieldInfo info = typeof(_INSTDATA).GetField(fieldName);

			// Ricava gli attributi definiti sul campo
			object[] attributes = info.GetCustomAttributes(typeof(MarshalAsAttribute), false);
			// This requires a MarshalAs attribute on the named field. A field name with no
			// attribute, or one that does not exist, makes this line or GetField throw. The field
			// name is passed as a string, so renaming a struct field without updating the callers
			// breaks at runtime, not at compile time.
			MarshalAsAttribute attribute = (MarshalAsAttribute)attributes[0];

			// Recupera il numero di caratteri da collocare nel campo
			return CommonOperations.StringToCharArray(value, (UInt16)attribute.SizeConst);
		}

		/// <summary>
		/// Funzione di conversione da stringa .NET a array di caratteri per Codici
		/// </summary>
		/// <param name="value">stringa da convertire</param>
		/// <param name="fieldName">nome del campo</param>
		/// <returns>array di caratteri</returns>
		private char[] StringToCodeArray(string value, string fieldName)
		{
			// Ottiene il campo da esaminare
			System.Reflection.FieldInfo info = typeof(_INSTDATA).GetField(fieldName);

			// Ricava gli attributi definiti sul campo
			object[] attributes = info.GetCustomAttributes(typeof(MarshalAsAttribute), false);
			// The same requirement applies as in StringToCharArray: the field must exist under
			// this exact name and carry a MarshalAs attribute whose SizeConst sets the array
			// length.
			MarshalAsAttribute attribute = (MarshalAsAttribute)attributes[0];

			// Recupera il numero di caratteri da collocare nel campo
			return CommonOperations.StringToCodeArray(value, (UInt16)attribute.SizeConst);
		}

		/// <summary>
		/// Metodo per l'inizializzazione della struttura dati
		/// </summary>
		private void ClearStructData()
		{
			// Every ByValArray field must hold an array of exactly SizeConst elements before
			// StructureToPtr runs. Sizing each array from its own attribute keeps this in step
			// with the struct declaration, for example 38 characters for actkey.
			instData.actkey = StringToCharArray(" ", "actkey");
			instData.codiceProdotto = StringToCharArray(" ", "codiceProdotto");
			instData.matricolaProdotto = StringToCharArray(" ", "matricolaProdotto");
			instData.prodotto = StringToCharArray(" ", "prodotto");
			instData.release = StringToCharArray(" ", "release");
			instData.parivaActkey = StringToCharArray(" ", "parivaActkey");
			// The counters start at the error value, so after a failed native read they do not
			// read as a genuine zero.
			instData.numeroAziende = (UInt32)GenericCounter.ErrorValue;
			instData.moduliAttivati = (UInt32)GenericCounter.ErrorValue;
			instData.numeroUtenti = (UInt32)GenericCounter.ErrorValue;
			instData.versioneSQL = StringToCharArray(" ", "versioneSQL");
			instData.versioneSO = StringToCharArray(" ", "versioneSO");
			instData.versioneTerminal = StringToCharArray(" ", "versioneTerminal");
			instData.databaseComune = StringToCharArray(" ", "databaseComune");
			instData.personalizzazioniVBA = (UInt32)GenericCounter.ErrorValue;
			instData.personalizzazioniSDK = (UInt32)GenericCounter.ErrorValue;
			instData.personalizzazioniSorgente = (UInt32)GenericCounter.ErrorValue;
			instData.accettazioneInformativa = StringToCharArray(" ", "accettazioneInformativa");
			instData.utenteWindowsAccettazione = StringToCharArray(" ", "utenteWindowsAccettazione");
			instData.computerAccettazione = StringToCharArray(" ", "computerAccettazione");
			instData.utenteEsattoAccettazione = StringToCharArray(" ", "utenteEsattoAccettazione");
		}

		/// <summary>
		/// Property che restituisce l'Actkey dell'installazione
		/// </summary>
		public string ActKey
		{
			get
			{
				// The fixed-length array is converted in full, so any padding or trailing
				// characters written by the native side are kept. Only the four acceptance
				// properties below trim their result.
				return new string(instData.actkey);
			}
		}

		/// <summary>
		/// Property che restituisce il codice dell'istallazione
		/// </summary>
		public string CodiceProdotto
		{
			get
			{
				// The stored code has 6 characters. The returned string is always longer by the
				// 3-character prefix, so an array of 6 characters gives a string of 9.
				return "ESA" + new string(instData.codiceProdotto);
			}
		}

		/// <summary>
		/// Property che restituisce il numero di matricola del prodotto
		/// </summary>
		public string MatricolaProdotto
		{
			get
			{
				return new string(instData.matricolaProdotto);
			}
		}

		/// <summary>
		/// Property che restituisce il prodotto dell'istallazione
		/// </summary>
		public string Prodotto
		{
			get
			{
				return new string(instData.prodotto);
			}
		}
		
		/// <summary>
		/// Property che restituisce la release dell'istallazione
		/// </summary>
		public string Release
		{
			get
			{
				return new string(instData.release);
			}
		}
		
		/// <summary>
		/// Property che restituisce la partita IVA dell'Actkey
		/// </summary>
		public string ParIvaActkey
		{
			get
			{
				return new string(instData.parivaActkey);
			}
		}

		/// <summary>
		/// Property che restituisce la versione di SQL Server dell'installazione
		/// </summary>
		public string VersioneSQL
		{
			get
			{
				return new string(instData.versioneSQL);
			}
		}

		/// <summary>
		/// Property che restituisce la versione del terminale
		/// </summary>
		public string VersioneTerminal
		{
			get
			{
				return new string(instData.versioneTerminal);
			}
		}
		
		/// <summary>
		/// Property che restituisce il dato del database comune
		/// </summary>
		public string DatabaseComune
		{
			get
			{
				return new string(instData.databaseComune);
			}
		}

		/// <summary>
		/// Property che restituisce il numero di moduli attivati
		/// </summary>
		public UInt32 ModuliAttivati { get { return instData.moduliAttivati; } }

		/// <summary>
		/// Property che restituisce il numero di utenti abilitati
		/// </summary>
		public UInt32 NumeroUtenti { get { return instData.numeroUtenti; } }

		/// <summary>
		/// Property che restituisce il numero di personalizzazioni VBA presenti
		/// </summary>
		public UInt32 PersonalizzazioniVBA { get { return instData.personalizzazioniVBA; } }

		/// <summary>
		/// Property che restituisce il numero di personalizzazioni SDK presenti
		/// </summary>
		public UInt32 PersonalizzazioniSDK { get { return instData.personalizzazioniSDK; } }

		/// <summary>
		/// Property che restituisce il numero di personalizzazioni in sorgente presenti
		/// </summary>
		public UInt32 PersonalizzazioniSorgente { get { return instData.personalizzazioniSorgente; } }

		/// <summary>
		/// Property che restituisce la data ultima accettazione informativa
		/// </summary>
		public string AccettazioneInformativa
		{ 
			get 
			{
				// TrimEnd with an empty array removes trailing white space, so padding after the
				// value is dropped.
				return new string(instData.accettazioneInformativa).TrimEnd(new char[] { }); 
			} 
		}

		/// <summary>
		/// Property che restituisce l'utente Windows dell'ultima accettazione informativa
		/// </summary>
		public string UtenteWindowsAccettazione 
		{ 
			get 
			{
				return new string(instData.utenteWindowsAccettazione).TrimEnd(new char[] { }); 
			} 
		}

		/// <summary>
		/// Property che restituisce il computer windows dell'ultima accettazione informativa
		/// </summary>
		public string ComputerAccettazione 
		{ 
			get 
			{
				return new string(instData.computerAccettazione).TrimEnd(new char[] { }); 
			} 
		}

		/// <summary>
		/// Property che restituisce l'utente applicativo dell'ultima accettazione informativa
		/// </summary>
		public string UtenteApplicativoAccettazione 
		{ 
			get
			{
				return new string(instData.utenteEsattoAccettazione).TrimEnd(new char[] { }); 
			} 
		}

		/// <summary>
		/// Property che restituisce del sistema operativo in uso sul computer
		/// </summary>
		public string SistemaOperativo { get { return sOS; } }

		/// <summary>
		/// Property che restituisce del versione sistema operativo in uso sul computer
		/// </summary>
		public string VersioneSistemaOperativo { get { return sOSVersion; } }

		/// <summary>
		/// Property che restituisce l'architettura del sistema operativo in uso sul computer
		/// </summary>
		public string ArchitetturaSistemaOperativo { get { return sOSArchitecture; } }

		/// <summary>
		/// Property che restituisce nome del computer su cui sta girando l'applicazione
		/// </summary>
		public string NomeComputer 
		{ 
			get 
			{
				// pcInfo is created only when CheckSign succeeds during construction. Otherwise
				// this and the other pcInfo-based properties return an empty string.
				if (pcInfo != null)
				{
					return pcInfo.GetComputerName();
				}

				return String.Empty;
			}
		}

		/// <summary>
		/// Property che restituisce il processore del computer
		/// </summary>
		public string Processore { get { return sProcessor; } }

		/// <summary>
		/// Property che restituisce il numero di core del processore del computer
		/// </summary>
		public string NumeroCore { get { return sCores; } }

		/// <summary>
		/// Property che restituisce il numero di processori logici del computer
		/// </summary>
		public string ProcessoreLogici { get { return sLogicProcessor; } }

		/// <summary>
		/// Property che restituisce nome utente di sessione corrente
		/// </summary>
		public string NomeUtente 
		{ 
			get 
			{
				if (pcInfo != null)
				{
					return pcInfo.GetUserName();
				}

				return String.Empty;
			}
		}

		/// <summary>
		/// Property che restituisce il tipo di sessione in uso dall'utente sul server
		/// </summary>
		public string Sessione { get { return sSession; } }

		/// <summary>
		/// Property che restituisce il nome del computer in uso dall'utente sul server
		/// </summary>
		public string Client { get { return sClient; } }

		/// <summary>
		/// Property che restituisce la memoria fisica installata sul computer
		/// </summary>
		public string MemoriaFisica
		{
			get
			{
				if (pcInfo != null)
				{
					return pcInfo.GetPhysicalMemory();
				}

				return String.Empty;
			}
		}

		/// <summary>
		/// Property che restituisce le caratteristiche della scheda grafica del computer
		/// </summary>
		public string SchedaGrafica { get { return sDisplay; } }

		/// <summary>
		/// Property che restituisce la risoluzione corrente della scheda grafica del computer
		/// </summary>
		public string RisoluzioneSchedaGrafica { get { return sDisplayMode; } }

		/// <summary>
		/// Property che restituisce la versione di Office installata sul computer
		/// </summary>
		public string ReleaseMSOffice { get { return sOffice; } }

		/// <summary>
		/// Property che restituisce la build di Office installata sul computer
		/// </summary>
		public string BuildMSOffice { get { return sOfficeBuild; } }

		/// <summary>
		/// Method that transforms structure data in a pointer to the structure
		/// </summary>
		/// <returns>pointer to the structure</returns>
		private IntPtr StructToPtr()
		{
			// Alloca la struttura nella memoria non gestita
			IntPtr _struct = Marshal.AllocHGlobal(iLenStruct);
			// Esegue la copia dei valori
			Marshal.StructureToPtr(instData, _struct, true);
			return _struct;
		}

		/// <summary>
		/// Method that transforms a pointer to the structure in structure data
		/// </summary>
		/// <param name="_struct">pointer to the structure</param>
		private void PtrToStruct(IntPtr _struct)
		{
			instData = (_INSTDATA)Marshal.PtrToStructure(_struct, typeof(_INSTDATA));
		}

		/// <summary>
		/// Metodo che lancia la ricerca di tutti i dati
		/// </summary>
		/// <returns>esito della lettura dei dati dell'installazione</returns>
		private Int16 Initialize()
		{
			// A zero result means the native data was not loaded. A read that throws also leaves
			// zero.
			Int16 result = 0;

			#region Dichiara variabili per informazioni sui computer

			// All system strings are initialised to empty first, so they stay non-null when the
			// signature check fails and the PCInfo calls are skipped.
			sOS = string.Empty;
			sOSVersion = string.Empty;
			sOSArchitecture = string.Empty;
			sDisplay = string.Empty;
			sDisplayMode = string.Empty;
			sProcessor = string.Empty;
			sCores = string.Empty;
			sLogicProcessor = string.Empty;

			sOffice = string.Empty;
			sOfficeBuild = string.Empty;

			sSession = string.Empty;
			sClient = string.Empty;

			#endregion

			#region Ottiene i dati dei computer

			IntPtr _struct = IntPtr.Zero;
			try
			{
				// Ottiene un puntatore ad una struttura
				_struct = this.StructToPtr();

				// The native call receives a block already filled with the cleared values. On
				// failure the block is not copied back, and instData keeps those cleared values.
				result = InstData.ReadInstFile(_struct);

				if (result != 0)
				{
					// The struct is copied back only on a nonzero result, and before the block is
					// released, because it reads from unmanaged memory.
					this.PtrToStruct(_struct);
				}
			}
			catch (Exception err)
			{
				BelriVel.StatInfo.Log.Singleton<BelriVel.StatInfo.Log.LogWriter>.Instance.Write("Eccezione rilevata in lettura dati InstData :");
				BelriVel.StatInfo.Log.Singleton<BelriVel.StatInfo.Log.LogWriter>.Instance.Write(err.Message);
				// A failed native read is logged and treated like a zero result. Collection of the
				// workstation data below still goes ahead.
				result = 0;
			}
			finally
			{
				// The block is local to this call, so it is freed here once its contents have been
				// copied, or the native read has thrown, unlike RegiData, which keeps its block for
				// the whole lifetime of the object.
				Marshal.FreeHGlobal(_struct);
			}

			// System information is gathered only when the LU library passes the signature check,
			// independently of whether the native installation read succeeded.
			if (this.CheckSign())
			{
				pcInfo = new PCInfo();

				if (pcInfo != null)
				{
					// The out arguments overwrite the empty defaults set above, so every field is
					// assigned here whatever PCInfo finds.
					pcInfo.GetOSInfos(out sOS, out sOSVersion, out sOSArchitecture);
					pcInfo.GetDisplayInfos(out sDisplay, out sDisplayMode);
					pcInfo.GetProcessorInfos(out sProcessor, out sCores, out sLogicProcessor);
					pcInfo.GetOfficeInfos(out sOffice, out sOfficeBuild);
					pcInfo.GetSessionInfos(out sSession, out sClient);
				}
			}

			#endregion

			return result;
		}
	}
}
