/*
 * Scheduling description of a message: whether the send is one-off or belongs to a recurring
 * window, and how far that window has progressed. The window and next-send dates are kept as plain
 * strings with no format check.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni di configurazione spedizioni statistiche.
    /// </summary>
    /// <remarks>
    /// 
    /// - Mode = Single: indica che l'XML ha carattere di invio spontaneo nella attuale configurazione (Nessun intervallo di riferimento)
    /// - Mode = Recurring: indica che l'XML ha carattere di invio nell'ambito di un intervallo specificato in ActivationDate - ExpireDate
    /// 
    /// </remarks>
    public class SchedulingInfo
    {
        /// <summary>
        /// New objects default to Recurring mode at Current progress. A report that is the first or
        /// last of its window must set Progress explicitly.
        /// </summary>
        public SchedulingInfo()
        {
            // Enum attributes are written by member name, so the defaults appear as
            // Mode="Recurring" and Progress="Current".
            SchedMode = SchedulingMode.Recurring;
            Progress = ProgressType.Current;
        }

        /// <summary>
        /// Indica il tipo di schedulazione.
        /// </summary>
        [XmlAttribute("Mode")]
        public SchedulingMode SchedMode { get; set; }

        /// <summary>
        /// Indica l'avanzamento del periodo temporale di schedulazione in corso (l'ultimo identifica un progetto chiuso).
        /// </summary>
        [XmlAttribute]
        public ProgressType Progress { get; set; }

        /// <summary>
        /// Indica la data di inizio del periodo temporale di schedulazione per cui lo statistico viene emesso.
        /// </summary>
        [XmlAttribute]
        public string ActivationDate { get; set; }

        /// <summary>
        /// Indica la data di fine del periodo temporale di schedulazione per cui lo statistico viene emesso.
        /// </summary>
        [XmlAttribute]
        public string ExpireDate { get; set; }

        /// <summary>
        /// Indica la data di prossima emissione per cui lo statistico viene emesso.
        /// </summary>
        [XmlAttribute]
        public string NextDate { get; set; }

        /// <summary>
        /// Written by name, so renaming a member changes the XML while reordering members does not.
        /// Renamed values no longer match on reading.
        /// </summary>
        public enum ProgressType
        {
            /// <summary>
            /// Lo statistico è il primo per quel valore di ActivationDate.
            /// </summary>
            First,

            /// <summary>
            /// Lo statistico è il corrente per quel valore di ActivationDate.
            /// </summary>
            Current,

            /// <summary>
            /// Lo statistico è l'ultimo per quel valore di ActivationDate.
            /// </summary>
            Last
        }

        /// <summary>
        /// Indica il tipo di schedulazione
        /// </summary>
        public enum SchedulingMode
        {

            /// <summary>
            /// Nessun intervallo di riferimento.
            /// </summary>
            Single,

            /// <summary>
            /// Indica che l'XML ha carattere di invio nell'ambito di un intervallo specificato in ActivationDate - ExpireDate.
            /// </summary>
            Recurring
        }
    }
}
