/*
 * Sender section pairing installation data with system data, both built in the constructor.
 * SenderType is written as the Type attribute.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sul client.
    /// </summary>
    /// <remarks>
    /// Non vi sono informazioni su quale utente effettua la spedizione.
    /// </remarks>
    public class SenderInfo
    {
        public SenderInfo()
        {
            Installation = new InstallationInfo();
            System = new SystemInfo();
        }
        #region Proprietà

        [XmlAttribute("Type")]
        public SenderType SenderType { get; set; }

        public InstallationInfo Installation { get; set; }

        public SystemInfo System { get; set; }

        #endregion
    }
}
