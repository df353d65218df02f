/*
 * Env element of the info document with SYSINT and start children. Both start as empty strings, so
 * the elements are always written, empty until filled.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni di ambiente di invio XML: Sistema informativo attuale di alimentazione dello statistico, Data e ora di elaborazione.
    /// </summary>
    public class BagEnvInfo
    {
        public BagEnvInfo()
        {
            SysInt = string.Empty;
            Start = string.Empty;
        }

        #region Proprietà

        [XmlElement("SYSINT")]
        public string SysInt { get; set; }

        [XmlElement("start")]
        public string Start { get; set; } 
        #endregion
    }
}
