/*
 * Installation node of a sender: an installation id, the Products tree of installed product data
 * and an optional custom extension.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni su un'componente del prodotto installato.
    /// </summary>
    public class InstallationInfo
    {
        public InstallationInfo()
        {
            // Starts empty rather than null, so the attribute is always written, as an empty cId
            // until a real id is assigned.
            CId = string.Empty;
            Products = new ProductsInfo();
        }

        #region Properties

        /// <summary>
        /// Identificativo univoco di installazione produttore.
        /// </summary>
        [XmlAttribute("cId")]
        public string CId { get; set; }

        /// <summary>
        /// Lista di nodi prodotto installati.
        /// </summary>
        public ProductsInfo Products { get; set; }

        /// <summary>
        /// Null by default, so no Custom element appears unless an extension is assigned.
        /// </summary>
        public CustomExtension Custom { get; set; }

        #endregion

    }
}
