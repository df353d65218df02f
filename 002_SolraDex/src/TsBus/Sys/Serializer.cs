/*
 * XML serialization helpers keyed by a base type T. Serialize writes the instance's runtime type
 * as indented XML, in ISO-8859-1 by default. Deserialize tries each concrete, non-generic class
 * assignable to T found in loaded assemblies and uses the first whose serializer accepts the root
 * element.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SolraDex.TsBus.Sys
{
    public static class Serializer<T>
    {
        /// <summary>
        /// Scanned once per T on first use, so assemblies loaded later are not seen; if any loaded
        /// assembly's GetTypes fails, the failure surfaces as TypeInitializationException.
        /// </summary>
        static System.Type[] types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes()).Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsGenericType).ToArray();

        public static string Serialize(T instance)
        {
            var encoding = Encoding.GetEncoding("ISO-8859-1");
            return Serialize(instance, encoding);
        }

        public static string Serialize(T instance, Encoding encoding)
        {
            var xws = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false, Encoding = encoding };
            using (var memoryStream = new MemoryStream())
            {
                using (var xmlWriter = XmlWriter.Create(memoryStream, xws))
                {
                    // Uses the runtime type rather than T, so a subclass keeps its own root name
                    // and members.
                    var xsSubmit = new XmlSerializer(instance.GetType());
                    xsSubmit.Serialize(xmlWriter, instance);
                }

                // Decoding with the writer's encoding keeps the text consistent with the encoding
                // named in the XML declaration.
                return encoding.GetString(memoryStream.ToArray());
            }
        }

        public static T Deserialize(string xml)
        {
            using (var xmlReader = XmlReader.Create(new StringReader(xml)))
            {
                foreach (var type in types)
                {
                    var xmlSerializer = new XmlSerializer(type);
                    // CanDeserialize checks only the root element name and namespace, so the first
                    // type in scan order with a matching root wins.
                    if (xmlSerializer.CanDeserialize(xmlReader))
                        return (T)xmlSerializer.Deserialize(xmlReader);

                }
                // No matching type yields null for reference types instead of an exception.
                return default(T);
            }
        }


    }
}
