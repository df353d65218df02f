/*
 * System element of the info document. The OS string and machine name are filled from Environment
 * at construction, while release, version, machine and processor stay null and are omitted unless
 * set.
 */
using System;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni di sistema utilizzato per la generazione dell'XML Info (Bag)
    /// </summary>
    public class BagSysInfo
    {
        public BagSysInfo()
        {
            // Read from the running process's environment, so the values describe the machine that
            // builds the document, not the client being reported.
            System = Environment.OSVersion.VersionString;
            Node = Environment.MachineName;
        }

        #region Proprietà

        [XmlElement("system")]
        public string System { get; set; }

        [XmlElement("node")]
        public string Node { get; set; }

        [XmlElement("release")]
        public string Release { get; set; }

        [XmlElement("version")]
        public string Version { get; set; }

        [XmlElement("machine")]
        public string Machine { get; set; }

        [XmlElement("processor")]
        public string Processor { get; set; } 
        #endregion

    }
}
