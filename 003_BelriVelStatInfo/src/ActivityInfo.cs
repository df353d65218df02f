/*
 * One accounting period of a company, written as an Activity element whose fields are all
 * attributes.
 */
using System;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{

    [Serializable]
    [XmlType("Activity")]
    public class ActivityInfo
    {
        [XmlAttribute]
        public string ActivityId { get; set; }

        [XmlAttribute]
        public int Year { get; set; }

        /// <summary>
        /// The serializer writes DateTime attributes in xs:dateTime form, so the time part is
        /// included as well.
        /// </summary>
        [XmlAttribute]
        public DateTime StartDate { get; set; }

        [XmlAttribute]
        public DateTime EndDate { get; set; }

        [XmlAttribute]
        public string AccountingState { get; set; }

        [XmlAttribute]
        public string WharehouseState { get; set; }

        [XmlAttribute]
        public string AccountingType { get; set; }

    }
}
