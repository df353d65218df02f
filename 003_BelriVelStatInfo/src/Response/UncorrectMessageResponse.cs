/*
 * Holds an error reply and always reports failure. ResponseSerializer fills Type, Error, Message
 * and Ticket from child element text, not from the attributes declared here.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo.Response
{
    [XmlType("xml")]
    public class UncorrectMessageResponse : BaseResponse
    {
        /// <summary>
        /// Creates Detail and Eta so both are non-null after construction even though no parsing
        /// path fills them.
        /// </summary>
        public UncorrectMessageResponse()
        {
            Detail = new GenericElement();
            Eta = new GenericElement();
        }

        public override bool IsSuccess()
        {
            return false;
        }
        
        [XmlAttribute("type")]
        public string Type { get; set; }
        [XmlAttribute("error")]
        public string Error { get; set; }
        [XmlAttribute("message")]
        public string Message { get; set; }
        [XmlAttribute("ticket")]
        public string Ticket { get; set; }
        [XmlAttribute("detail")]
        public GenericElement Detail{ get; set; }
        [XmlAttribute("ETA")]
        public GenericElement Eta { get; set; }

    }

    public class GenericElement
    {
        public GenericElement() { }
        public string Temp { get; set; }
    }
}
