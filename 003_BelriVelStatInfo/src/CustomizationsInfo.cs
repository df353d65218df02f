/*
 * Customizations used by the customer: lists of external programs, programs and scripts, each
 * entry named by its XmlType, for example ExtProgram inside ExtPrograms.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sulle risorse di programma attive utilizzate.
    ///     <list type="bullet">
    ///         <item>Figli: ExtPrograms, Programs, Scripts</item>
    ///     </list>
    /// </summary>
    /// <remarks>
    /// Parente <see cref="UsageInfo"/>.
    /// </remarks>
    public class CustomizationsInfo
    {
        /// <summary>
        /// None of the lists is created. A null list is omitted entirely, while an assigned empty
        /// list writes an empty wrapper element.
        /// </summary>
        public CustomizationsInfo()
        {
          
        }

        #region Proprietà

        public List<ExtProgramInfo> ExtPrograms { get; set; }

        public List<ProgramInfo> Programs { get; set; }

        public List<ScriptInfo> Scripts { get; set; } 
        #endregion
    }
}
