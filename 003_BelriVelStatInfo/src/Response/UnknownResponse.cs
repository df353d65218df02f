/*
 * Wraps a reply that could not be parsed, keeping the raw text and the exception that stopped
 * parsing; IsSuccess is always false.
 */
using System;

namespace BelriVel.StatInfo.Response
{
    public class UnknownResponse:BaseResponse
    {
        public string Content { get; set; }
        public Exception Exc { get; set; }
        public UnknownResponse() { }
        public UnknownResponse(string content, Exception e)
        {
            Content = content;
            Exc = e;
        }
        public override bool IsSuccess()
        {
            return false;
        }
    }
}
