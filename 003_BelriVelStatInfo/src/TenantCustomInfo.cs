/*
 * Custom extension reporting how many licensees are configured, written as the
 * NumeroLicenziatariConfigurati attribute.
 */
using System;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni aggiuntive per la rappresentazione delle informazioni di licenza.
    /// </summary>
    [Serializable]
    public class TenantCustomInfo : CustomExtension
    {

        public TenantCustomInfo(int tenantsCount)
        {
            TenantsCount = tenantsCount;
        }

        /// <summary>
        /// Serializer constructor. TenantsCount stays 0, and since int attributes are always
        /// emitted, the output shows 0.
        /// </summary>
        public TenantCustomInfo()
        {
        }

        /// <summary>
        /// Numero di licenziatari configurati.
        /// </summary>
        [XmlAttribute("NumeroLicenziatariConfigurati")]
        public int TenantsCount { get; set; }
    }

}
