/*
 * Root info document that goes with the statistics, written as an info element whose children are
 * all elements. The constructor fills version, app, node, creation time and a session id, and
 * builds the sys and env children. Uuid stays null unless given.
 */
using System;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni di versione per nodo radice Info (xml).
    /// </summary>
    [XmlRoot("info")]
    public class BagInfo
    {
        /// <summary>
        /// Sets the uuid element. Every other field comes from the chained parameterless
        /// constructor.
        /// </summary>
        public BagInfo(string uuid)
            : this()
        {
            Uuid = uuid;
        }

        public BagInfo()
        {
            Version = "20120001";
            App = "local";
            Sid_file = string.Empty;
            // Local clock as a raw tick count, written as a decimal string of 100-nanosecond units
            // rather than a formatted date.
            CreationDate = DateTime.Now.Ticks.ToString();
            Node = "local";
            // A new GUID with its hyphens removed, leaving 32 hexadecimal characters, so every
            // BagInfo gets a different sid.
            Sid = Guid.NewGuid().ToString().Replace("-", "");
            LibalAlyante = "S";
            Sys = new BagSysInfo();
            Env = new BagEnvInfo();
        }

        #region Proprietà

        [XmlElement("version")]
        public string Version { get; set; }

        [XmlElement("app")]
        public string App { get; set; }

        [XmlElement("sid_file")]
        public string Sid_file { get; set; }

        [XmlElement("creationdate")]
        public string CreationDate { get; set; }

        [XmlElement("node")]
        public string Node { get; set; }

        [XmlElement("uuid")]
        public string Uuid { get; set; }

        [XmlElement("sid")]
        public string Sid { get; set; }

        [XmlElement("libalAlyante")]
        public string LibalAlyante { get; set; }

        [XmlElement("sys")]
        public BagSysInfo Sys { get; set; }

        [XmlElement("env")]
        public BagEnvInfo Env { get; set; } 
        #endregion

    }
}
