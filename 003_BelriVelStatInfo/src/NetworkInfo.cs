/*
 * Network node listing client machines: a Mode attribute starting as SendMode.Reset, and one
 * Client element per ClientInfo written directly under Network without an extra wrapper.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sui pc dalla 
    /// cui rete vengono eseguite le spedizioni.
    /// <list type="bullet">
    ///     <item>Attributi: Mode</item>
    ///     <item>Figli: Client</item>
    /// </list>
    /// </summary>
    public class NetworkInfo : SerializableList<ClientInfo>
    {
        public NetworkInfo()
        {
            Mode = SendMode.Reset;
            // Starts empty, so a network with no clients writes a Network element carrying only
            // Mode.
            Items = new List<ClientInfo>();
        }

        #region Proprietà

        [XmlAttribute]
        public SendMode Mode { get; set; }

        [XmlElement("Client")]
        public override List<ClientInfo> Items
        {
            get;
            set;
        }

        #endregion

    }
}
