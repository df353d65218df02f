/*
 * Body of a message: the customer attributes, always created, and an optional custom extension
 * written as a Custom element.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    public class MessageBodyInfo
    {
        public MessageBodyInfo()
        {
            Customer = new CustomerInfo();
        }
      

        #region Proprietà

        public CustomerInfo Customer { get; set; }

        [XmlElement("Custom")]
        public CustomExtension Custom { get; set; } 

        #endregion
    }
}
