/*
 * Converts the statistics model to and from XML strings. Serialize writes an instance by its
 * runtime type through NoTypeAttributeXmlWriter, which drops xsi:type attributes and prefixed
 * xmlns declarations. It returns the bytes decoded with the same encoding. Deserialize tries the
 * loaded non-generic classes assignable to T, collected once per T, and uses the first one that
 * accepts the root element.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace BelriVel.StatInfo.Fwk
{
    //XML writer that omits 'xsi:type' attributes and 'xmlns' namespace declarations
    public class NoTypeAttributeXmlWriter : System.Xml.XmlTextWriter
    {
        /// <summary>
        /// True between the start and end of a suppressed attribute, so its value text and its
        /// closing are swallowed too; every WriteEndAttribute resets it.
        /// </summary>
        private bool skip;

        public NoTypeAttributeXmlWriter(System.IO.Stream w, Encoding encoding) : base(w, encoding) { }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            if ((ns == "http://www.w3.org/2001/XMLSchema-instance" && localName == "type") || prefix == "xmlns")
            {
                skip = true;
                return;
            }
            base.WriteStartAttribute(prefix, localName, ns);
        }
        public override void WriteString(string text)
        {
            if (!skip) { 
                base.WriteString(text);
            }
        }
        public override void WriteEndAttribute()
        {
            if (!skip) { 
                base.WriteEndAttribute();
            }
            skip = false;
        }

    }

    
    public static class Serializer<T>
    {
        /// <summary>
        /// Computed once per closed T on first use, from the assemblies loaded at that moment;
        /// types loaded later are never tried.
        /// </summary>
        private static Type[] _types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes())
                                 .Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsGenericType).ToArray<Type>();


        public static string Serialize(T instance)
        {
            return Serialize(instance, System.Text.UTF8Encoding.UTF8);
        }

        public static string Serialize(T instance, Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true, Encoding = encoding, NewLineOnAttributes = true };

            using (MemoryStream Output = new MemoryStream())
            {
                XmlTextWriter output = new NoTypeAttributeXmlWriter(Output, encoding);
                output.Formatting = Formatting.Indented;

                using (XmlWriter writer = XmlWriter.Create(output, settings))
                {
                    // Uses the runtime type, so a subclass passed as T is written with its own
                    // members; a null instance throws here.
                    var serializer = new XmlSerializer(instance.GetType());
                    serializer.Serialize(writer, instance);
                }

                // Read after the writer's using block has ended, so its buffered output is already
                // in the stream.
                return encoding.GetString(Output.ToArray());
                
            }

        }

        public static T Deserialize(string xml)
        {
           
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                foreach (var type in _types)
                {
                    var serializer = new XmlSerializer(type);
                    // The order of _types decides which type wins when several accept the same
                    // root element; if none accepts it, default(T) is returned.
                    if (serializer.CanDeserialize(reader))
                    {
                        return (T) serializer.Deserialize(reader);                      
                    }
                }    
            }

            return default(T);
            
        }


    }
}
