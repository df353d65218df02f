/*
 * Holds a fixed-layout record of 17 unsigned 32-bit counters in two forms: a managed struct read
 * by the read-only properties, and a block of unmanaged heap memory exposed through Struct. The
 * constructor first fills every counter with the error value, then copies the struct into a
 * freshly allocated block. The block is never read back on its own. After data has been written
 * there, PtrToStruct must be called with the pointer to refresh the managed copy; until then the
 * properties keep returning the error value. The finalizer releases the block.
 */
using System;
using System.Runtime.InteropServices;
using StatInfo = BelriVel.StatInfo;

namespace BELRITOR
{
    //  Corrisponde al tracciato record definito in "COMPDATA.H"
    class CompData
    {
        //Il campo"_COMPDATA" può avere una dimensione variabile, a seconda del parametro di compilazione (4 oppre 8).
        private const Int16 iLenStruct = 68;

        // Corrisponde al tracciato record definito in "COMPDATA.H"
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct _COMPDATA
        {
            //Dati relativi alle stampe personalizzate
            public UInt32 numeroStampePersonalizzate;
            public UInt32 numeroQueryPersonalizzate;

            //Dati Contabilità Generale ed Esterna (modulo Coge e Geve)
            public UInt32 pdcPersonalizzato;
            public UInt32 numeroLivelliPDC;
            public UInt32 numeroAssiAnalisiCoGes;          //  Anche per CS
            public UInt32 numeroCubiBI;                    //  Anche per CS
            public UInt32 numeroCausaliDocPersonalizzate;  //  Anche per CS
            public UInt32 numeroCausaliPNPersonalizzate;
            public UInt32 numeroAttivita;
            public UInt32 numeroProgressiviIVA;
            public UInt32 numeroProgressiviNonIVA;
            public UInt32 numeroProgressiviEffetti;

            //Dati Magazziono (modulo Comag)
            public UInt32 numeroDepositiMagazzini;             //  Anche per CS
            public UInt32 numeroValuteGestite;                 //  Anche per CS

            //Dati iva (modulo Statis)
            public UInt32 numeroCodiciIVAPersonalizzati;

            //Dati telecomando commerciale (tccomm)
            public UInt32 numeroPuntiVendita;

            // Dati IVA (modulo Coge)
            public UInt32 regimeIVA;						// regime IVA 
        };

        /// <summary>
        /// Managed copy that every property reads. It changes only in ClearStructData and
        /// PtrToStruct, never when the unmanaged block is written.
        /// </summary>
        private _COMPDATA compData;
        /// <summary>
        /// Unmanaged block owned by this instance. It is allocated once in the constructor and
        /// freed in the finalizer.
        /// </summary>
        private IntPtr _struct;

        public CompData()
        {
            ClearStructData();
            // Must come after ClearStructData so the unmanaged block starts with the error values
            // rather than default zeros.
            _struct = StructToPtr();
        }

        ~CompData()
        {
            // Once the object is collected, the pointer given out by Struct is no longer valid, so
            // the CompData must stay reachable while that pointer is in use.
            Marshal.FreeHGlobal(_struct);
        }

        // Preposto ad ottenere la struttura in Unmanaged
        public IntPtr Struct
        {
            get { return _struct; }
        }

        void ClearStructData() {
            // Every counter gets the same error value, so a property that still returns it shows
            // the record has not been loaded through PtrToStruct yet.
            this.compData.numeroStampePersonalizzate = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroQueryPersonalizzate = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.pdcPersonalizzato = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroLivelliPDC = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroAssiAnalisiCoGes = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroCubiBI = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroCausaliDocPersonalizzate = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroCausaliPNPersonalizzate = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroAttivita = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroProgressiviIVA = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroProgressiviNonIVA = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroProgressiviEffetti = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroDepositiMagazzini = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroValuteGestite = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroCodiciIVAPersonalizzati = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.numeroPuntiVendita = (UInt32)StatInfo.GenericCounter.ErrorValue;
            this.compData.regimeIVA = (UInt32)StatInfo.GenericCounter.ErrorValue;
        }

        #region Properties
        /// <summary>
        /// Each property returns its field from the managed copy as last loaded, with no
        /// conversion.
        /// </summary>
        public UInt32 NumeroStampePersonalizzate
        {
            get { return compData.numeroStampePersonalizzate; }
        }

        public UInt32 NumeroQueryPersonalizzate
        {
            get { return compData.numeroQueryPersonalizzate; }
        }

        public UInt32 PdcPersonalizzato
        {
            get { return compData.pdcPersonalizzato; }
        }

        public UInt32 NumeroLivelliPDC
        {
            get { return compData.numeroLivelliPDC; }
        }

        public UInt32 NumeroAssiAnalisiCoGes
        {
            get { return compData.numeroAssiAnalisiCoGes; }
        }

        public UInt32 NumeroCubiBI
        {
            get { return compData.numeroCubiBI; }
        }

        public UInt32 NumeroCausaliDocPersonalizzate
        {
            get { return compData.numeroCausaliDocPersonalizzate; }
        }

        public UInt32 NumeroCausaliPNPersonalizzate
        {
            get { return compData.numeroCausaliPNPersonalizzate; }
        }

        public UInt32 NumeroAttivita
        {
            get { return compData.numeroAttivita; }
        }

        public UInt32 NumeroProgressiviIVA
        {
            get { return compData.numeroProgressiviIVA; }
        }

        public UInt32 NumeroProgressiviNonIVA
        {
            get { return compData.numeroProgressiviNonIVA; }
        }

        public UInt32 NumeroProgressiviEffetti
        {
            get { return compData.numeroProgressiviEffetti; }
        }

        public UInt32 NumeroDepositiMagazzini
        {
            get { return compData.numeroDepositiMagazzini; }
        }

        public UInt32 NumeroValuteGestite
        {
            get { return compData.numeroValuteGestite; }
        }

        public UInt32 NumeroCodiciIVAPersonalizzati
        {
            get { return compData.numeroCodiciIVAPersonalizzati; }
        }

        public UInt32 NumeroPuntiVendita
        {
            get { return compData.numeroPuntiVendita; }
        }

        public UInt32 RegimeIVA
        {
            get { return compData.regimeIVA; }		// regime IVA 
        }

        #endregion

        #region Gestione Struttura in Unmanaged ed Managed Code

        IntPtr StructToPtr()
        {
            // The size is the 68-byte constant: 17 UInt32 fields of 4 bytes each, with Pack = 1
            // and no padding (17 × 4 = 68). Adding a field to _COMPDATA requires raising the
            // constant to match.
            IntPtr _struct = Marshal.AllocHGlobal(iLenStruct);
            // Writes the current managed values into the new block; at this point they are all
            // error values.
            Marshal.StructureToPtr(compData, _struct, true);
            return _struct;
        }

        // Preposto ad ottenere la stessa struttura in Managed
        public void PtrToStruct(IntPtr _struct) {
            // The parameter hides the _struct field, so this reads from the pointer passed in,
            // which must address at least 68 bytes in the _COMPDATA layout. It replaces the whole
            // managed copy and neither frees nor changes the owned block.
            compData = (_COMPDATA)Marshal.PtrToStructure(_struct, typeof(_COMPDATA));
        }
        #endregion
    }
}
