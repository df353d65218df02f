/*
 * Sends a StatisticMessage with StatSender to local servers, pointing the StatServiceUrl
 * appSetting at each one and removing it afterwards. Send posts a form whose info part carries the
 * uuid and whose data part carries the message. It returns 0 once any reply is read, whatever its
 * kind. With no address, no listener or an HTTP error it returns -1 and an UnknownResponse.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BelriVel.InfoSender;
using BelriVel.StatInfo;
using BelriVel.StatInfo.DTO;
using BelriVel.StatInfo.Response;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace Tests.StatInfo
{
    [Collection(ProcessSettings.Name)]
    public class StatSenderTests
    {
        static StatisticMessage Message()
        {
            // CodiceProdotto "ESA01" and Matricola "42" give the installation cId "ESA0142", the
            // same value that SendTo passes to Send as uuid.
            return new StatMessageBuilder().CreateStatMessage(new IstanceDTO { CodiceProdotto = "ESA01", Matricola = "42" }, new CustomizationDTO(), new List<CompanyInfoDTO>());
        }

        static int SendTo(string url, out BaseResponse response)
        {
            ProcessSettings.SetAppSetting("StatServiceUrl", url);
            try
            {
                return new StatSender().Send("ESA0142", Message(), out response);
            }
            finally
            {
                ProcessSettings.SetAppSetting("StatServiceUrl", null);
            }
        }

        [Fact]
        public void Send_PostsInfoAndData_AndReadsTheStatisticsReply()
        {
            XElement info = null, data = null;
            using LocalServer service = new LocalServer(async request =>
            {
                IFormCollection form = await request.ReadFormAsync();
                // Both form fields may start with U+FEFF, which is trimmed before parsing.
                info = XElement.Parse(form["info"].ToString().TrimStart('\uFEFF'));
                data = XElement.Parse(form["data"].ToString().TrimStart('\uFEFF'));
                return Results.Text(string.Format(ResponseSerializerTests.Statistics, "<Result Code=\"0\" Description=\"ok\" />"));
            });

            int ret = SendTo(service.Url + "/stat", out BaseResponse response);

            Assert.Equal(0, ret);
            Assert.Equal("ESA0142", info.Element("uuid").Value);
            Assert.Equal("ESA0142", data.Element("AL").Element("Transport").Element("Communication").Element("Messages").Element("Message").Element("Sender").Element("Installation").Attribute("cId").Value);
            Assert.True(Assert.IsType<CorrectMessageResponse>(response).IsSuccess());
        }

        [Fact]
        public void Send_WithErrorReply_ReturnsZeroAndTheError()
        {
            using LocalServer service = new LocalServer(request => System.Threading.Tasks.Task.FromResult(
                Results.Text("<?xml version=\"1.0\"?><xml><type>error</type><error>E1</error><message>bad</message><ticket>T1</ticket></xml>")));

            int ret = SendTo(service.Url, out BaseResponse response);

            // An error reply still counts as a delivered send, so the return is 0 and the details
            // travel in the response.
            Assert.Equal(0, ret);
            UncorrectMessageResponse error = Assert.IsType<UncorrectMessageResponse>(response);
            Assert.Equal(("E1", "bad", "T1"), (error.Error, error.Message, error.Ticket));
        }

        [Fact]
        public void Send_WithNoAddressNoServiceOrAnHttpError_ReturnsMinusOneAndUnknownResponse()
        {
            using LocalServer failing = new LocalServer(request => System.Threading.Tasks.Task.FromResult(Results.StatusCode(500)));

            // A null url removes the setting, so the first pass runs with no address configured.
            // The second pass targets a closed port and the third a server answering 500.
            foreach (string url in new[] { null, LocalServer.ClosedUrl() + "/stat", failing.Url + "/stat" })
            {
                int ret = SendTo(url, out BaseResponse response);

                Assert.Equal(-1, ret);
                Assert.NotNull(Assert.IsType<UnknownResponse>(response).Exc);
            }
        }
    }
}
