/*
 * Usage record for one dynamic menu item, written as a MenuItem element with start id, send mode,
 * code, description and counter attributes.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni su singoli elementi di menu dinamico utilizzati dal cliente.
    /// </summary>
    [XmlType("MenuItem")]
    public class MenuItemInfo
    {
        /// <summary>
        /// Mode starts as SendMode.Reset. The four-argument constructor chains here, so it keeps
        /// that default.
        /// </summary>
        public MenuItemInfo()
        {
            Mode = SendMode.Reset;
        }

        public MenuItemInfo(int startId, string code, string description, int counter)
            : this()
        {
            StartId = startId;
            Code = code;
            Description = description;
            // An int that is always written, so an item created without this constructor reports
            // 0.
            Counter = counter;
        }

        #region Proprietà

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public SendMode Mode { get; set; }

        [XmlAttribute]
        public string Code { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public int Counter { get; set; }  
        #endregion

    }
}
