/*
 * Content of the AL element: project id and release attributes plus the Transport subtree. It also
 * holds StatEmptyValue, the '?' marker other classes use for unset strings.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{

    /// <summary>
    /// Classe principale contenente i dati e le informazioni per la statistica erp.
    /// </summary>
    /// <remarks>Questa classe mappa il nodo AL dell'XML della statistica erp.</remarks>
    [XmlType("AL")]
    public class StatisticalErpData
    {
        /// <summary>Valore utilizzato per indicare campo di tipo stringa non valorizzato.</summary>
        public const string StatEmptyValue = "?";

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalErpData"/> class.
        /// </summary>
        public StatisticalErpData()
        {
            // Preset on every instance, so each report carries these attributes without the caller
            // setting them. Values read back from XML overwrite them.
            ProjectId = "2";
            Release = "1.5";
            // TransportInfo builds its CommunicationInfo in turn, so a new report already has a
            // usable chain down to the empty Messages list.
            Transport = new TransportInfo();
        }

        // Attributi del tag
        /// <summary>
        /// Attributo fisso Id progetto di sottosistema
        /// </summary>
        [XmlAttribute]
        public string ProjectId { get; set; }

        /// <summary>
        /// Attributo fisso Release.
        /// </summary>
        [XmlAttribute]
        public string Release { get; set; }

        /// <summary>
        /// Sotto-nodo principale di trasporto (Transport).
        /// </summary>
        public TransportInfo Transport { get; set; }


    }
}
