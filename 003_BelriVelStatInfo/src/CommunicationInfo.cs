/*
 * Transport-level identity of one send: its direction, a fresh unique id, the output encryption
 * flag and the list of messages it carries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni di trasporto.
    /// </summary>
    public class CommunicationInfo
    {

        /// <summary>
        /// Each new instance draws its own GUID, so two objects built from the same data still get
        /// different cId values. A value read back from XML replaces it.
        /// </summary>
        public CommunicationInfo()
        {
            Direction = "In";
            CId = Guid.NewGuid().ToString();
            CryptOut = "N";
            // Starts empty, not null. The list has no XmlElement attribute, so it is written as a
            // Messages element wrapping one Message element per entry.
            Messages = new List<Message>();
        }

        #region Properties

        /// <summary>
        /// E' sempre valorizzato con il valore <i>In</i> sulla pipeline di esportazione, 
        /// <i>Out</i> su quella di importazione.
        /// </summary>
        [XmlAttribute]
        public string Direction { get; set; }

        /// <summary>
        /// Identificativo del file inviato univoco.
        /// </summary>
        [XmlAttribute("cId")]
        public string CId { get; set; }

        [XmlAttribute]
        public string CryptOut { get; set; }

        /// <summary>
        /// Lista di eventuali messaggi di risposta.
        /// </summary>
        public List<Message> Messages { get; set; }

        #endregion

    }
}
