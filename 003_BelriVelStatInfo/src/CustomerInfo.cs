/*
 * Customer and licence attributes written on the Customer element of a message body. Every
 * property is an XML attribute, so any value left null is omitted from the output.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    public class CustomerInfo
    {
        /// <summary>
        /// Both dates start as today's date in yyyyMMdd, eight digits with the year first. The
        /// reseller VAT code and the activation key start as the placeholder for an unset string.
        /// </summary>
        public CustomerInfo()
        {
            // Uses the local clock, not UTC, so a report built near midnight carries the local
            // calendar day.
            DataCreazione = System.DateTime.Now.ToString("yyyyMMdd");
            // Copied from the creation value, so a freshly built record always has matching
            // creation and update dates.
            DataAggiornamento = DataCreazione;
            // StatisticalErpData.StatEmptyValue ('?') is the marker for an unset string.
            PIvaRivenditore = StatisticalErpData.StatEmptyValue;
            ChiaveAttivazione = StatisticalErpData.StatEmptyValue;
        }

        #region Proprietà

        /// <summary>
        /// Partita IVA del rivenditore.
        /// </summary>
        [XmlAttribute]
        public string PIvaRivenditore { get; set; }

        /// <summary>
        /// Customer VAT number. The constructor gives it no default, so it is left out of the XML
        /// until set, unlike the reseller's, which always appears.
        /// </summary>
        [XmlAttribute]
        public string PIvaCliente { get; set; }

        /// <summary>
        /// Codice interno univoco di ogni cliente.
        /// </summary>
        [XmlAttribute]
        public string CodiceLicenza { get; set; }

        /// <summary>
        /// Chiave di attivazione (non utilizzata).
        /// </summary>
        [XmlAttribute]
        public string ChiaveAttivazione { get; set; }

        /// <summary>
        /// Data creazione del file di statistica in formato <i>yyyyMMdd</i>.
        /// </summary>
        [XmlAttribute]
        public string DataCreazione { get; set; }

        /// <summary>
        /// Data creazione dell'ultimo aggiornamento (o reset) del file di statistica in formato <i>yyyyMMdd</i>
        /// </summary>
        [XmlAttribute]
        public string DataAggiornamento { get; set; }

        /// <summary>
        /// Codice prodotto rilevato dal file standard di installazione
        /// </summary>
        [XmlAttribute]
        public string CodiceProdotto { get; set; }

        /// <summary>
        /// Numero di serie del prodotto rilevato dal file standard di ionstallazione.
        /// </summary>
        [XmlAttribute]
        public string Matricola { get; set; }

        /// <summary>
        /// Data di accettazione dell'informativa dati.
        /// </summary>
        [XmlAttribute]
        public string DataAccettazioneInformativa { get; set; }

        /// <summary>
        /// Utenza Windows in corso di accettazione dell'informativa dati.
        /// </summary>
        [XmlAttribute]
        public string UtenteWindowsAccettazioneInformativa { get; set; }

        /// <summary>
        /// Computer name in corso di accettazione dell'informativa dati.
        /// </summary>
        [XmlAttribute]
        public string ComputerAccettazioneInformativa { get; set; }

        /// <summary>
        /// Utenza applicativa in corso di accettazione dell'informativa dati.
        /// </summary>
        [XmlAttribute]
        public string UtenteApplicativoAccettazioneInformativa { get; set; }

        #endregion

    }
}
