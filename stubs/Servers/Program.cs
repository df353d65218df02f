/*
 * STAND-IN, not the real services: one small program on 127.0.0.1:8085 for local runs.
 * - POST /stat stands in for the statistics service. It reads the multipart upload of StatSender
 *   (parts info and data) and answers, in the reply format that ResponseSerializer reads, with a
 *   Result of Code 0 whose description is computed from what arrived; an upload it cannot read gets
 *   an error reply.
 * - POST /TsInterface.svc stands in for the enterprise bus, a licence server, so it always refuses:
 *   it decrypts the SOAP SendMessage's head and body with the protocol's AES key and IV and answers
 *   an encrypted ContractDataResponse whose Status Code is -1. Clients reach it through
 *   http_proxy=http://127.0.0.1:8085, keeping their own bus addresses.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

WebApplication app = WebApplication.Create(args);
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace tempuri = "http://tempuri.org/";
Encoding latin1 = Encoding.Latin1;
Aes aes = Aes.Create();
aes.Key = latin1.GetBytes("AES_KEY_PLACEHOLDER_0123456789AB");
aes.IV = latin1.GetBytes("IV_PLACEHOLDER16");

app.MapPost("/stat", async (HttpRequest request) =>
{
    XElement reply;
    try
    {
        IFormCollection form = await request.ReadFormAsync();
        XElement info = XElement.Parse(form["info"].ToString().TrimStart('\uFEFF'));
        XElement data = XElement.Parse(form["data"].ToString().TrimStart('\uFEFF'));
        string installation = data.Descendants("Installation").Single().Attribute("cId")?.Value;
        string description = $"Installation {installation} (uuid {info.Element("uuid")?.Value}): {data.Descendants("Company").Count()} companies, {data.Descendants("Client").Count()} machines";
        XElement result = new XElement("Result", new XAttribute("Code", 0), new XAttribute("Description", description));
        XElement message = new XElement("Message", new XAttribute("Id", 1), new XElement("Body", new XElement("Results", result)));
        XElement communication = new XElement("Communication", new XAttribute("Direction", "Out"), new XAttribute("cId", data.Descendants("Communication").First().Attribute("cId")?.Value ?? ""), new XElement("Messages", message));
        reply = new XElement("xml", new XElement("type", "statistics"), new XElement("data", new XElement("AL", new XElement("Transport", communication))));
    }
    catch (Exception e)
    {
        reply = new XElement("xml", new XElement("type", "error"), new XElement("error", "UPLOAD_NOT_READ"), new XElement("message", e.Message), new XElement("ticket", Guid.NewGuid().ToString("N")));
    }
    return Results.Text("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reply.ToString(SaveOptions.DisableFormatting), "text/xml", Encoding.UTF8);
});

app.MapPost("/TsInterface.svc", async (HttpRequest request) =>
{
    XElement envelope = await XElement.LoadAsync(request.Body, LoadOptions.None, default);
    XElement send = envelope.Descendants(tempuri + "SendMessage").Single();
    XElement head = XElement.Parse(Decrypt(send.Element(tempuri + "headMessage").Value));
    XElement body = XElement.Parse(Decrypt(send.Element(tempuri + "bodyMessage").Value));
    string description = $"Contract '{body.Element("Contract")?.Element("Name")?.Value}' with licence '{body.Element("Application")?.Element("License")?.Element("Code")?.Value}' "
        + $"is not active for VAT code '{body.Element("Company")?.Element("VatCode")?.Value}' ({head.Element("Module")?.Value}/{head.Element("Command")?.Value})";
    XElement outcome = new XElement("ContractDataResponse", new XElement("Status", new XElement("Code", "-1"), new XElement("Description", description), new XElement("Type", "Error")));
    XElement response = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap),
        new XElement(soap + "Body", new XElement(tempuri + "SendMessageResponse", new XElement(tempuri + "SendMessageResult", Encrypt(outcome.ToString())))));
    return Results.Text(response.ToString(SaveOptions.DisableFormatting), "text/xml", Encoding.UTF8);
});

app.Run("http://127.0.0.1:8085");

string Encrypt(string text)
{
    return Convert.ToBase64String(aes.EncryptCbc(latin1.GetBytes(text), aes.IV));
}

string Decrypt(string text)
{
    return latin1.GetString(aes.DecryptCbc(Convert.FromBase64String(text), aes.IV));
}
