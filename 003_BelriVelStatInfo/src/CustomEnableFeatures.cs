/*
 * Custom extension that holds only the licence feature mask, written as an EnabledFeaturesMask
 * attribute. CompanyCustomInfo writes the same mask as an element.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{

    /// <summary>
    /// Informazioni aggiuntive
    /// </summary>
    [System.Serializable]
    public class CustomEnableFeatures : CustomExtension
    {

        public CustomEnableFeatures(string enabledFeaturesMask)
        {
            EnabledFeaturesMask = enabledFeaturesMask;
        }

        /// <summary>
        /// Needed by the XML serializer to rebuild the object when reading.
        /// </summary>
        public CustomEnableFeatures()
        {
        }

        /// <summary>
        /// Stringa indicante le funzioni abilitate in licenza.
        /// </summary>
        [XmlAttribute]
        public string EnabledFeaturesMask { get; set; }
    }
}
