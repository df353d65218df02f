/*
 * External program invoked from the application, written as an ExtProgram element with start id,
 * executable name and description attributes.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni su programmi esterni richiamati da funzione applicativa.
    /// </summary>
    /// <remarks>
    /// Parente <see cref="CustomizationsInfo"/>.
    /// </remarks>
    [XmlType("ExtProgram")]
    public class ExtProgramInfo
    {
        public ExtProgramInfo()
        {
        }

        /// <summary>
        /// Strings are stored as given. A null exeName or description only drops that attribute,
        /// while StartId is always written.
        /// </summary>
        public ExtProgramInfo(int startId, string exeName, string description) 
            : this()
        {
            StartId = startId;
            ExeName = exeName;
            Description = description;
        }

        #region Proprietà

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string ExeName { get; set; }

        [XmlAttribute]
        public string Description { get; set; }  
        #endregion

    }
}
