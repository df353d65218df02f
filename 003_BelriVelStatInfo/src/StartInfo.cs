/*
 * One start entry: an integer StartId that is always written, an optional description and an
 * optional custom extension. Nothing here enforces that StartId is unique across entries.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni dello start iniziale.
    ///     <list type="bullet">
    ///         <item>Attributi: StartId (univoco), StartDescrption</item>
    ///         <item>Figli: Custom (informazioni aggiuntive specifiche di tipologia di custom extension)</item>
    ///     </list>
    /// </summary>
    public class StartInfo
    {
        #region Proprietà

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public string StartDescription { get; set; }

        public CustomExtension Custom { get; set; } 

        #endregion

    }
}
