/*
 * Alternative wrapper that declares the XML type name data. Like StatisticMessage, it creates its
 * AL content in the constructor.
 */
using System.Xml.Serialization;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Classe principale per la descrizione del file statguid.XML per la statistica erp.
    /// </summary>
    [XmlType("data")]
    public class ErpData
    {

        public ErpData()
        {
            StatContent = new StatisticalErpData();
        }

        /// <summary>
        /// Contenuto della statistica erp.
        /// </summary>
        [XmlElement("AL")]
        public StatisticalErpData StatContent { get; set; }


    }
}
