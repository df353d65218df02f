/*
 * Type section of a message: message class name, optional batch, reference year, interactive flag
 * and the scheduling settings.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    public class MessageType
    {
        public MessageType()
        {
            // Name and GUI are preset. Batch stays null and is omitted, while RefYear, an int, is
            // always written and shows 0 until set.
            Name = "Statistiche1";
            GUI = "N";
            // Created with the Recurring mode and Current progress defaults of SchedulingInfo.
            Scheduling = new SchedulingInfo();
        }

        #region Properties

        /// <summary>
        /// Indica la classe di messaggi di invio dati nella quale è riconducibile il file di spedizione.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Indica il valore del numero di lotto se configurato.
        /// </summary>
        [XmlAttribute]
        public string Batch { get; set; }

        /// <summary>
        /// Anno di riferimento per report annuali delle statistiche.
        /// </summary>
        [XmlAttribute]
        public int RefYear { get; set; }

        /// <summary>
        /// Flag da abilitare se l'elaborazione del file XML deve rendersi interattiva con l'utente.
        /// </summary>
        [XmlAttribute]
        public string GUI { get; set; }

        /// <summary>
        /// Informazioni di configurazione dell'invio schedulato delle statistiche.
        /// </summary>
        public SchedulingInfo Scheduling { get; set; }

        #endregion

    }
}
