/*
 * Products node holding a Mode attribute and exactly one Product child. Both are set in the
 * constructor, with Mode starting as SendMode.Reset.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Nodo radice dell'informazione sulle installazioni.
    /// <list type="bullet">
    /// <item>Attributi: Mode</item>
    /// <item>Figli: Product</item>
    /// </list>
    /// </summary>
    public class ProductsInfo
    {
        public ProductsInfo()
        {
            Mode = SendMode.Reset;
            Product = new ProductInfo();
        }

        #region Proprietà

        [XmlAttribute]
        public SendMode Mode { get; set; }

        public ProductInfo Product { get; set; }

        #endregion
    }
}
