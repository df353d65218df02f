/*
 * One message within a communication: identity attributes, reference ids for replies, and the
 * type, sender and body sections. The constructor builds all three sections, so a new message is
 * complete down to the customer data.
 */
using System;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Shipping and response message.
    /// </summary>
    public class Message
    {

        public Message()
        {
            // Id and Order both start at '1', which fits a communication holding a single message.
            // Further messages need their own values set by the caller.
            Id = "1";
            Order = "1";
            // A fresh GUID per message, separate from the cId of the enclosing CommunicationInfo.
            CId = Guid.NewGuid().ToString();
            // Written as the Type element because of the XmlElement name on MType. RefId and
            // RefcId stay null and are omitted.
            MType = new MessageType();
            Sender = new SenderInfo();
            Body = new MessageBodyInfo();
        }

        #region Properties

        /// <summary>
        /// Identificativo del messaggio.
        /// </summary>
        [XmlAttribute]
        public string Id { get; set; }

        /// <summary>
        /// Ordinale di spedizione.
        /// </summary>
        [XmlAttribute]
        public string Order { get; set; } 

        /// <summary>
        /// Identificativo del file inviato univoco.
        /// </summary>
        [XmlAttribute("cId")]
        public string CId { get; set; }

        /// <summary>
        /// Identificativo della spedizione di riferimento (per messaggi di ritorno).
        /// </summary>
        [XmlAttribute]
        public string RefId { get; set; }

        /// <summary>
        /// Identificativo univoco del messaggio di riferimento (undefined in messaggi di esportazione).
        /// </summary>
        [XmlAttribute]
        public string RefcId { get; set; }

        /// <summary>
        /// Informazioni sul tipo di messaggio / Informazioni relative a gestione statistica in base a impostazione modalità schedulata.
        /// </summary>
        [XmlElement("Type")]
        public MessageType MType { get; set; }

        /// <summary>
        /// Informazioni sul client di spedizione.
        /// </summary>
        public SenderInfo Sender { get; set; } 

        /// <summary>
        /// Informazioni di spedizione del prodotto (Installazioni).
        /// </summary>
        public MessageBodyInfo Body { get; set; } 

        #endregion

    }
}
