/*
 * A single installed product: name, release, build, send mode and cId attributes. It also has one
 * Start element per StartInfo item, the Stats section and an optional custom extension.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    public class ProductInfo : SerializableList<StartInfo>
    {
        public ProductInfo()
        {
            Mode = SendMode.Reset;
            Stats = new StatsInfo();
            Items = new List<StartInfo>();
            // Build starts as the '?' marker, while Name, Release and cId stay null and are left
            // out of the XML until set.
            Build = StatisticalErpData.StatEmptyValue;
        }

        #region Proprietà

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Release { get; set; }

        [XmlAttribute]
        public string Build { get; set; }

        [XmlAttribute]
        public SendMode Mode { get; set; }

        [XmlAttribute("cId")]
        public string CID { get; set; }

        /// <summary>
        /// Each item is written as its own Start element directly under Product, with no wrapping
        /// list element. An empty list writes none.
        /// </summary>
        [XmlElement("Start")]
        public override List<StartInfo> Items
        {
            get;
            set;
        }

        public StatsInfo Stats { get; set; }

        public CustomExtension Custom { get; set; }

        #endregion

    }
}
