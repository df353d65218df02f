/*
 * Drives ContractSigning.VerifySignature against a local server that stands in for the bus. The
 * process-wide default proxy is pointed at that server, so the client's request for the bus host
 * arrives there. The handler decrypts the SOAP SendMessage head and body, records them, and
 * answers with an encrypted refusal that the tests read back from the result. Other tests cover a
 * bus that cannot be reached and the environment chosen from LibConfig.xml beside the library.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http;
using SolraDex.Contract.Interop;
using SolraDex.TsBus;
using Xunit;

namespace Tests.SolraDex
{
    /// <summary>
    /// Joins the serialized collection because it swaps HttpClient.DefaultProxy and writes a file
    /// beside the library, and every test in the process sees both.
    /// </summary>
    [Collection(ProcessSettings.Name)]
    public class ContractSigningTests
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        /// <summary>
        /// The bus protocol's AES, as the bus applies it.
        /// </summary>
        static Aes BusAes()
        {
            // Each call returns a new Aes with the fixed key and IV; the handler uses that IV for
            // CBC decryption and encryption in both directions.
            Aes aes = Aes.Create();
            aes.Key = Encoding.Latin1.GetBytes("AES_KEY_PLACEHOLDER_0123456789AB");
            aes.IV = Encoding.Latin1.GetBytes("IV_PLACEHOLDER16");
            return aes;
        }

        static VerifySignatureResult VerifyThrough(string proxy, VerifySignatureParameters parameters)
        {
            // The previous proxy is restored in finally, so a failing verification does not leave
            // later tests routed to this server.
            IWebProxy previous = HttpClient.DefaultProxy;
            HttpClient.DefaultProxy = new WebProxy(proxy);
            try
            {
                return new ContractSigning().VerifySignature(parameters);
            }
            finally
            {
                HttpClient.DefaultProxy = previous;
            }
        }

        [Fact]
        public void VerifySignature_SendsEncryptedRequestToProductionBus_AndReadsTheRefusal()
        {
            Aes aes = BusAes();
            XElement head = null, body = null;
            string host = null;
            using LocalServer bus = new LocalServer(async request =>
            {
                host = request.Host.Host;
                XElement send = (await XElement.LoadAsync(request.Body, LoadOptions.None, default)).Descendants(Tempuri + "SendMessage").Single();
                // Head and body travel as Base64 of AES-CBC ciphertext over Latin-1 XML; each is
                // decoded, decrypted and parsed back into an element.
                head = XElement.Parse(Encoding.Latin1.GetString(aes.DecryptCbc(Convert.FromBase64String(send.Element(Tempuri + "headMessage").Value), aes.IV)));
                body = XElement.Parse(Encoding.Latin1.GetString(aes.DecryptCbc(Convert.FromBase64String(send.Element(Tempuri + "bodyMessage").Value), aes.IV)));
                // The reply echoes the contract name from the body, so the description "refused
                // ERP" proves the body was read. Status code -1 must come out as not OK.
                string outcome = new XElement("ContractDataResponse",
                    new XElement("Status", new XElement("Code", "-1"), new XElement("Description", "refused " + body.Element("Contract").Element("Name").Value)),
                    new XElement("Error", new XElement("Code", "E7"), new XElement("Description", "no contract"))).ToString();
                XElement envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Tempuri + "SendMessageResponse",
                    new XElement(Tempuri + "SendMessageResult", Convert.ToBase64String(aes.EncryptCbc(Encoding.Latin1.GetBytes(outcome), aes.IV))))));
                return Results.Text(envelope.ToString(), "text/xml", Encoding.UTF8);
            });

            VerifySignatureResult result = VerifyThrough(bus.Url, new VerifySignatureParameters { ProductName = "ERP", LicenceCode = "L1", ActivationKey = "K1", VatCode = "0123", CustomerName = "cust" });

            Assert.Equal("bus.example", host);
            Assert.Equal(("cust", "Contracts", "VerifyStatus"), (head.Element("User").Value, head.Element("Module").Value, head.Element("Command").Value));
            Assert.Equal("L1", body.Element("Application").Element("License").Element("Code").Value);
            Assert.Equal("0123", body.Element("Company").Element("VatCode").Value);
            // Without TS codes, TsRegistry is sent with no CompanyCode element.
            Assert.Null(body.Element("TsRegistry").Element("CompanyCode"));
            Assert.False(result.IsOK);
            Assert.False(result.NeedRegistration);
            Assert.Equal("refused ERP", result.Description());
            Assert.Equal(("E7", "no contract"), (result.Error.Code, result.Error.Description));

            // The second call overwrites head and body, and the TS company and installation codes
            // now appear under TsRegistry.
            result = VerifyThrough(bus.Url, new VerifySignatureParameters { ProductName = "ERP", TSCompanyCode = "C9", TSInstallationCode = "I9" });

            Assert.Equal(("C9", "I9"), (body.Element("TsRegistry").Element("CompanyCode").Value, body.Element("TsRegistry").Element("InstallationCode").Value));
        }

        [Fact]
        public void VerifySignature_WithNoBusListening_Throws()
        {
            Exception e = Record.Exception(() => VerifyThrough(LocalServer.ClosedUrl(), new VerifySignatureParameters { ProductName = "ERP" }));

            // A refused connection surfaces as GenericTsBusSenderExc, with the underlying error as
            // its InnerException.
            Assert.NotNull(Assert.IsType<GenericTsBusSenderExc>(e).InnerException);
        }

        [Fact]
        public void Env_FollowsLibConfigBesideTheAssembly()
        {
            string libConfig = Path.Combine(Path.GetDirectoryName(typeof(Env).Assembly.Location), "LibConfig.xml");
            // With no LibConfig.xml present the environment is Production. A new Env reads the
            // file written next, and that file is deleted in finally so later Env instances fall
            // back.
            Assert.Equal(EnvType.Production, new Env().ServiceConfig.EnvironmentType);
            try
            {
                File.WriteAllText(libConfig, "<ServiceConfiguration><ServiceEnvironmentType>OnStage</ServiceEnvironmentType></ServiceConfiguration>");
                Assert.Equal(EnvType.OnStage, new Env().ServiceConfig.EnvironmentType);
            }
            finally
            {
                File.Delete(libConfig);
            }
        }
    }
}
