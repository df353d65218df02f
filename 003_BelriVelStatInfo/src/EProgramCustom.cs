/*
 * Extra attributes attached through a Custom element to program, script or gadget entries. Because
 * it derives from CustomExtension, it can sit in any Custom property of the model.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni aggiuntive per oggetti di programma, script o gadget.
    /// </summary>
    public class EProgramCustom : CustomExtension
    {
        /// <summary>
        /// Report type, report name and user parameters start as '?', so those three attributes are
        /// always written. Subvoce, ClassName, ProgramType and Module stay null and are omitted
        /// until set.
        /// </summary>
        public EProgramCustom()
        {
            ReportName = StatisticalErpData.StatEmptyValue;
            ReportType = StatisticalErpData.StatEmptyValue;
            UserParams = StatisticalErpData.StatEmptyValue;
        }

        /// <summary>
        /// Subvoce di script.
        /// </summary>
        [XmlAttribute]
        public string Subvoce { get; set; }

        /// <summary>
        /// Nome della classe contenente il codice dello script o del gadget.
        /// </summary>
        [XmlAttribute]
        public string ClassName { get; set; }

        /// <summary>
        /// Tipologia di script o di gadget.
        /// </summary>
        [XmlAttribute]
        public string ProgramType { get; set; }

        /// <summary>
        /// Tipologia di report (crystal o reporting services).
        /// </summary>
        [XmlAttribute]
        public string ReportType { get; set; }

        /// <summary>
        /// Nome dipendente della tipologia di report (crystal o reporting services).
        /// </summary>
        [XmlAttribute]
        public string ReportName { get; set; }

        /// <summary>
        /// Moudulo di applicazione associato.
        /// </summary>
        [XmlAttribute]
        public string Module { get; set; }

        /// <summary>
        /// Parametri separati da virgola.
        /// </summary>
        [XmlAttribute]
        public string UserParams { get; set; }
    }
}
