/*
 * Starts the built BELRITOR program as a child process whose config points its statistics service
 * at an in-process LocalServer, captures the data part it uploads, and asserts on the exit code,
 * the console output and the uploaded XML. Run turns the native library on or off through
 * LD_LIBRARY_PATH and sets or clears SESSIONNAME, so each test decides what the child sees.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BelriVel.StatInfo;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace Tests.Belritor
{
    /// <summary>
    /// Runs BELRITOR as its users do, in the sample installation folder, against a statistics
    /// service that these tests answer as.
    /// </summary>
    [Collection(ProcessSettings.Name)]
    public class BelritorTests
    {
        static (int exitCode, string output, XElement data) Run(bool withNativeLibrary, string session)
        {
            // Stays null unless the handler runs; the handler sets it while the child uploads,
            // before Run returns it.
            XElement data = null;
            using LocalServer service = new LocalServer(async request =>
            {
                // A leading byte order mark is removed so that XElement.Parse accepts the text.
                data = XElement.Parse((await request.ReadFormAsync())["data"].ToString().TrimStart('\uFEFF'));
                // Answers with one Result of code 0, which Program prints as "Risultato 0:
                // accepted".
                return Results.Text(string.Format(StatInfo.ResponseSerializerTests.Statistics, "<Result Code=\"0\" Description=\"accepted\" />"));
            });
            string bin = AppContext.BaseDirectory;
            // Overwrites the config next to the dll so that the program posts to this server's
            // /stat.
            File.WriteAllText(Path.Combine(bin, "BELRITOR.dll.config"), "<configuration><appSettings><add key=\"DMOn\" value=\"false\" /><add key=\"StatServiceUrl\" value=\"" + service.Url + "/stat\" /></appSettings></configuration>");

            // Runs the dll through dotnet from the sample folder, and captures only standard
            // output.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(bin, "BELRITOR.dll") + "\"") { WorkingDirectory = Path.Combine(bin, "sample"), RedirectStandardOutput = true };
            // The inherited value is always dropped, so the child's library path is either the
            // native folder or nothing.
            start.Environment.Remove("LD_LIBRARY_PATH");
            if (withNativeLibrary) start.Environment["LD_LIBRARY_PATH"] = Path.Combine(bin, "native");
            // SESSIONNAME is cleared the same way; PCInfo reads it for the session name.
            start.Environment.Remove("SESSIONNAME");
            if (session != null) start.Environment["SESSIONNAME"] = session;
            using Process belritor = Process.Start(start);
            // All output is read before the wait, so a full output pipe cannot block the child
            // while the test waits on it.
            string output = belritor.StandardOutput.ReadToEnd();
            belritor.WaitForExit();
            return (belritor.ExitCode, output, data);
        }

        /// <summary>
        /// Counter ids in the upload are offset by 20000, so CounterId.PrimaNota (300) is looked up
        /// as Id 20300. Single fails the test when the element is missing or repeated.
        /// </summary>
        static int Counter(XElement company, CounterId id)
        {
            return (int)company.Elements("Counter").Single(c => (int)c.Attribute("Id") == 20000 + (int)id).Attribute("Count");
        }

        /// <summary>
        /// Generic counters use the same 20000 offset, so id 9002 is looked up as CounterId 29002.
        /// </summary>
        static int Generic(XElement data, int id)
        {
            return (int)data.Descendants("Generic").Single(c => (int)c.Attribute("CounterId") == 20000 + id).Attribute("CounterCount");
        }

        [Fact]
        public void Belritor_SendsTheSampleInstallationAndItsCompanies()
        {
            (int exitCode, string output, XElement data) = Run(true, "Console");

            Assert.Equal(0, exitCode);
            Assert.Contains("Risultato 0: accepted", output);
            Assert.Equal("ESAAZ00010012345", (string)data.Descendants("Installation").Single().Attribute("cId"));
            Assert.Equal("5.2.1", ((string)data.Descendants("Product").Single().Attribute("Release")).TrimEnd());
            Assert.Equal("Azienda", (string)data.Descendants("Sender").Single().Attribute("Type"));
            XElement customer = data.Descendants("Customer").Single();
            Assert.Equal("ESAAZ0001", (string)customer.Attribute("CodiceProdotto"));
            Assert.Equal("0012345", (string)customer.Attribute("Matricola"));
            Assert.Equal("01234567890", (string)customer.Attribute("PIvaCliente"));
            Assert.Equal("2024-03-15T10:30:00.000", (string)customer.Attribute("DataAccettazioneInformativa"));
            Assert.Equal("mrossi", (string)customer.Attribute("UtenteWindowsAccettazioneInformativa"));
            Assert.Equal(5, Generic(data, 9002));
            Assert.Equal(1, Generic(data, 9003));

            XElement[] machines = data.Descendants("Client").ToArray();
            Assert.Equal(("Pervasive", "DBServer", "PSQL v13 Workgroup"), ((string)machines[0].Attribute("Name"), (string)machines[0].Attribute("Type"), (string)machines[0].Element("Software").Attribute("SQLEdition")));
            // The second machine is the client that runs the program, named after this computer.
            Assert.Equal(("Client", Environment.MachineName), ((string)machines[1].Attribute("Type"), (string)machines[1].Attribute("Name")));
            Assert.Equal(2, machines.Length);

            XElement[] companies = data.Descendants("Company").ToArray();
            Assert.Equal(new[] { "001", "002" }, companies.Select(c => (string)c.Attribute("Code")));
            Assert.Equal("Rossi Forniture S.r.l.", (string)companies[0].Attribute("Description"));
            Assert.Equal(3, Counter(companies[0], CounterId.NumeroStampePersonalizzate));
            Assert.Equal(120, Counter(companies[0], CounterId.Clienti));
            Assert.Equal(1500, Counter(companies[0], CounterId.PrimaNota));
            Assert.Equal(640, Counter(companies[0], CounterId.Fatture));
            Assert.Equal(12, Counter(companies[0], CounterId.DDTDiTrasferimento));
            // LiquidazioniIVA is expected as -1, unlike the other counters checked.
            Assert.Equal(-1, Counter(companies[0], CounterId.LiquidazioniIVA));
            Assert.Equal(1, Counter(companies[0], CounterId.INTRAAttivo));
            Assert.Equal(4, Counter(companies[0], CounterId.NumeroClientiPA));
            // RegimeIVA must yield no Counter element at all for this company.
            Assert.DoesNotContain(companies[0].Elements("Counter"), c => (int)c.Attribute("Id") == 20000 + (int)CounterId.RegimeIVA);
            Assert.Equal("BNCMRA70A01H501Z", (string)companies[1].Attribute("CodiceFiscale"));
            Assert.Equal(210, Counter(companies[1], CounterId.PrimaNota));
            Assert.Equal(0, Counter(companies[1], CounterId.INTRAAttivo));
        }

        [Fact]
        public void Belritor_WithoutTheNativeLibrary_StillSendsTheClearedInstallation()
        {
            (int exitCode, string output, XElement data) = Run(false, null);

            // The run still exits 0 without the library, because CompanyManager logs the failed
            // native read, keeps zero companies, and the upload is still accepted.
            Assert.Equal(0, exitCode);
            Assert.Empty(data.Descendants("Company"));
            Assert.Equal("0", (string)data.Descendants("Companies").Single().Attribute("Count"));
            // With no native data to fill them, the installation id holds only its trimmed leading
            // part and generic 9002 stays at -1.
            Assert.Equal("ESA", ((string)data.Descendants("Installation").Single().Attribute("cId")).TrimEnd());
            Assert.Equal(-1, Generic(data, 9002));
            XElement[] machines = data.Descendants("Client").ToArray();
            Assert.Equal("?", (string)machines[0].Attribute("Name"));
            Assert.Equal("AppServer", (string)machines[1].Attribute("Type"));
        }
    }
}
