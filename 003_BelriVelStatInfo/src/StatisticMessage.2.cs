/*
 * Object tree for the <data>/<AL> statistics message. StatisticalErpData holds the transport
 * settings, and the transport's communication carries messages. Each message has a type and
 * schedule, a sender with installation, products and system, and a body with customer data. A bare
 * StatisticMessage builds the chain down to a communication with an empty message list, and each
 * added Message builds its own default sender and body. Unset string attributes stay null and are
 * left out, many defaults are '?' placeholders or fresh Guids, and CustomExtension subtypes attach
 * optional attributes at several levels.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Root &lt;data&gt; element around a single &lt;AL&gt; child.
    /// </summary>
    [XmlRoot("data")]
    public class StatisticMessage
    {
        public StatisticMessage() {
           StatContent = new StatisticalErpData();
        }

        [XmlElement("AL")]
        public StatisticalErpData StatContent { get; set; }

    }

    public class CustomerInfo
    {
        public CustomerInfo() {
            // An eight-digit year-month-day string from the local clock; the update date starts
            // equal to it.
            this.DataCreazione = System.DateTime.Now.ToString("yyyyMMdd");
            this.DataAggiornamento = this.DataCreazione;
            // '?' marks these two as not provided; the other attributes stay null and are omitted.
            this.PIvaRivenditore = "?";
            this.ChiaveAttivazione = "?";
        }

        [XmlAttribute]
        public string PIvaRivenditore { get; set; }

        [XmlAttribute]
        public string PIvaCliente { get; set; }

        [XmlAttribute]
        public string CodiceLicenza { get; set; }

        [XmlAttribute]
        public string ChiaveAttivazione { get; set; }

        [XmlAttribute]
        public string DataCreazione { get; set; }

        [XmlAttribute]
        public string DataAggiornamento { get; set; }

        [XmlAttribute]
        public string CodiceProdotto { get; set; }

        [XmlAttribute]
        public string Matricola { get; set; }

        [XmlAttribute]
        public string DataAccettazioneInformativa { get; set; }

        [XmlAttribute]
        public string UtenteWindowsAccettazioneInformativa { get; set; }

        [XmlAttribute]
        public string ComputerAccettazioneInformativa { get; set; }

        [XmlAttribute]
        public string UtenteApplicativoAccettazioneInformativa { get; set; }

    }



    /// <summary>
    /// XmlInclude lets properties typed CustomExtension hold these three subtypes, which the
    /// serializer marks with xsi:type. NoTypeAttributeXmlWriter strips that attribute, and without
    /// it the XML reads back as a plain CustomExtension.
    /// </summary>
    [XmlInclude(typeof(TenantCustomInfo))]
    [XmlInclude(typeof(EProgramCustom))]
    [XmlInclude(typeof(CustomEnableFeatures))]
    public class CustomExtension
    {
        public CustomExtension()
        {

        }
    }

    [Serializable]
    public class CustomEnableFeatures : CustomExtension
    {
        public CustomEnableFeatures(string enabledFeaturesMask)
        {
            EnabledFeaturesMask = enabledFeaturesMask;
        }

        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create the object when reading.
        /// </summary>
        public CustomEnableFeatures() { }

        [XmlAttribute]
        public string EnabledFeaturesMask { get; set; }
    }

    public class EProgramCustom : CustomExtension
    {
        /// <summary>
        /// The report fields default to '?'; Subvoce, ClassName, ProgramType and Module stay null
        /// and are omitted.
        /// </summary>
        public EProgramCustom() {
            ReportName = "?";
            ReportType = "?";
            UserParams = "?";
        }

        [XmlAttribute]
        public string Subvoce { get; set; }


        [XmlAttribute]
        public string ClassName { get; set; }

        [XmlAttribute]
        public string ProgramType { get; set; }

        [XmlAttribute]
        public string ReportType { get; set; }

        [XmlAttribute]
        public string ReportName { get; set; }

        [XmlAttribute]
        public string Module { get; set; }

        [XmlAttribute]
        public string UserParams { get; set; }


    }



    public class CommunicationInfo
    {
        public CommunicationInfo()
        {
            Direction = "In";
            // Each communication gets a new hyphenated Guid as its cId.
            CId = System.Guid.NewGuid().ToString();
            CryptOut = "N";
            // Serialized as a <Messages> wrapper with one <Message> child per item; the list
            // starts empty.
            Messages = new List<Message>();
        }

        [XmlAttribute]
        public string Direction { get; set; }

        [XmlAttribute("cId")]
        public string CId { get; set; }

        [XmlAttribute]
        public string CryptOut { get; set; }

        public List<Message> Messages { get; set; }

    }

    [Serializable]
    public class TenantCustomInfo : CustomExtension
    {
        public TenantCustomInfo(int tenantsCount)
        {
            TenantsCount = tenantsCount;
        }

        /// <summary>
        /// Needed by XmlSerializer; TenantsCount then stays 0 and is still written, because int
        /// attributes are always emitted.
        /// </summary>
        public TenantCustomInfo()
        {
        }

        [XmlAttribute("NumeroLicenziatariConfigurati")]
        public int TenantsCount { get; set; }

    }

    public class InstallationInfo
    {
        public InstallationInfo()
        {
            // cId starts empty rather than null, so the attribute is written even when unset.
            CId = string.Empty;        
            Products = new ProductsInfo();

        }

        [XmlAttribute("cId")]
        public string CId { get; set; }

        public ProductsInfo Products { get; set; }

        
        //TenantInfo: set if the company is running as tenant
        public CustomExtension Custom { get; set; }

    }

    public class SchedulingInfo
    {
        public SchedulingInfo()
        {
            // Enum attributes are written by member name, so the defaults appear as
            // Mode="Recurring" and Progress="Current".
            SchedMode = SchedulingMode.Recurring;
            Progress = ProgressType.Current;
        }

        public enum ProgressType
        {
            First = 0, Current = 1, Last = 2
        }

        public enum SchedulingMode
        {
            Single = 0, Recurring = 1
        }

        [XmlAttribute("Mode")]
        public SchedulingMode SchedMode { get; set; }

        [XmlAttribute]
        public ProgressType Progress { get; set; }

        /// <summary>
        /// The date attributes are free-form strings; nothing here formats or checks them.
        /// </summary>
        [XmlAttribute]
        public string ActivationDate { get; set; }

        [XmlAttribute]
        public string ExpireDate { get; set; }

        [XmlAttribute]
        public string NextDate { get; set; }
    }

    /// <summary>
    /// Same &lt;AL&gt; child as StatisticMessage; XmlType names the type data instead of declaring
    /// a root element.
    /// </summary>
    [XmlType("data")]
    public class ErpData
    {
        public  ErpData() {
           StatContent = new StatisticalErpData();
        }
        [XmlElement("AL")]
        public StatisticalErpData StatContent { get; set; }
    }

    [XmlType("AL")]
    public class StatisticalErpData
    {
        /// <summary>
        /// Shared '?' placeholder that many constructors in this model use for values not yet
        /// known.
        /// </summary>
        public const string StatEmptyValue = "?";

        public StatisticalErpData() {
            // Fixed attribute defaults for the <AL> element.
            ProjectId = "2";
            Release = "1.5";
            Transport = new TransportInfo();
        }

        [XmlAttribute]
        public string ProjectId { get; set; }

        [XmlAttribute]
        public string Release { get; set; }

        public TransportInfo Transport { get; set; }

    }

    public class TransportInfo
    {
        public enum CryptMode { None = 0, AES = 1, RSA = 2 };

        /// <summary>
        /// Crypt defaults to None, and KeyId, KeySize and BlockSize hold text defaults rather than
        /// numbers.
        /// </summary>
        public TransportInfo() {
           Crypt = CryptMode.None;
           KeyId = "empty";
           KeySize = "Default";
           BlockSize = "Default";
           Communication = new CommunicationInfo();
        }

        [XmlAttribute]
        public CryptMode Crypt { get; set; }

        [XmlAttribute]
        public string KeyId { get; set; }

        [XmlAttribute]
        public string KeySize { get; set; }

        [XmlAttribute]
        public string BlockSize { get; set; }

        public CommunicationInfo Communication { get; set; }

    }

    public class Message
    {
        public Message()
        {
            // Id and Order both start at "1" and nothing here renumbers them; cId is a fresh Guid
            // per message.
            Id = "1";
            Order = "1";
            CId = System.Guid.NewGuid().ToString();
            MType = new MessageType();
            Sender = new SenderInfo();     
            Body = new MessageBodyInfo();
        }

        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Order { get; set; }

        [XmlAttribute("cId")]
        public string CId { get; set; }

        /// <summary>
        /// RefId and RefcId stay null, and are omitted, unless set.
        /// </summary>
        [XmlAttribute]
        public string RefId { get; set; }

        [XmlAttribute]
        public string RefcId { get; set; }

        [XmlElement("Type")]
        public MessageType MType { get; set; }

        //Sender
        public SenderInfo Sender { get; set; }

        //Body
        public MessageBodyInfo Body { get; set; }

    }

    public class MessageType
    {
        public MessageType()
        {
            // Default type name and GUI flag; Batch stays null, and RefYear is written as 0 unless
            // set.
            Name = "Statistiche1";
            GUI = "N";
            Scheduling = new SchedulingInfo();       
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Batch { get; set; }

        [XmlAttribute]
        public int RefYear { get; set; }

        [XmlAttribute]
        public string GUI { get; set; }

        //Scheduling
        public SchedulingInfo Scheduling { get; set; }

    }

    public class MessageBodyInfo
    {
        public MessageBodyInfo()
        {
            Customer = new CustomerInfo();
        }

        public CustomerInfo Customer { get; set; }

        /// <summary>
        /// Body-level custom data; it is null by default and then omitted.
        /// </summary>
        [XmlElement("Custom")]
        public CustomExtension Custom { get; set; }

    }

    public class SenderInfo
    {
        public SenderInfo()
        {
            Installation = new InstallationInfo();
            this.System = new SystemInfo();
        }

        /// <summary>
        /// Written as the Type attribute; it holds the enum's zero value until set.
        /// </summary>
        [XmlAttribute("Type")]
        public SenderType SenderType { get; set; }

        //Installation
        public InstallationInfo Installation { get; set; }

        //System
        public SystemInfo System { get; set; }

    }

    public class ProductsInfo
    {
        public ProductsInfo()
        {
            // Both the products block and its single Product default to Reset mode; only one
            // product fits in this property.
            Mode = SendMode.Reset;
            Product = new ProductInfo();
        }

        [XmlAttribute]
        public SendMode Mode { get; set; }


        //Product 
        public ProductInfo Product { get; set; }
    }
}
