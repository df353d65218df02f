/*
 * Application resource used by the customer, written as a Program element with start id, DLL name
 * and description attributes and an optional Custom child.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sulle risorse di applicazione utilizzate dal cliente tra cui ricerche, cartelle, modelli, comunità, schede.
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    ///     <item>Attributi: StartId,  DllName, Description</item>
    ///     <item>Figli: Custom (informazioni aggiuntive specifiche di tipologia <see cref="EProgramCustom"/>)</item>
    /// </list>
    /// </remarks>
    [XmlType("Program")]
    public class ProgramInfo
    {
        public ProgramInfo()
        {
        }

        /// <summary>
        /// customInfo may be one of the subclasses listed in the XmlInclude attributes of
        /// CustomExtension, such as EProgramCustom. Other subclasses are rejected by the
        /// serializer. Passing null leaves out the Custom element.
        /// </summary>
        public ProgramInfo(int startId, string dllName, string description, CustomExtension customInfo) 
            : this()
        {
            StartId = startId;
            DllName = dllName;
            Description = description;
            Custom = customInfo;
        }
        #region Proprietà

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string DllName { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion
    }
}
