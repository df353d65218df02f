/*
 * One client machine: name, role, user, session, BIOS UUID and send mode as attributes, with
 * Hardware and Software children built in the constructor. Unset user, session and BIOS values are
 * written as the '?' marker, while a missing Name is left out.
 */
using System.Xml.Serialization;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sulle postazioni client.
    ///     <list type="bullet">
    ///         <item>Attributi: Name, SessionName, UserName, Type, BiosUUID</item>
    ///         <item>Figli: Hardware, Software</item>
    ///     </list>
    /// </summary>
    [XmlType("Client")]
    public class ClientInfo
    {
        /// <summary>
        /// Type is not set here, so it holds AppServer, the enum's first member, until the caller
        /// chooses a role.
        /// </summary>
        public ClientInfo()
        {
            UserName = StatisticalErpData.StatEmptyValue;
            SessionName = StatisticalErpData.StatEmptyValue;
            BiosUUID = StatisticalErpData.StatEmptyValue;
            Mode = SendMode.Reset;
            Hardware = new HardwareInfo();
            Software = new SoftwareInfo();
        }

        /// <summary>
        /// Tipi delle postazioni di rete.
        /// </summary>
        public enum ClientType
        {
            /// <summary>
            /// Server dell'applicazione
            /// </summary>
            AppServer,

            /// <summary>
            /// Database server.
            /// </summary>
            DBServer,

            /// <summary>
            /// Postazione client.
            /// </summary>
            Client,

            /// <summary>
            /// Postazione terminal server.
            /// </summary>
            Terminal,

            /// <summary>
            /// Altro tipo.
            /// </summary>
            Other
        }

        #region Proprietà

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Written by member name, for example Type="Terminal". Renaming an enum member therefore
        /// changes the XML.
        /// </summary>
        [XmlAttribute]
        public ClientType Type { get; set; }

        [XmlAttribute]
        public string UserName { get; set; }

        [XmlAttribute]
        public string SessionName { get; set; }

        [XmlAttribute]
        public string BiosUUID { get; set; }

        [XmlAttribute]
        public SendMode Mode { get; set; }

        /// <summary>
        /// Never null after construction, so the Hardware and Software elements are always written
        /// unless replaced with null.
        /// </summary>
        public HardwareInfo Hardware { get; set; }

        public SoftwareInfo Software { get; set; } 

        #endregion

    }
}
