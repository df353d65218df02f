/*
 * Base for list-backed nodes. XmlIgnore here lets each subclass's Items override choose its own
 * element name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelriVel.StatInfo.Fwk
{

    public abstract class SerializableList<T>
    {
        public SerializableList()
        {
            // Goes through the abstract property, so the subclass's override receives this empty
            // list.
            Items = new List<T>();
        }

        [XmlIgnore]
        public abstract List<T> Items
        {
            set;
            get;
        }

    }

}
