/*
 * Usage section of the statistics: the Customizations element, always created by the constructor,
 * and an optional custom extension that is omitted while null.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Contenitore per le informazioni di utilizzo applicativo del contobile/gestionale.
    ///     <list type="bullet">
    ///         <item>Figli: Customizations, Custom</item>
    ///     </list>
    /// </summary>
    public class UsageInfo
    {
        public UsageInfo()
        {
            Customizations = new CustomizationsInfo();
        }

        #region Proprietà

        public CustomizationsInfo Customizations { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion
    }
}
