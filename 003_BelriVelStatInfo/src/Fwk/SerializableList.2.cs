/*
 * Base for XML list holders; its constructor assigns Items through the subclass override before
 * the subclass constructor body runs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelriVel.StatInfo.Fwk
{
    public abstract class SerializableList<T>
    {
        public SerializableList()
        {
            Items = new List<T>();
        }

        [XmlIgnore]
        public abstract List<T> Items { get; set; }

    }

}
