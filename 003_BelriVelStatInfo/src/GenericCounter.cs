/*
 * Raw installation-wide counter written as a Generic element with StartId, Mode, CounterId and
 * CounterCount attributes. UnmanagedValue and ErrorValue are reserved counts. CompanyCounterSetter
 * skips readings equal to UnmanagedValue, but this class stores any count it is given.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Questa classe descrive i singoli contatori statistici grezzi all'interno dell'artefatto generico
    /// senza alcuna aggregazione o correlazione con particolari cruscotti statistici di riferimento.
    /// </summary>
    public class GenericCounter
    {
        /// <summary>
        /// Valore per contatori computati ma non rilasciati
        /// </summary>
        public static readonly int UnmanagedValue = -99;

        /// <summary>
        /// Valore per il contatore non correttamente computato.
        /// </summary>
        public static readonly int ErrorValue = -1;

        /// <summary>
        /// Mode starts as SendMode.Reset. Both other constructors chain here, so every counter gets
        /// that default.
        /// </summary>
        public GenericCounter()
        {
            Mode = SendMode.Reset;
        }

        /// <summary>
        /// Overload taking the CounterId enum. It casts to int and forwards, so both paths store
        /// the same number.
        /// </summary>
        public GenericCounter(int startId, CounterId counterId, int counterCount)
            : this(startId, (int)counterId, counterCount)
        {
        }

        public GenericCounter(int startId, int counterId, int counterCount)
            : this()
        {
            StartId = startId;
            CounterId = counterId;
            CounterCount = counterCount;
        }

        #region Proprietà

        [XmlAttribute("StartId")]
        public int StartId { get; set; }

        [XmlAttribute("Mode")]
        public SendMode Mode { get; set; }

        [XmlAttribute("CounterId")]
        public int CounterId { get; set; }

        /// <summary>
        /// An int, so unlike CompanyCounter it cannot hold counts beyond the int range.
        /// </summary>
        [XmlAttribute("CounterCount")]
        public int CounterCount { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion
    }
}
