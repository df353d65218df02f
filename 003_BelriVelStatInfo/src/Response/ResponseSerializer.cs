/*
 * Turns a raw reply string into a BaseResponse. Any text before the first "<?xml" is dropped and
 * the rest is loaded as XML. The text of the first type element under the root xml element then
 * picks the branch: "error" builds an UncorrectMessageResponse from the root's children, and
 * "statistics" deserializes the data element's inner XML as a CorrectMessageResponse. Any
 * exception along the way, including an empty reply or an unknown type, is returned as an
 * UnknownResponse carrying the original text instead of propagating.
 */
using System;
using System.Xml;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo.Response
{
    public class ResponseSerializer
    {
        /// <summary>
        /// Deserializza la risposta e restituisce true se l'operazione è andata a buon fine, in caso contrario restituisce false.
        /// </summary>
        /// <param name="resp"></param>
        /// <returns></returns>
        public static BaseResponse DeserializeResponse(string resp)
        {
            try
            {
                return TryToDeserializeResponse(resp);
            }
            catch (Exception e)
            {
                return new UnknownResponse(resp, e);
            }
        }

        private static BaseResponse TryToDeserializeResponse(string resp)
        {
            if (string.IsNullOrEmpty(resp))
            {
                throw new Exception("Risposta vuota");
            }
            
            BaseResponse toReturn;

            // If "<?xml" is absent, IndexOf gives -1 and Substring throws, which ends in an
            // UnknownResponse.
            string onlyXmlData = resp.Substring(resp.IndexOf("<?xml"));

            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(onlyXmlData);

            // The path is relative to the document node, so it matches only when the root element
            // is named xml.
            var typesArea = doc.SelectNodes("xml/type");
            if (typesArea == null ||typesArea.Count == 0)
            {
                throw new Exception("Risposta non riconosciuta: " + resp);
            }
            
            if (typesArea[0].InnerText == "error")
            {
                toReturn = DeserializeUncorrectMsgResponse(doc);
            }
            else if (typesArea[0].InnerText == "statistics")
            {
                toReturn = DeserializeCorrectMsgResponse(doc);
            }
            else
            {
                throw new Exception("Campo type della risposta non riconosciuto: " + resp);
            }

            return toReturn;
        }

        private static CorrectMessageResponse DeserializeCorrectMsgResponse(XmlDocument doc)
        {
            string xmlToParse = string.Empty;

            // Index 1 is the root element only when the declaration is node 0 with nothing in
            // between. If several data children exist, the last one wins; if there are none, an
            // empty string is deserialized.
            foreach (XmlNode item in doc.ChildNodes[1].ChildNodes)
            {
                if (item.Name == "data")
                    xmlToParse = item.InnerXml;
            }

            return Serializer<CorrectMessageResponse>.Deserialize(xmlToParse);
        }

        private static UncorrectMessageResponse DeserializeUncorrectMsgResponse(XmlDocument doc)
        {
            UncorrectMessageResponse r = new UncorrectMessageResponse();

            // Unrecognized children are ignored, and a repeated child overwrites the earlier
            // value.
            foreach (XmlNode item in doc.ChildNodes[1].ChildNodes)
            {
                if (item.Name == "type")
                {
                    r.Type = item.InnerText;
                }
                else if (item.Name == "error")
                {
                    r.Error = item.InnerText;
                }
                else if (item.Name == "message")
                {
                    r.Message = item.InnerText;
                }
                else if (item.Name == "ticket")
                {
                    r.Ticket = item.InnerText;
                }
            }
            return r;
        }
    }
}
