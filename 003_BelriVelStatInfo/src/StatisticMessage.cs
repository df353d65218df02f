/*
 * Root of the statistics XML, written as the data element whose single AL child holds the whole
 * report.
 */
using System.Xml.Serialization;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{

    /// <summary>
    /// Contenitore principale dell'XML delle statistiche.
    /// </summary>
    [XmlRoot("data")]
    public class StatisticMessage
    {

        /// <summary>
        /// The AL content is created up front, so callers can fill Transport and its children
        /// without null checks.
        /// </summary>
        public StatisticMessage()
        {
            StatContent = new StatisticalErpData();
        }

        // --- Contenuto principale del file XML --- //

        /// <summary>
        /// Istanza della classe principale <see cref="StatisticalErpData"/> 
        /// contenente i dati e le informazioni per la statistica erp.
        /// </summary>
        [XmlElement("AL")]
        public StatisticalErpData StatContent { get; set; }

        
    }

}
