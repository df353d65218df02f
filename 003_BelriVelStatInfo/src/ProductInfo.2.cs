/*
 * Product section of the statistics message. Name, release, build and mode are written as
 * attributes and the starts as repeated <Start> elements, alongside nested stats and optional
 * custom data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    public class ProductInfo : Fwk.SerializableList<StartInfo>
    {
        public ProductInfo()
        {
            Mode = SendMode.Reset;
            Stats = new StatsInfo();
            // Replaces the list the base constructor already assigned through this override.
            Items = new List<StartInfo>();

            // Build defaults to the shared '?' placeholder; Name, Release and CID stay null and
            // are left out of the XML.
            Build = StatisticalErpData.StatEmptyValue;
        }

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

        [XmlElement("Start")]
        public override List<StartInfo> Items { get; set; }

        //Stats
        public StatsInfo Stats { get; set; }

        //Custom info (per product)
        public CustomExtension Custom { get; set; }

    }

    public class StartInfo 
    {

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string StartDescription { get; set; }

        //Custom info (per execution)
        public CustomExtension Custom { get; set; }


    }
}
