/*
 * Counter container: generic counters written as repeated Generic elements directly under
 * Counters, plus the Companies subtree built in the constructor.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Contenitore per i contatori.
    ///     <list type="bullet">
    ///         <item>Figli: Generic, Companies</item>
    ///     </list>
    /// </summary>
    public class CountersInfo : SerializableList<GenericCounter>
    {
        public CountersInfo()
        {
            Companies = new CompaniesInfo();
            Items = new List<GenericCounter>();
        }

        #region Proprietà

        public CompaniesInfo Companies { get; set; }

        /// <summary>
        /// No wrapper element: each GenericCounter becomes one Generic element alongside the
        /// Companies element.
        /// </summary>
        [XmlElement("Generic")]
        public override List<GenericCounter> Items
        {
            get;
            set;
        }

        #endregion

    }
}
