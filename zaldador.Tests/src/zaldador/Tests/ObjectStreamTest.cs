/*
 * Serialization tests that write objects and whole cases as XML into an in-memory stream and, for
 * round trips, read a SupportCase back from that same stream. SetUp builds a fresh stream, writer,
 * reader and case with one business-income worksheet before each test, and TearDown closes the
 * stream. getXmlString rewinds the stream before and after reading it, so a following read starts
 * at the beginning. The two small classes at the top give the writer an object holding a
 * relationship and one holding a worksheet list.
 */
using System.IO;
using System.Resources;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using west.xml.toolkit;
using System.Xml.Serialization;
using System.Xml;
using west;
using west.support;
using west.tax;

namespace zaldador.Tests
{
    [DMSerialization(Recurse = true)]
    public class anon
    {
        [DMSerialization]
        public PersonalRelationship PrimaryRelationship { get; set; }
        /// <summary>
        /// The constructor sets the relationship so the writer has a non-null object to serialize.
        /// </summary>
        public anon()
        {
            PrimaryRelationship = new PersonalRelationship();
        }
    }

    [DMSerialization(Recurse = true)]
    public class qbids
    {
        [DMSerialization(Recurse = true)]
        public IList<QualifiedBusinessIncomeDeduction> QbidWorksheets { get; set; }
        /// <summary>
        /// Each new instance carries one named worksheet, so writing it always has list content to
        /// emit.
        /// </summary>
        public qbids() 
        {
            QbidWorksheets = new List<QualifiedBusinessIncomeDeduction>();
            QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction() { BusinessName = "ABC Towing" });
        }
    }

    [TestFixture]
    public class SerializeTestFixture
    {
        Stream stream;
        SupportCase supportCase;
        CaseXmlWriter writer;
        CaseReader reader;
        StreamReader streamReader;
        qbids worksheets;

        [SetUp]
        public void Setup()
        {
            // A new MemoryStream per test keeps one test's output out of the next; the writer is
            // bound to it and readCase reads from it.
            stream = new MemoryStream();
            supportCase = new SupportCase();
            supportCase.P1.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction()
                {
                    TaxableIncome = 500000,
                    QualifiedBusinessIncome = 500000,
                    BusinessName = "ABC Towing",
                    IsServiceBusiness = false,
                    IsMarried = false
                });
            writer = new CaseXmlWriter(stream);
            reader = new CaseReader();
            worksheets = new qbids();
        }
        [TearDown]
        public void Teardown()
        {
            stream.Close();
        }

        string getXmlString()
        {
            stream.Seek(0, SeekOrigin.Begin);
            // Disposing this StreamReader would also close the underlying stream, which later
            // reads and TearDown still use. The second Seek puts the position back at the start
            // for those reads.
            var xml = new StreamReader(stream).ReadToEnd();
            stream.Seek(0, SeekOrigin.Begin);
            return xml.ToString();
        }

        void printXmlString()
        {
            Console.WriteLine(getXmlString());
        }

        /// <summary>
        /// Flushes after each object so the bytes are in the stream before getXmlString reads it.
        /// </summary>
        void writeObject(Object o) { writer.writeObject(o); writer.Flush(); }
        SupportCase readCase() { return reader.Read(stream); }
        void writeCase() { writer.WriteCase(supportCase); }

        [Test]
        public void SerializeQbidTest()
        {
            writeObject(supportCase.P1.QbidWorksheets.First());
            // Only checks that some XML was written; the contents are printed, not compared.
            Assert.IsNotEmpty(getXmlString());
            printXmlString();
        }

        [Test]
        public void SerializeQbidListTest()
        {
            writeObject(worksheets);
            Assert.IsNotEmpty(getXmlString());
            printXmlString();
        }

        [Test]
        public void SerializeAttorneyTest()
        {
            writeObject(supportCase.Attorney);
            Assert.IsNotEmpty(getXmlString());
        }

        [Test]
        public void SerializeSupportCaseTest()
        {
            writer.WriteCase(supportCase);
            Assert.IsNotEmpty(getXmlString());
            printXmlString();
        }

        [Test]
        public void DeserializeSupportCaseTest()
        {
            writer.WriteCase(supportCase);
            printXmlString();
            // Reads from the start of the stream, where printXmlString left it, and compares
            // worksheet counts only.
            SupportCase serializeCase = reader.Read(stream);
            Assert.AreEqual(supportCase.P1.QbidWorksheets.Count, serializeCase.P1.QbidWorksheets.Count);
        }

        [Test]
        public void DeserializeSkipsUnknownObjectPropertyTest()
        {
            supportCase.CourtInfo.CaseNumber = "FL-1";
            writeCase();
            // An object property this version does not know is skipped, and the rest still loads.
            string xml = getXmlString().Replace("<p name=\"CourtInfo\">",
                "<p name=\"FormerCourtInfo\"><o type=\"west.CourtInfo\"><p name=\"CaseNumber\"><t>X</t></p></o></p><p name=\"CourtInfo\">");
            SupportCase read = reader.Read(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
            // The injected block carries its own CaseNumber of X, so getting FL-1 also shows the
            // skipped block's value did not reach CourtInfo.
            Assert.AreEqual("FL-1", read.CourtInfo.CaseNumber);
        }

        [Test]
        public void SerializePersonalRelationshipTest()
        {
            // Passes as long as writing does not throw; nothing is asserted.
            writer.writeObject(new anon());
        }

        [Test]
        public void SerializeUserQbidTest()
        {
            decimal expectedValue = 5000;
            supportCase = new SupportCase();
            // Sets the partner's deduction amount directly rather than through a worksheet, and
            // expects it to survive a write and read.
            supportCase.P1.QualifiedBusinessIncomeDeduction = expectedValue;
            
            writeCase();
            SupportCase newCase = readCase();
            printXmlString();
            Assert.AreEqual(expectedValue, newCase.P1.QualifiedBusinessIncomeDeduction);
        }

        // Need to match the options and values in GetTimePeriod
        [Test]
        [TestCase("Weekly")]
        [TestCase("Bi-weekly")]
        [TestCase("Semi-monthly")]
        [TestCase("Bi-monthly")]
        [TestCase("Quarterly")]
        [TestCase("Semi-annual")]
        [TestCase("Monthly")]
        [TestCase("Yearly")]
        public void SerializeUserQbidTest1(string timePeriod)
        {
            supportCase = new SupportCase();
            // Each case stores one report period and expects the same value after a round trip.
            supportCase.VariationReportSettings.ReportPeriod = GetTimePeriod(timePeriod);
            writeCase();
            SupportCase newCase = readCase();
            printXmlString();
            Assert.AreEqual(supportCase.VariationReportSettings.ReportPeriod, newCase.VariationReportSettings.ReportPeriod);
        }

        [Test]
        public void XmlTk_Test()
        {
            // Exponent notation must be accepted: 1.27331e+006 is 1.27331 × 10^6 = 1273310.
            var vOut = XmlTk.XmlConvert("1.27331e+006", typeof(decimal));
            Assert.AreEqual(1273310m, vOut);
            // The single-argument overload turns a value into its XML text.
            vOut = XmlTk.XmlConvert((short)16);
            Assert.AreEqual("16", vOut);
        }
        TimePeriod GetTimePeriod(string timePeriod)
        {
            switch (timePeriod)
            {
                case "Weekly": return TimePeriod.Weekly;
                case "Bi-weekly": return TimePeriod.Bi_weekly;
                case "Semi-monthly": return TimePeriod.Semi_monthly;
                case "Bi-monthly": return TimePeriod.Bi_monthly;
                case "Quarterly": return TimePeriod.Quarterly;
                case "Semi-annual": return TimePeriod.Semi_annual;
                case "Monthly": return TimePeriod.Monthly;
                // Any label not listed, including a misspelled one, falls through to Yearly, so a
                // typo in a TestCase would silently test Yearly again.
                default: return TimePeriod.Yearly;
            }
        }

    }
}
