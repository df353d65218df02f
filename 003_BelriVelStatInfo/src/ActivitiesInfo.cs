/*
 * Wraps the activity list so each entry is written as an Activity element directly inside
 * Activities, with no extra list wrapper.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{

    public class ActivitiesInfo : SerializableList<ActivityInfo>
    {
        [XmlElement("Activity")]
        public override List<ActivityInfo> Items { get; set; }

        public ActivitiesInfo()
        {
        }
    }
}
