using System;
using System.Runtime.InteropServices;

namespace BELRITOR
{
	/// <summary>
	/// Classe per la gestione dei contatori delle transazioni (movimenti) dell'azienda
	/// </summary>
	class PeriData
	{
		/// <summary>
		/// Costante con la lunghezza in byte della struttura
		/// </summary>
		private const int iLenStruct = 172;

		/// <summary>
		/// Struttura con la dichiarazione dei dati da passare alla chiamata
		/// di raccolta dati in C.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct _PERIDATA
		{
			/// <summary>
			/// The 43 UInt32 fields follow the order of the 3xx codes of CounterId, from PrimaNota
			/// (300) to DDTDiTrasferimento (342): 43 × 4 = 172 bytes, the value of iLenStruct.
			/// </summary>
			public UInt32 primaNota;
			public UInt32 primaNotaIVA;
			public UInt32 primaNotaExtracontabile;
			public UInt32 scontrini;
			public UInt32 corrispettivi;
			public UInt32 intra;
			public UInt32 rateiERiscontri;
			public UInt32 bilancio;
			public UInt32 bilancioCEE;
			public UInt32 rendicontoFinanziario;
			public UInt32 schedePercipienti;
			public UInt32 movimentiCespiti;
			public UInt32 movimentiTesoreria;
			public UInt32 registriIVA;
			public UInt32 liquidazioniIVA;
			public UInt32 plafondUsato;
			public UInt32 libroContabile;
			public UInt32 libroInventari;
			public UInt32 certificazioniUniche;
			public UInt32 partiteScadenze;
			public UInt32 distintaEffetti;
			public UInt32 distintaPagamenti;
			public UInt32 movimentiMagazzino;
			public UInt32 inventario;
			public UInt32 lifoFifo;
			public UInt32 pickingList;
			public UInt32 ordiniClienti;
			public UInt32 ordiniFornitori;
			public UInt32 preventivi;
			public UInt32 richiesteAcquisto;
			public UInt32 ordiniContoLavoro;
			public UInt32 ddt;
			public UInt32 fatture;
			public UInt32 fepa;
			public UInt32 provvigioni;
			public UInt32 movimentiCoGesPN;
			public UInt32 movimentiCoGesCicloAttivo;
			public UInt32 budget;
			public UInt32 ordiniLavoro;
			public UInt32 pianiProduzione;
			public UInt32 proposteRiordino;
			public UInt32 appalti;
			public UInt32 ddtTrasferimento;
		}

		/// <summary>
		/// Varabile locale della struttura di raccolta valori di ritorno
		/// </summary>
		_PERIDATA periData;

		/// <summary>
		/// Variable that contains the pointer to the data structure
		/// </summary>
		private IntPtr _struct;

		/// <summary>
		/// Costruttore della classe
		/// </summary>
		public PeriData()
		{
			// As in RegiData, the counters start at the error value before the block is handed to
			// the native side, and the block lives until the finalizer frees it.
			ClearStructData();
			_struct = StructToPtr();
		}

		/// <summary>
		/// Distruttore della classe
		/// </summary>
		~PeriData()
		{
			Marshal.FreeHGlobal(_struct);
		}

		/// <summary>
		/// Property that returns pointer to the data structure
		/// </summary>
		public IntPtr Struct { get { return _struct; } }

		/// <summary>
		/// ClearStructData method that clears structure data
		/// </summary>
		private void ClearStructData()
		{
			periData.primaNota = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.primaNotaIVA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.primaNotaExtracontabile = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.scontrini = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.corrispettivi = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.intra = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.rateiERiscontri = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.bilancio = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.bilancioCEE = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.rendicontoFinanziario = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.schedePercipienti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.movimentiCespiti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.movimentiTesoreria = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.registriIVA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.liquidazioniIVA = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.plafondUsato = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.libroContabile = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.libroInventari = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.certificazioniUniche = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.partiteScadenze = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.distintaEffetti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.distintaPagamenti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.movimentiMagazzino = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.inventario = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.lifoFifo = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.pickingList = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ordiniClienti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ordiniFornitori = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.preventivi = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.richiesteAcquisto = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ordiniContoLavoro = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ddt = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.fatture = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.fepa = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.provvigioni = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.movimentiCoGesPN = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.movimentiCoGesCicloAttivo = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.budget = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ordiniLavoro = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.pianiProduzione = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.proposteRiordino = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.appalti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			periData.ddtTrasferimento = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
		}

		/// <summary>
		/// Property che restituiscono il numero di transazioni di ciascun tipo
		/// </summary>
		public UInt32 PrimaNota { get { return periData.primaNota; } }
		public UInt32 PrimaNotaIVA { get { return periData.primaNotaIVA; } }
		public UInt32 PrimaNotaExtracontabile { get { return periData.primaNotaExtracontabile; } }
		public UInt32 Scontrini { get { return periData.scontrini; } }
		public UInt32 Corrispettivi { get { return periData.corrispettivi; } }
		public UInt32 Intra { get { return periData.intra; } }
		public UInt32 RateiERiscontri { get { return periData.rateiERiscontri; } }
		public UInt32 Bilancio { get { return periData.bilancio; } }
		public UInt32 BilancioCEE { get { return periData.bilancioCEE; } }
		public UInt32 RendicontoFinanziario { get { return periData.rendicontoFinanziario; } }
		public UInt32 SchedePercipienti { get { return periData.schedePercipienti; } }
		public UInt32 MovimentiCespiti { get { return periData.movimentiCespiti; } }
		public UInt32 MovimentiTesoreria { get { return periData.movimentiTesoreria; } }
		public UInt32 RegistriIVA { get { return periData.registriIVA; } }
		public UInt32 LiquidazioniIVA { get { return periData.liquidazioniIVA; } }
		public UInt32 PlafondUsato { get { return periData.plafondUsato; } }
		public UInt32 LibroContabile { get { return periData.libroContabile; } }
		public UInt32 LibroInventari { get { return periData.libroInventari; } }
		public UInt32 CertificazioniUniche { get { return periData.certificazioniUniche; } }
		public UInt32 PartiteScadenze { get { return periData.partiteScadenze; } }
		public UInt32 DistintaEffetti { get { return periData.distintaEffetti; } }
		public UInt32 DistintaPagamenti { get { return periData.distintaPagamenti; } }
		public UInt32 MovimentiMagazzino { get { return periData.movimentiMagazzino; } }
		public UInt32 Inventario { get { return periData.inventario; } }
		public UInt32 LifoFifo { get { return periData.lifoFifo; } }
		public UInt32 PickingList { get { return periData.pickingList; } }
		public UInt32 OrdiniClienti { get { return periData.ordiniClienti; } }
		public UInt32 OrdiniFornitori { get { return periData.ordiniFornitori; } }
		public UInt32 Preventivi { get { return periData.preventivi; } }
		public UInt32 RichiesteAcquisto { get { return periData.richiesteAcquisto; } }
		public UInt32 OrdiniContoLavoro { get { return periData.ordiniContoLavoro; } }
		public UInt32 DDT { get { return periData.ddt; } }
		public UInt32 Fatture { get { return periData.fatture; } }
		public UInt32 Fepa { get { return periData.fepa; } }
		public UInt32 Provvigioni { get { return periData.provvigioni; } }
		public UInt32 MovimentiCoGesPN { get { return periData.movimentiCoGesPN; } }
		public UInt32 MovimentiCoGesCicloAttivo { get { return periData.movimentiCoGesCicloAttivo; } }
		public UInt32 Budget { get { return periData.budget; } }
		public UInt32 OrdiniLavoro { get { return periData.ordiniLavoro; } }
		public UInt32 PianiProduzione { get { return periData.pianiProduzione; } }
		public UInt32 ProposteRiordino { get { return periData.proposteRiordino; } }
		public UInt32 Appalti { get { return periData.appalti; } }
		public UInt32 DDTTrasferimento { get { return periData.ddtTrasferimento; } }

		/// <summary>
		/// Method that transforms structure data in a pointer to the structure
		/// </summary>
		/// <returns>pointer to the structure</returns>
		private IntPtr StructToPtr()
		{
			// Alloca la struttura nella memoria non gestita
			IntPtr _struct = Marshal.AllocHGlobal(iLenStruct);
			// Esegue la copia dei valori
			Marshal.StructureToPtr(periData, _struct, true);
			return _struct;
		}

		/// <summary>
		/// Method that transforms a pointer to the structure in structure data
		/// </summary>
		/// <param name="_struct">pointer to the structure</param>
		public void PtrToStruct(IntPtr _struct)
		{
			periData = (_PERIDATA)Marshal.PtrToStructure(_struct, typeof(_PERIDATA));
		}
	}
}
