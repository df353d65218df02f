/*
 * List of companies written as repeated Company elements, with StartId and Count attributes on the
 * container.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazione statistica relativa alle aziende.
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    ///     <item>Attributi: Count, StartId</item>
    ///     <item>Figli: Company[] (dettagliati nella apposita classe)</item>
    /// </list>
    /// </remarks>
    public class CompaniesInfo : SerializableList<CompanyInfo>
    {
        public CompaniesInfo()
        {
            Items = new List<CompanyInfo>();
            // StartId starts at 1. Count is a separate int that is never derived from Items, so it
            // reads 0 until the caller sets it, for example to Items.Count after filling the list.
            StartId = 1;
        }

        #region Proprietà

        [XmlElement("Company")]
        public override List<CompanyInfo> Items
        {
            get;
            set;
        }

        [XmlAttribute]
        public int StartId { get; set; }

        [XmlAttribute]
        public int Count { get; set; } 

        #endregion

    }
}
