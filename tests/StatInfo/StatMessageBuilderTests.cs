/*
 * Builds a StatisticMessage from instance, customization and company DTOs with StatMessageBuilder,
 * serializes it and inspects the XML. Counter ids are the instance's CountersOffset plus a fixed
 * number. With offset 20000, company counters appear as 20000 plus the CounterId and the Generic
 * counters start at 29001. The tests pin down how unset, unmanaged and absent values come out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BelriVel.StatInfo;
using BelriVel.StatInfo.DTO;
using BelriVel.StatInfo.Fwk;
using Xunit;

namespace Tests.StatInfo
{
    public class StatMessageBuilderTests
    {
        static XDocument Build(IstanceDTO istance, CustomizationDTO customizations, params CompanyInfoDTO[] companies)
        {
            StatisticMessage message = new StatMessageBuilder().CreateStatMessage(istance, customizations, companies.ToList());
            // The serialized text may begin with U+FEFF, which is trimmed before parsing.
            return XDocument.Parse(Serializer<StatisticMessage>.Serialize(message).TrimStart('\uFEFF'));
        }

        static Dictionary<int, int> Generics(XDocument doc)
        {
            return doc.Descendants("Generic").ToDictionary(g => (int)g.Attribute("CounterId"), g => (int)g.Attribute("CounterCount"));
        }

        [Fact]
        public void CreateStatMessage_SerializesInstanceCompaniesCountersActivitiesAndUsage()
        {
            IstanceDTO istance = new IstanceDTO
            {
                CountersOffset = 20000, CodiceProdotto = "ESA01", Matricola = "123456", Release = "5.2",
                SenderProductId = SenderType.Azienda, SenderProductName = "Azienda", NumeroUtenti = 7, Personalizzazioni = 1,
                EIstanceInfo = new EIstanceDTO { VATFileComunication = 5 },
            };
            CompanyInfoDTO company = new CompanyInfoDTO { CompanyName = "AZ1", VatCode = "01234567890" };
            company.TransactionCounters.PrimaNota = 42;
            company.GenericCounters.Clienti = GenericCounter.UnmanagedValue;
            company.ECompanyCounters = new ECompanyCountersDTO { Accountings = 3 };
            company.Activities.Add(new ActivityDTO { ActivityId = "A1", Year = 2026, StartDate = new DateTime(2026, 1, 1), AccountingState = "A" });
            CustomizationDTO customizations = new CustomizationDTO();
            customizations.CustomScripts.Add(new ScriptDTO { PersId = "P1", ClassName = "Script1" });
            customizations.CustomPrograms.Add(new ProgramDTO { Subvoce = "S1", DllName = "Prog.dll", Description = "Program" });
            customizations.CustomExeRunFromMenu.Add(new ExternalProgramDTO { ExeName = "tool.exe /a", Description = "first" });
            customizations.CustomExeRunFromMenu.Add(new ExternalProgramDTO { ExeName = "tool.exe /b", Description = "second" });

            XDocument doc = Build(istance, customizations, company, new CompanyInfoDTO { CompanyName = "AZ2" });

            Assert.Equal("data", doc.Root.Name.LocalName);
            Assert.Equal("Azienda", (string)doc.Descendants("Sender").Single().Attribute("Type"));
            XElement installation = doc.Descendants("Installation").Single();
            // The installation cId joins CodiceProdotto and Matricola: "ESA01" + "123456".
            Assert.Equal("ESA01123456", (string)installation.Attribute("cId"));
            Assert.Equal("5.2", (string)installation.Descendants("Product").Single().Attribute("Release"));
            Assert.Equal("2", (string)doc.Descendants("Companies").Single().Attribute("Count"));

            List<XElement> companies = doc.Descendants("Company").ToList();
            Assert.Equal(new[] { "AZ1", "AZ2" }, companies.Select(c => (string)c.Attribute("Code")));
            Dictionary<int, long> counters = companies[0].Elements("Counter").ToDictionary(c => (int)c.Attribute("Id"), c => (long)c.Attribute("Count"));
            Assert.Equal(42, counters[20000 + (int)CounterId.PrimaNota]);
            // PrimaNotaIVA was left at its default and is written as ErrorValue, while Clienti,
            // set to UnmanagedValue, is left out entirely.
            Assert.Equal(GenericCounter.ErrorValue, counters[20000 + (int)CounterId.PrimaNotaIVA]);
            Assert.False(counters.ContainsKey(20000 + (int)CounterId.Clienti));
            // The ECompany Accountings counter lands at 22005, and a company without
            // ECompanyCounters gets no counter above 22000.
            Assert.Equal(3, counters[22005]);
            Assert.DoesNotContain(companies[1].Elements("Counter"), c => (int)c.Attribute("Id") > 22000);
            XElement activity = companies[0].Descendants("Activity").Single();
            Assert.Equal("A1", (string)activity.Attribute("ActivityId"));
            Assert.Equal("A", (string)activity.Attribute("AccountingState"));
            Assert.Empty(companies[1].Descendants("Activity"));

            Dictionary<int, int> generics = Generics(doc);
            // With offset 20000, 29001 holds the company count (2), 29002 NumeroUtenti (7) and
            // 29003 Personalizzazioni (1). 29103 holds the EIstance VATFileComunication (5), and
            // 29104, never set, reports ErrorValue.
            Assert.Equal(2, generics[29001]);
            Assert.Equal(7, generics[29002]);
            Assert.Equal(1, generics[29003]);
            Assert.Equal(5, generics[29103]);
            Assert.Equal(GenericCounter.ErrorValue, generics[29104]);

            // Both menu entries run tool.exe with different arguments. The arguments are dropped,
            // and the entries collapse into one ExtProgram that keeps the first description.
            XElement extProgram = doc.Descendants("ExtProgram").Single();
            Assert.Equal("tool.exe", (string)extProgram.Attribute("ExeName"));
            Assert.Equal("first", (string)extProgram.Attribute("Description"));
            // The Program DllName joins Subvoce and DllName with an underscore.
            Assert.Equal("S1_Prog.dll", (string)doc.Descendants("Program").Single().Attribute("DllName"));
            Assert.Equal("Script1", (string)doc.Descendants("Script").Single().Attribute("ClassName"));
        }

        [Fact]
        public void CreateStatMessage_WithoutEInstanceOrCustomizations_LeavesThemOut()
        {
            IstanceDTO istance = new IstanceDTO { NumeroLicenziatari = GenericCounter.UnmanagedValue };

            XDocument doc = Build(istance, new CustomizationDTO());

            // With CountersOffset unset the Generic ids start at 9001, and no EIstanceInfo means
            // no 91xx ids. With no companies, 9001 counts 0.
            Assert.Equal(new[] { 9001, 9002, 9003 }, Generics(doc).Keys);
            Assert.Equal(0, Generics(doc)[9001]);
            // For this input, no Usage element is written and Start has no Custom child.
            Assert.Empty(doc.Descendants("Usage"));
            Assert.Empty(doc.Descendants("Start").Single().Elements("Custom"));
        }
    }
}
