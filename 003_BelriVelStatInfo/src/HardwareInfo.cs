/*
 * Hardware attributes of a client: processor, bits, cores, logical processors, RAM and display.
 * All values are plain strings with no parsing or validation.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sull'hardware del sistema in elaborazione: processore, ram e configurazione video
    /// </summary>
    /// <remarks>
    /// Parente <see cref="ClientInfo"/>.
    /// </remarks>
    public class HardwareInfo
    {
        /// <summary>
        /// Five fields start at '?'. LogicProcessor and RAM stay null, so those two attributes are
        /// omitted until filled, while the other five always appear.
        /// </summary>
        public HardwareInfo()
        {
            Processor = StatisticalErpData.StatEmptyValue;
            Bits = StatisticalErpData.StatEmptyValue;
            Core = StatisticalErpData.StatEmptyValue;
            Display = StatisticalErpData.StatEmptyValue;
            DisplayMode = StatisticalErpData.StatEmptyValue;
        } 

        #region Proprietà

        [XmlAttribute]
        public string Processor { get; set; }

        [XmlAttribute]
        public string Bits { get; set; }

        [XmlAttribute]
        public string Core { get; set; }

        [XmlAttribute]
        public string LogicProcessor { get; set; }

        [XmlAttribute]
        public string RAM { get; set; }

        [XmlAttribute]
        public string Display { get; set; }

        [XmlAttribute]
        public string DisplayMode { get; set; } 

        #endregion

    }
}
