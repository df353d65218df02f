/*
 * Software attributes of a client: operating system name, version, architecture and bits; database
 * version, language and edition; and office version. All are free strings, plus an optional custom
 * extension.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sulla piattaforma software rilevata sul client: OS, DB e Office
    /// </summary>
    /// <remarks>
    /// Parente <see cref="ClientInfo"/>.
    /// </remarks>
    public class SoftwareInfo
    {
        /// <summary>
        /// Every string attribute starts as the '?' marker, so each one is written even when
        /// nothing was detected. Only Custom is left null and omitted.
        /// </summary>
        public SoftwareInfo()
        {
            OS = StatisticalErpData.StatEmptyValue;
            OSVersion = StatisticalErpData.StatEmptyValue;
            OSArchitecture = StatisticalErpData.StatEmptyValue;
            OSBits = StatisticalErpData.StatEmptyValue;
            SQLNumericVersion = StatisticalErpData.StatEmptyValue;
            SQLLanguage = StatisticalErpData.StatEmptyValue;
            SQLEdition = StatisticalErpData.StatEmptyValue;
            OfficeVersion = StatisticalErpData.StatEmptyValue;
        }

        #region Proprietà

        [XmlAttribute]
        public string OS { get; set; }

        [XmlAttribute]
        public string OSVersion { get; set; }

        [XmlAttribute]
        public string OSArchitecture { get; set; }

        [XmlAttribute]
        public string OSBits { get; set; }

        [XmlAttribute]
        public string SQLNumericVersion { get; set; }

        [XmlAttribute]
        public string SQLLanguage { get; set; }

        [XmlAttribute]
        public string SQLEdition { get; set; }

        [XmlAttribute]
        public string OfficeVersion { get; set; }

        public CustomExtension Custom { get; set; } 

        #endregion

    }
}
