/*
 * Text writer that drops xsi:type attributes and every xmlns-prefixed namespace declaration,
 * together with their values, from what it writes.
 */
using System.Xml;
using System.IO;
using System.Text;

namespace BelriVel.StatInfo.Fwk
{
    public class NoTypeAttributeXmlWriter : XmlTextWriter
    {
        /// <summary>
        /// True between the start and end of a dropped attribute, so its value text is swallowed as
        /// well.
        /// </summary>
        private bool skip = false;

        public NoTypeAttributeXmlWriter(Stream w, Encoding encoding)
            : base(w, encoding)
        {
        }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            // Without xsi:type, a Custom element no longer records which CustomExtension subclass
            // it held when the output is read back.
            if ((ns == "http://www.w3.org/2001/XMLSchema-instance" && localName == "type") || prefix == "xmlns")
            {
                this.skip = true;
                return;
            }
            base.WriteStartAttribute(prefix, localName, ns);
        }

        public override void WriteString(string text)
        {
            if (!this.skip)
            {
                base.WriteString(text);
            }
        }

        public override void WriteEndAttribute()
        {
            if (!this.skip)
            {
                base.WriteEndAttribute();
            }
            // Reset after every attribute end, so later attributes and element text are written
            // normally.
            skip = false;
        }
    }
}
