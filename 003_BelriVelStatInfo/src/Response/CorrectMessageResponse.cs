/*
 * The class tree mirrors a successful reply. AL holds Transport, then Communication, then a list
 * of Message entries, each with Type, Sender and Body. Body carries Result entries and an optional
 * Scheduling, and members marked XmlAttribute map to attributes rather than child elements.
 * Success is decided only from the first message's results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BelriVel.StatInfo.Response
{
    [XmlType("AL")]
    public class CorrectMessageResponse : BaseResponse
    {
        /// <summary>
        /// Reads the first message directly, so a null Transport, Communication or Body, or an
        /// empty Messages list, throws to the caller.
        /// </summary>
        public List<ResultResponse> GetResponseMessages()
        {
            return Transport.Communication.Messages[0].Body.Results;
        }
        
        public override bool IsSuccess()
        {
            // The same failures that GetResponseMessages lets through are caught here and mapped
            // to false. For example, results with codes 3 and 0 give true, while codes 3 and 5
            // give false.
            try
            {
                var msgRes = Transport.Communication.Messages[0].Body.Results.Where(x => x.IsSuccessResult).ToList();
                if(msgRes != null && msgRes.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        [XmlAttribute]
        public string ProjectId { get; set; }

        [XmlAttribute]
        public string Release { get; set; }

        public TransportResponse Transport { get; set; }
    }

    public class TransportResponse
    {
        [XmlAttribute]
        public string Crypt { get; set; }

        [XmlAttribute]
        public string KeyId { get; set; }

        public CommunicationResponse Communication { get; set; }
    }

    public class CommunicationResponse
    {
        [XmlAttribute]
        public string Direction { get; set; }

        [XmlAttribute]
        public string cId { get; set; }

        [XmlAttribute]
        public string sId { get; set; }

        public List<MessageResponse> Messages { get; set; }
    }

    [XmlType("Message")]
    public class MessageResponse
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string cId { get; set; }

        [XmlAttribute]
        public string sId { get; set; }

        public TypeResponse Type { get; set; }

        public SenderResponse Sender { get; set; }

        public BodyResponse Body { get; set; }
    }

    public class TypeResponse
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    public class SenderResponse
    {
        [XmlAttribute]
        public string Type { get; set; }
    }

    public class BodyResponse
    {
        public List<ResultResponse> Results { get; set; }

        //eventuale
        public SchedulingResponse Scheduling { get; set; }
    }

    [XmlType("Result")]
    public class ResultResponse
    {
        /// <summary>
        /// Only code 0 counts as success; every other value, negatives included, is a failure.
        /// </summary>
        public const int SuccessCode = 0;

        public bool IsSuccessResult
        {
            get
            {
                return Code == SuccessCode;
            }
        }

        [XmlAttribute]
        public int Code { get; set; }

        [XmlAttribute]
        public string Description { get; set; }
    }

    public class SchedulingResponse
    {
        [XmlAttribute]
        public string UnavailableUntilDate { get; set; }

        [XmlAttribute]
        public string SuggestedNextDate { get; set; }
    }

}
