/*
 * Default-filled XML document model rooted at <info>. BagInfo stamps version, app, node, a fresh
 * session id and a tick-based creation time. It nests a BagSysInfo read from the running machine
 * and an empty BagEnvInfo. The constructors fill these fields, so a new instance serializes with
 * values present; Uuid is set only through the string constructor.
 */
using System;
using System.Xml.Serialization;
using BelriVel.StatInfo;

namespace BelriVel.StatInfo
{
    [XmlRoot("info")]
    public class BagInfo {

        public BagInfo(string uuid)
            : this()
        {
            Uuid = uuid;
        }

        public BagInfo() {
            Version = "20120001";
            App = "local";
            Sid_file = string.Empty;
            // Ticks of the local clock written as a decimal string (100-nanosecond units), not a
            // formatted date.
            CreationDate = System.DateTime.Now.Ticks.ToString();
            Node = "local";
            // The Guid with its hyphens removed, leaving 32 hex digits.
            Sid = System.Guid.NewGuid().ToString().Replace("-","");
            LibalAlyante = "S";
            Sys = new BagSysInfo();
            Env = new BagEnvInfo();
        }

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

    }

    public class BagSysInfo {

        public BagSysInfo(){
            // global:: is required because inside this class the simple name System binds to the
            // string property below, not to the namespace.
            System = global::System.Environment.OSVersion.VersionString;
            Node = global::System.Environment.MachineName;
        }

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
    }

    public class BagEnvInfo { 
        public BagEnvInfo() {
            SysInt = string.Empty;
            Start = string.Empty;
        }

        [XmlElement("SYSINT")]
        public string SysInt { get; set; }

        [XmlElement("start")]
        public string Start { get; set; }

    }
}
