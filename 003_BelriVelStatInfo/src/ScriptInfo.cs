/*
 * Script in use, written as a Script element with StartId, PersId, ClassName, CompanyID and
 * DllName attributes, plus an optional Custom child.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazione script.
    ///     <list type="bullet">
    ///         <item>Attributi: StartId (univoco), PersId, ClassName, CompanyID, DllName</item>
    ///         <item>Figli: Custom (informazioni aggiuntive specifiche di tipologia <see cref="EProgramCustom"/>)</item>
    ///     </list>
    /// </summary>
    /// <remarks>
    /// Parente <see cref="CustomizationsInfo"/>.
    /// </remarks>
    [XmlType("Script")]
    public class ScriptInfo
    {
        /// <summary>
        /// CompanyID and DllName start at the '?' marker, so they are always present. The
        /// three-argument constructor chains here and does not set them, so callers assign them
        /// afterwards when known.
        /// </summary>
        public ScriptInfo()
        {
            CompanyID = StatisticalErpData.StatEmptyValue;
            DllName = StatisticalErpData.StatEmptyValue;
        }

        public ScriptInfo(int startId, string persId, string className)
            : this()
        {
            StartId = startId;
            PersId = persId;
            // PersId and ClassName are kept as passed, and a null value drops that attribute.
            ClassName = className;
        }

        #region Proprietà

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string PersId { get; set; }

        [XmlAttribute]
        public string ClassName { get; set; }

        [XmlAttribute]
        public string CompanyID { get; set; }

        [XmlAttribute]
        public string DllName { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion
    }
}
