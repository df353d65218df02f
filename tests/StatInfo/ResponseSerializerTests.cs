/*
 * Feeds raw reply strings to ResponseSerializer.DeserializeResponse and checks which type comes
 * back. A statistics reply becomes CorrectMessageResponse and an error reply becomes
 * UncorrectMessageResponse. Anything unreadable becomes UnknownResponse, which keeps the raw text
 * and the exception.
 */
using BelriVel.StatInfo.Response;
using Xunit;

namespace Tests.StatInfo
{
    public class ResponseSerializerTests
    {
        /// <summary>
        /// A statistics reply, with the Result elements in place of {0}; the service tests answer with it too.
        /// </summary>
        internal const string Statistics = "HTTP/1.1 noise<?xml version=\"1.0\"?><xml><type>statistics</type><data><AL ProjectId=\"2\"><Transport><Communication cId=\"c1\"><Messages><Message Id=\"1\"><Body><Results>{0}</Results></Body></Message></Messages></Communication></Transport></AL></data></xml>";

        [Fact]
        public void StatisticsReply_IsCorrectMessageResponse_SuccessOnlyWithCodeZero()
        {
            // The Statistics template has text before the XML declaration, which the parser has to
            // skip. Results keep document order, so index 1 is the code 0 entry, and with it
            // present IsSuccess is true.
            var ok = Assert.IsType<CorrectMessageResponse>(ResponseSerializer.DeserializeResponse(string.Format(Statistics, "<Result Code=\"5\" Description=\"warn\" /><Result Code=\"0\" Description=\"done\" />")));
            Assert.True(ok.IsSuccess());
            Assert.Equal("done", ok.GetResponseMessages()[1].Description);
            Assert.Equal("c1", ok.Transport.Communication.cId);

            // With only a code 5 Result, IsSuccess is false.
            var failed = Assert.IsType<CorrectMessageResponse>(ResponseSerializer.DeserializeResponse(string.Format(Statistics, "<Result Code=\"5\" Description=\"warn\" />")));
            Assert.False(failed.IsSuccess());
        }

        [Fact]
        public void ErrorReply_IsUncorrectMessageResponse_WithErrorMessageAndTicket()
        {
            var r = Assert.IsType<UncorrectMessageResponse>(ResponseSerializer.DeserializeResponse("<?xml version=\"1.0\"?><xml><type>error</type><error>E42</error><message>bad upload</message><ticket>T-1</ticket></xml>"));
            Assert.False(r.IsSuccess());
            Assert.Equal(("E42", "bad upload", "T-1"), (r.Error, r.Message, r.Ticket));
        }

        /// <summary>
        /// An error-type reply that lacks the XML declaration is still unknown, as is a type other
        /// than statistics or error.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("<xml><type>error</type></xml>")]
        [InlineData("<?xml version=\"1.0\"?><xml><type>other</type></xml>")]
        public void UnreadableReply_IsUnknownResponse(string reply)
        {
            var r = Assert.IsType<UnknownResponse>(ResponseSerializer.DeserializeResponse(reply));
            Assert.False(r.IsSuccess());
            Assert.Equal(reply, r.Content);
            Assert.NotNull(r.Exc);
        }
    }
}
