using System;
using System.Runtime.InteropServices;

namespace BELRITOR
{
	/// <summary>
	/// Classe per la gestione dei dati aggiuntivi per le registrazioni
	/// </summary>
	class RegiData
	{
		/// <summary>
		/// Costante con la lunghezza in byte della struttura
		/// </summary>
		private const int iLenStruct = 100;

		/// <summary>
		/// Struttura con la dichiarazione dei dati da passare alla chiamata
		/// di raccolta dati in C.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct _REGIDATA
		{
			/// <summary>
			/// The 25 UInt32 fields, packed with Pack = 1, occupy 25 × 4 = 100 bytes, which is the
			/// value of iLenStruct. Adding, removing or reordering a field changes the layout the
			/// native side reads and writes, so iLenStruct must be updated to match.
			/// </summary>
			public UInt32 clienti;
			public UInt32 fornitori;
			public UInt32 agenti;
			public UInt32 distintaBase;
			public UInt32 listini;
			public UInt32 contratti;
			public UInt32 articoli;
			public UInt32 varianti;
			public UInt32 percipienti;
			public UInt32 cespiti;
			public UInt32 clientiSplitPayment;
			public UInt32 fornitoriSplitPayment;
			public UInt32 lotti;
			public UInt32 matricole;
			public UInt32 commesse;
			public UInt32 centriCosto;
			public UInt32 barcode;
			public UInt32 risorseProduzione;
			public UInt32 dipendenti;
			public UInt32 configuratoreArticoli;
			public UInt32 contributiSpeciali;
			public UInt32 articoliComposti;
			public UInt32 statisticheMagazzino;
			public UInt32 statisticheVendite;
			public UInt32 statisticheAcquisti;
		}

		/// <summary>
		/// Varabile locale della struttura di raccolta valori di ritorno
		/// </summary>
		_REGIDATA regiData;

		/// <summary>
		/// Variable that contains the pointer to the data structure
		/// </summary>
		private IntPtr _struct;

		/// <summary>
		/// Costruttore della classe
		/// </summary>
		public RegiData()
		{
			// Every counter is set to the error value before the struct is copied into unmanaged
			// memory. A counter the native side never writes therefore still reads as the error
			// value, not as zero.
			ClearStructData();
			// The unmanaged block is allocated once per instance and exposed through Struct. It
			// stays valid until the finalizer frees it, so callers must not free it themselves.
			_struct = StructToPtr();
		}

		/// <summary>
		/// Distruttore della classe
		/// </summary>
		~RegiData()
		{
			// This releases the block allocated by StructToPtr in the constructor. It runs only
			// when the garbage collector finalizes the instance, so a pointer taken from Struct
			// must not be used after the last reference to this object is dropped.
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
			// The cast to UInt32 is needed because every field is unsigned. Whatever sentinel the
			// error value holds becomes its unsigned bit pattern, and readers must compare against
			// the same cast value.
			regiData.clienti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.fornitori = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.agenti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.distintaBase = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.listini = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.contratti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.articoli = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.varianti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.percipienti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.cespiti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.clientiSplitPayment = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.fornitoriSplitPayment = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.lotti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.matricole = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.commesse = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.centriCosto = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.barcode = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.risorseProduzione = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.dipendenti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.configuratoreArticoli = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.contributiSpeciali = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.articoliComposti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.statisticheMagazzino = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.statisticheVendite = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
			regiData.statisticheAcquisti = (UInt32)BelriVel.StatInfo.GenericCounter.ErrorValue;
		}

		/// <summary>
		/// Property che restituisce il numero di clienti
		/// </summary>
		public UInt32 Clienti { get { return regiData.clienti; } }

		/// <summary>
		/// Property che restituisce il numero di fornitori
		/// </summary>
		public UInt32 Fornitori { get { return regiData.fornitori; } }

		/// <summary>
		/// Property che restituisce il numero di agenti
		/// </summary>
		public UInt32 Agenti { get { return regiData.agenti; } }

		/// <summary>
		/// Property che restituisce il numero di distinte base
		/// </summary>
		public UInt32 DistintaBase { get { return regiData.distintaBase; } }

		/// <summary>
		/// Property che restituisce il numero di listini
		/// </summary>
		public UInt32 Listini { get { return regiData.listini; } }

		/// <summary>
		/// Property che restituisce il numero di contratti
		/// </summary>
		public UInt32 Contratti { get { return regiData.contratti; } }

		/// <summary>
		/// Property che restituisce il numero di articoli
		/// </summary>
		public UInt32 Articoli { get { return regiData.articoli; } }

		/// <summary>
		/// Property che restituisce il numero di varianti
		/// </summary>
		public UInt32 Varianti { get { return regiData.varianti; } }

		/// <summary>
		/// Property che restituisce il numero di percipienti
		/// </summary>
		public UInt32 Percipienti { get { return regiData.percipienti; } }
		
		/// <summary>
		/// Property che restituisce il numero di cespiti
		/// </summary>
		public UInt32 Cespiti { get { return regiData.cespiti; } }

		/// <summary>
		/// Property che restituisce il numero di clienti split payment
		/// </summary>
		public UInt32 ClientiSplitPayment { get { return regiData.clientiSplitPayment; } }

		/// <summary>
		/// Property che restituisce il numero di fornitori split payment
		/// </summary>
		public UInt32 FornitoriSplitPayment { get { return regiData.fornitoriSplitPayment; } }

		/// <summary>
		/// Property che restituisce il numero di lotti
		/// </summary>
		public UInt32 Lotti { get { return regiData.lotti; } }

		/// <summary>
		/// Property che restituisce il numero di matricole
		/// </summary>
		public UInt32 Matricole { get { return regiData.matricole; } }

		/// <summary>
		/// Property che restituisce il numero di commesse
		/// </summary>
		public UInt32 Commesse { get { return regiData.commesse; } }

		/// <summary>
		/// Property che restituisce il numero di centri di costo
		/// </summary>
		public UInt32 CentriCosto { get { return regiData.centriCosto; } }

		/// <summary>
		/// Property che restituisce il numero di barcode
		/// </summary>
		public UInt32 Barcode { get { return regiData.barcode; } }

		/// <summary>
		/// Property che restituisce il numero di risorse produzione
		/// </summary>
		public UInt32 RisorseProduzione { get { return regiData.risorseProduzione; } }

		/// <summary>
		/// Property che restituisce il numero di dipendenti
		/// </summary>
		public UInt32 Dipendenti { get { return regiData.dipendenti; } }

		/// <summary>
		/// Property che restituisce il numero di configuratori articoli
		/// </summary>
		public UInt32 ConfiguratoreArticoli { get { return regiData.configuratoreArticoli; } }

		/// <summary>
		/// Property che restituisce il numero di contributi speciali
		/// </summary>
		public UInt32 ContributiSpeciali { get { return regiData.contributiSpeciali; } }

		/// <summary>
		/// Property che restituisce il numero di articoli composti
		/// </summary>
		public UInt32 ArticoliComposti { get { return regiData.articoliComposti; } }

		/// <summary>
		/// Property che restituisce il numero di statistiche magazzino
		/// </summary>
		public UInt32 StatisticheMagazzino { get { return regiData.statisticheMagazzino; } }

		/// <summary>
		/// Property che restituisce il numero di statistiche vendite
		/// </summary>
		public UInt32 StatisticheVendite { get { return regiData.statisticheVendite; } }

		/// <summary>
		/// Property che restituisce il numero di statistiche acquisti
		/// </summary>
		public UInt32 StatisticheAcquisti { get { return regiData.statisticheAcquisti; } }

		/// <summary>
		/// Method that transforms structure data in a pointer to the structure
		/// </summary>
		/// <returns>pointer to the structure</returns>
		private IntPtr StructToPtr()
		{
			// Alloca la struttura nella memoria non gestita
			IntPtr _struct = Marshal.AllocHGlobal(iLenStruct);
			// Esegue la copia dei valori
			Marshal.StructureToPtr(regiData, _struct, true);
			// The caller owns the returned block and must release it with Marshal.FreeHGlobal.
			// Here the constructor keeps it in _struct and the finalizer frees it.
			return _struct;
		}

		/// <summary>
		/// Method that transforms a pointer to the structure in structure data
		/// </summary>
		/// <param name="_struct">pointer to the structure</param>
		public void PtrToStruct(IntPtr _struct)
		{
			// This replaces every counter with the values read from the pointer. The block must
			// hold at least 100 bytes laid out as _REGIDATA, normally the block returned by Struct
			// after the native side has filled it. Until this is called, the properties return the
			// error value set in ClearStructData.
			regiData = (_REGIDATA)Marshal.PtrToStructure(_struct, typeof(_REGIDATA));
		}
	}
}
