using System.IO;
using System.Linq;
using NUnit.Framework;
using PdfFormReader;
using Propertizer.Applications.Helpers;
using Propertizer.Domain;

namespace Propertizer.Tests
{
    [TestFixture]
    public class PropertizerTests
    {
        PropertizerModel model;

        [SetUp]
        public void NewCase()
        {
            // The model is a shared singleton, so each test clears it with New() first.
            model = PropertizerModel.Instance;
            model.New();
        }

        static PropertyItem Item(string name, decimal fmv, decimal debt = 0, CategoryEnum category = CategoryEnum.REALESTATE)
        {
            var item = new PropertyItem { Name = name, FMV = fmv, Debt = debt, Category = category };
            // Adds the item to the singleton's list, so totals and forms include it.
            PropertizerModel.Instance.items.Add(item);
            return item;
        }

        [Test]
        public void EqualDivisionGivesTheOddCentsToPartyOne()
        {
            // Half of 1001.50 is 500.75; party two gets whole dollars, 500, and party one the
            // remaining 501.50.
            var item = Item("Savings", 1001.50m);
            Assert.AreEqual(501.50m, item.getPreTaxEquity(PartyNumber.One));
            Assert.AreEqual(500m, item.getPreTaxEquity(PartyNumber.Two));
        }

        [Test]
        public void ConstantRatioKeepsTheSplitWhenTheValueChanges()
        {
            // Party one holds 300 of 400, which is 75%; at an FMV of 800 that becomes 600 against
            // 200.
            var item = Item("Stock", 400m);
            item.setPreTaxEquity(PartyNumber.One, 300m);
            item.Method = DivisionMethod.MaintainRatio;
            item.FMV = 800m;
            // Rounded because a ratio-based share can carry repeating decimals.
            Assert.AreEqual(600m, decimal.Round(item.getPreTaxEquity(PartyNumber.One), 2));
            Assert.AreEqual(200m, decimal.Round(item.getPreTaxEquity(PartyNumber.Two), 2));
        }

        [Test]
        public void AllToPartyAndBalanceToPartner()
        {
            // Equity is FMV less debt, 30000 - 10000 = 20000, and all of it goes to party two.
            var car = Item("Car", 30000m, 10000m, CategoryEnum.VEHICLES);
            car.Method = DivisionMethod.AllToPartner;
            car.divisionPartner = PartyNumber.Two;
            Assert.AreEqual(0m, car.getPreTaxEquity(PartyNumber.One));
            Assert.AreEqual(20000m, car.getPreTaxEquity(PartyNumber.Two));

            // Setting the partner's share to 5000 gives the balance of 15000 to the other party.
            car.setPreTaxEquity(PartyNumber.Two, 5000m);
            Assert.AreEqual(15000m, car.getPreTaxEquity(PartyNumber.One));
            Assert.AreEqual(5000m, car.getPreTaxEquity(PartyNumber.Two));
        }

        [Test]
        public void CapitalGainsTaxesComeOffTheAfterTaxShare()
        {
            model.PartyOne.longTermCapitalGainsRate = 0.15m;
            model.PartyOne.stateIncomeTaxRate = 0.09m;
            var house = Item("House", 500000m);
            house.IsAdjustedForCapitalGain = true;
            house.BasisMethod = TaxBasisMethod.TaxOnCustomValue;
            house.TaxibleGainsBasis = 300000m;

            // Gain 100,000 on party one's half: 15,000 federal, 9% of 85,000 state.
            Assert.AreEqual(250000m - 15000m - 7650m, house.getPostTaxEquity(PartyNumber.One));
            // Only party one's rates are set, so party two's half stays untaxed.
            Assert.AreEqual(250000m, house.getPostTaxEquity(PartyNumber.Two));
        }

        [Test]
        public void ReimbursementFromCommunityGoesWhollyToThePartyAsDebt()
        {
            // ReimbCTo1 sets FMV to 0, so the whole 12000 debt is charged to party one.
            var loan = Item("Paid party one's car loan", 12000m, 12000m, CategoryEnum.OTHER_DEBTS);
            loan.ReimbursementItem = Reimbursment.ReimbCTo1;
            Assert.AreEqual(0m, loan.FMV);
            Assert.AreEqual(-12000m, loan.getPreTaxEquity(PartyNumber.One));
            Assert.AreEqual(0m, loan.getPreTaxEquity(PartyNumber.Two));
        }

        [Test]
        public void EqualizingPaymentAndMinimizePayment()
        {
            var house = Item("House", 400000m);
            house.Method = DivisionMethod.AllToPartner;
            house.divisionPartner = PartyNumber.One;
            var car = Item("Car", 100000m, 0m, CategoryEnum.VEHICLES);
            car.Method = DivisionMethod.AllToPartner;
            car.divisionPartner = PartyNumber.Two;
            // An excluded item stays out of the totals and the payment.
            Item("Excluded", 50000m).IsExcludedFromSettlement = true;

            // 400000 + 100000 = 500000. Half is 250000, so party one, holding 400000, owes 150000.
            Assert.AreEqual(500000m, model.TotalJointEquity);
            Assert.AreEqual(150000m, model.EqualizingPayment);

            // Resets the house split so that the payment cancels: party one's share drops to
            // 250000.
            model.MinimizePayment(house);
            Assert.AreEqual(250000m, house.getPreTaxEquity(PartyNumber.One));
            Assert.AreEqual(0m, model.EqualizingPayment);
        }

        [Test]
        public void SavedCaseOpensWithTheSameData()
        {
            model.PartyOne.firstName = "Ann";
            model.PartyOne.Role = PartyRole.respondent;
            model.PartyTwo.Role = PartyRole.petitioner;
            model.caseInfo.caseNumber = "FL-123";
            var house = Item("House", 500000m, 200000m);
            house.setPreTaxEquity(PartyNumber.One, 100000m);
            string file = Path.Combine(Path.GetTempPath(), "propertizer-roundtrip.prz");

            model.Save(file);
            // Save clears the change flag, and Open must leave it clear as well.
            Assert.IsFalse(model.HasChanges);
            model.New();
            model.Open(file);

            Assert.AreEqual("Ann", model.PartyOne.firstName);
            // Party one is the respondent here, so Respondent resolves to the same party.
            Assert.AreEqual("Ann", model.Respondent.firstName);
            Assert.AreEqual("FL-123", model.caseInfo.caseNumber);
            Assert.AreEqual(1, model.items.Count);
            // 500000 - 200000 = 300000 of equity. Party one has 100000, so party two's 200000 must
            // survive the reopen.
            Assert.AreEqual(200000m, model.items[0].getPreTaxEquity(PartyNumber.Two));
            Assert.IsFalse(model.HasChanges);
            model.items[0].Name = "Home";
            Assert.IsTrue(model.HasChanges);
            File.Delete(file);
        }

        [Test]
        public void SaveToAMissingFolderFailsAndKeepsTheChanges()
        {
            Item("House", 500000m);
            string file = Path.Combine(Path.GetTempPath(), "propertizer-no-such-folder", "case.prz");

            // The folder does not exist, so Save throws before it can update FileName or clear the
            // change flag.
            Assert.Throws<DirectoryNotFoundException>(() => model.Save(file));
            Assert.IsTrue(model.HasChanges);
            Assert.AreNotEqual(file, model.FileName);
        }

        /// <summary>
        /// Casts to the text-field type, so passing a checkbox field name throws
        /// InvalidCastException.
        /// </summary>
        static string Text(FamilyLawFormBase form, string field) => ((PdfTXField)form.Reader.FieldsByName[field]).Text;

        [Test]
        public void FL142FillWritesCaptionItemsAndTotals()
        {
            model.caseInfo.caseNumber = "FL-142-1";
            model.PartyOne.firstName = "Ann";
            model.PartyOne.lastName = "Lee";
            Item("House", 500000m, 300000m);
            Item("Visa", 0m, 4000m, CategoryEnum.CREDIT_CARDS);

            var form = new FL142();
            form.Populate();

            Assert.AreEqual("FL-142-1", Text(form, "FillText262"));
            Assert.AreEqual("Ann Lee", Text(form, "FillText263"));
            Assert.AreEqual("House", Text(form, "FillText273a"));
            // Amounts are whole numbers with group separators, formatted under the current
            // culture.
            Assert.AreEqual(500000m.ToString("#,##0"), Text(form, "FillText252"));
            Assert.AreEqual(300000m.ToString("#,##0"), Text(form, "FillText253"));
            Assert.AreEqual("Visa", Text(form, "FillText114a"));
            Assert.AreEqual(4000m.ToString("#,##0"), Text(form, "FillText119"));
            Assert.IsTrue(((PdfCheckBoxField)form.Reader.FieldsByName["CheckBox123"]).Checked);

            // The filled values are in the written PDF.
            using (var stream = new MemoryStream())
            {
                form.Reader.WritePdf(stream);
                // Writing leaves the stream at its end, so it is rewound before being read back.
                stream.Position = 0;
                var written = new PdfReader(stream);
                Assert.AreEqual("FL-142-1", ((PdfTXField)written.FieldsByName["FillText262"]).Text);
            }
        }

        [Test]
        public void FL160OverflowGoesToTheFL161Table()
        {
            // Eight items: seven fit the FL-160 list field and the eighth spills into the FL-161
            // table.
            for (int i = 1; i <= 8; i++)
                Item("Lot " + i, 1000m * i);

            var form = new FL160();
            form.Populate();

            // Removing \r lets the check pass whichever line break the field stores.
            Assert.AreEqual(string.Join("\n", new[] { 1, 2, 3, 4, 5, 6, 7 }.Select(i => "Lot " + i)), Text(form, "FillText42").Replace("\r", ""));
            Assert.AreEqual("1 Lot 8", Text(form, "DescriptionOne"));
            // Lot 8 is 8000, and equal division puts 4000 in the petitioner column.
            Assert.AreEqual(4000m.ToString("#,##0"), Text(form, "PetitionerOne"));
            Assert.IsTrue(((PdfCheckBoxField)form.Reader.FieldsByName["CheckBox10"]).Checked);
        }

        [Test]
        public void FL160HeaderShowsTheAttorneysStreet()
        {
            model.attorney.AttorneyAddress.street1 = "1 Main St";
            model.attorney.AttorneyAddress.street2 = "Suite 2";
            // State is set to show that it stays off the street line.
            model.attorney.AttorneyAddress.state = "CA";

            var form = new FL160();
            form.Populate();

            Assert.AreEqual("1 Main St, Suite 2", Text(form, "FillTxt388"));
        }
    }
}
