using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Base class for the concrete custom extension information classes.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class represents the base class for all the concrete classes 
    /// that represent specific custom information items.
    /// </para>
    /// <para>
    /// The <see cref="XmlIncludeAttribute"/> attributes give the XML serializer
    /// the necessary hint to serialize derived classes.
    /// </para>
    /// </remarks>
    [XmlInclude(typeof(TenantCustomInfo))]
    [XmlInclude(typeof(EProgramCustom))]
    [XmlInclude(typeof(CustomEnableFeatures))]
    [XmlInclude(typeof(CompanyCustomInfo))]
    public class CustomExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomExtension"/> class.
        /// </summary>
        public CustomExtension()
        {
            // Nothing to do
        }
    }
}
