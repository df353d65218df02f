/*
 * Statistics part of a product, and the sender's system data, written as nested XML. StatsInfo
 * holds counters (generic counters plus per-company counters), usage customizations and optional
 * custom data, while SystemInfo lists network clients with hardware and software details. Lists
 * built on SerializableList appear as repeated child elements with no wrapper, while the plain
 * lists in CustomizationsInfo get a wrapper element. Defaults fill placeholders with '?' and
 * SendMode.Reset, and unset lists or objects stay null and drop out of the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    public class StatsInfo
    {
        public StatsInfo()
        {
            // Only Counters is created; Usage and Custom stay null and are omitted until assigned.
            Counters = new CountersInfo();
        }

        public CountersInfo Counters { get; set; }
        public UsageInfo Usage { get; set; }
        public CustomExtension Custom { get; set; }
    }

    public class CountersInfo : Fwk.SerializableList<GenericCounter>
    {
        public CountersInfo()
        {
            Companies = new CompaniesInfo();
            Items = new List<GenericCounter>();
        }

        public CompaniesInfo Companies { get; set; }

        /// <summary>
        /// Each generic counter becomes a &lt;Generic&gt; element directly inside the counters
        /// element.
        /// </summary>
        [XmlElement("Generic")]
        public override List<GenericCounter> Items { get; set; }

    }

    public class CompaniesInfo : Fwk.SerializableList<CompanyInfo>
    {
        public CompaniesInfo()
        {
            Items = new List<CompanyInfo>();
            // StartId starts at 1, while Count stays 0 and is not derived from Items, so callers
            // set it.
            StartId = 1;
        }

        [XmlElement("Company")]
        public override List<CompanyInfo> Items { get; set; }

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public int Count { get; set; }

    }

    [XmlType("Company")]
    public class CompanyInfo : Fwk.SerializableList<CompanyCounter>
    {
        /// <summary>
        /// Used by XmlSerializer; Code and Custom stay null here.
        /// </summary>
        public CompanyInfo()
        {
            VatCode = "?";
            TaxCode = "?";
            Description = "?";

            Items = new List<CompanyCounter>();
        }

        public CompanyInfo(string code, string vatCode, string taxCode, string description, CustomExtension companyCustom)
        {
            Code = code;
            // Null or empty inputs become '?': vatCode "" gives VatCode "?", while Code is stored
            // as given, even null.
            VatCode = string.IsNullOrEmpty(vatCode) ? "?" : vatCode;
            TaxCode = string.IsNullOrEmpty(taxCode) ? "?" : taxCode;
            Description = string.IsNullOrEmpty(description) ? "?" : description;
            Custom = companyCustom;

            Items = new List<CompanyCounter>();
        }

        /// <summary>
        /// Counters appear as repeated &lt;Counter&gt; elements; CompanyCounterSetter adds them
        /// with an offset id.
        /// </summary>
        [XmlElement("Counter")]
        public override List<CompanyCounter> Items { get; set; }

        [XmlAttribute("Code")]
        public string Code { get; set; }

        /// <summary>
        /// The C# names differ from the written attribute names, which are PartitaIva and
        /// CodiceFiscale.
        /// </summary>
        [XmlAttribute("PartitaIva")]
        public string VatCode { get; set; }

        [XmlAttribute("CodiceFiscale")]
        public string TaxCode { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        //Custom info (per company)
        public CustomExtension Custom { get; set; }

    }

    public class CompanyCounter
    {
        public CompanyCounter()
        {
        }

        /// <summary>
        /// Id and Count are always written, including 0, since they are value types.
        /// </summary>
        public CompanyCounter(int counterId, long counterCount) : this()
        {
            CounterId = counterId;
            CounterCount = counterCount;
        }

        [XmlAttribute("Id")]
        public int CounterId { get; set; }

        [XmlAttribute("Count")]
        public long CounterCount { get; set; }

        /// <summary>
        /// Per-counter custom data; null and omitted unless set.
        /// </summary>
        public CustomExtension Custom { get; set; }

    }


    public class GenericCounter
    {
        /// <summary>
        /// Sentinel counts compared against counter values; CompanyCounterSetter drops any value
        /// equal to UnmanagedValue (-99) instead of storing it.
        /// </summary>
        public static readonly int UnmanagedValue = -99;
        public static readonly int ErrorValue = -1;


        public GenericCounter()
        {
            Mode = SendMode.Reset;
        }

        /// <summary>
        /// Casts the CounterId enum to its int value and chains to the int overload, which runs the
        /// parameterless constructor, so Mode is Reset.
        /// </summary>
        public GenericCounter(int startId, CounterId counterId, int counterCount) : this(startId, (int)counterId, counterCount) { }

        public GenericCounter(int startId, int counterId, int counterCount)
            : this()
        {
            StartId = startId;
            CounterId = counterId;
            CounterCount = counterCount;
        }

        [XmlAttribute("StartId")]
        public int StartId { get; set; }

        [XmlAttribute("Mode")]
        public SendMode Mode { get; set; }

        [XmlAttribute("CounterId")]
        public int CounterId { get; set; }

        /// <summary>
        /// An int here, unlike the long CompanyCounter.CounterCount.
        /// </summary>
        [XmlAttribute("CounterCount")]
        public int CounterCount { get; set; }

        //Custom (per counter)
        public CustomExtension Custom { get; set; }


    }

    public class SystemInfo
    {
        public SystemInfo()
        {
            // Network starts as an empty client list; Custom stays null.
            Network = new NetworkInfo();
        }

        //Network
        public NetworkInfo Network { get; set; }

        //Custom(per system)
        public CustomExtension Custom { get; set; }


    }

    public class NetworkInfo : Fwk.SerializableList<ClientInfo>
    {
        public NetworkInfo()
        {
            Mode = SendMode.Reset;
            Items = new List<ClientInfo>();
        }

        [XmlAttribute]
        public SendMode Mode { get; set; }

        /// <summary>
        /// Clients appear as repeated &lt;Client&gt; elements inside &lt;Network&gt;, beside its
        /// Mode attribute.
        /// </summary>
        [XmlElement("Client")]
        public override List<ClientInfo> Items { get; set; }

    }

    [XmlType("Client")]
    public class ClientInfo
    {
        public enum ClientType { AppServer, DBServer, Client, Terminal, Other };

        public ClientInfo()
        {
            // Identity fields default to '?' and Name stays null; the Hardware and Software
            // objects are always created.
            UserName = "?";
            SessionName = "?";
            BiosUUID = "?";
            Mode = SendMode.Reset;
            Hardware = new HardwareInfo();
            Software = new SoftwareInfo();
        }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The constructor does not set Type, so it defaults to AppServer, the member with value 0.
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

        //Hardware
        public HardwareInfo Hardware { get; set; }

        //Software
        public SoftwareInfo Software { get; set; }

    }

    public class HardwareInfo
    {
        public HardwareInfo()
        {
            // LogicProcessor and RAM get no default, so they stay null and are omitted, unlike the
            // '?' placeholders here.
            Processor = StatisticalErpData.StatEmptyValue;
            Bits = StatisticalErpData.StatEmptyValue;
            Core = StatisticalErpData.StatEmptyValue;
            Display = StatisticalErpData.StatEmptyValue;
            DisplayMode = StatisticalErpData.StatEmptyValue;
        }

        [XmlAttribute]
        public string Processor { get; set; }

        [XmlAttribute]
        public string Bits { get; set; }

        [XmlAttribute]
        public string Core { get; set; }

        [XmlAttribute]
        public string LogicProcessor { get; set; }

        [XmlAttribute]
        public string RAM { get; set; }

        [XmlAttribute]
        public string Display { get; set; }

        [XmlAttribute]
        public string DisplayMode { get; set; }
    }

    public class SoftwareInfo
    {
        public SoftwareInfo()
        {
            // Every version field starts as '?'; Custom stays null.
            OS = StatisticalErpData.StatEmptyValue;
            OSVersion = StatisticalErpData.StatEmptyValue;
            OSArchitecture = StatisticalErpData.StatEmptyValue;
            OSBits = StatisticalErpData.StatEmptyValue;
            SQLNumericVersion = StatisticalErpData.StatEmptyValue;
            SQLLanguage = StatisticalErpData.StatEmptyValue;
            SQLEdition = StatisticalErpData.StatEmptyValue;
            OfficeVersion = StatisticalErpData.StatEmptyValue;
        }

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

        //Custom version info
        public CustomExtension Custom { get; set; }

    }

    public class UsageInfo
    {
        public UsageInfo()
        {
            // Customizations is created, but its three lists stay null.
            Customizations = new CustomizationsInfo();
        }

        public CustomizationsInfo Customizations { get; set; }
        public CustomExtension Custom { get; set; }
    }


    [XmlType("MenuItem")]
    public class MenuItemInfo
    {
        public MenuItemInfo()
        {
            Mode = SendMode.Reset;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Mode is Reset before the given values are
        /// stored.
        /// </summary>
        public MenuItemInfo(int startId, string code, string description, int counter) : this()
        {
            StartId = startId;
            Code = code;
            Description = description;
            Counter = counter;
        }

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public SendMode Mode { get; set; }

        [XmlAttribute]
        public string Code { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public int Counter { get; set; }

    }

    public class CustomizationsInfo
    {
        public CustomizationsInfo()
        {
        }

        /// <summary>
        /// These lists are null until assigned, so callers must create one before adding. Each
        /// serializes as a wrapper element (ExtPrograms, Programs, Scripts) whose items are named
        /// by the item type's XmlType.
        /// </summary>
        public List<ExtProgramInfo> ExtPrograms { get; set; }
        public List<ProgramInfo> Programs { get; set; }
        public List<ScriptInfo> Scripts { get; set; }

    }

    [XmlType("ExtProgram")]
    public class ExtProgramInfo
    {
        public ExtProgramInfo() { }

        /// <summary>
        /// Values are stored as given; null or empty text is not replaced by '?'.
        /// </summary>
        public ExtProgramInfo(int startId, string exeName, string description) : this()
        {
            StartId = startId;
            ExeName = exeName;
            Description = description;
        }

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string ExeName { get; set; }


        [XmlAttribute]
        public string Description { get; set; }

    }


    [XmlType("Program")]
    public class ProgramInfo
    {
        public ProgramInfo() { }

        public ProgramInfo(int startId, string dllName, string description, CustomExtension customInfo)
            : this()
        {
            StartId = startId;
            DllName = dllName;
            Description = description;
            // Program-level custom data such as an EProgramCustom; null leaves it out.
            Custom = customInfo;
        }

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string DllName { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        //Custom info (program type, report name, report type)
        public CustomExtension Custom { get; set; }

    }

    [XmlType("Script")]
    public class ScriptInfo
    {
        public ScriptInfo()
        {
            CompanyID = "?";
            DllName = "?";
        }

        /// <summary>
        /// Chains to the parameterless constructor, so CompanyID and DllName keep their '?'
        /// defaults unless changed later.
        /// </summary>
        public ScriptInfo(int startId, string persId, string className) : this()
        {
            StartId = startId;
            PersId = persId;
            ClassName = className;
        }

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

        //Custom info (per script)
        public CustomExtension Custom { get; set; }

    }
}
