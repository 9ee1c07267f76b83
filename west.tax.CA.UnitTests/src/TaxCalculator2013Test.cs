/*
 * Tests the 2013 California tax results produced by MasterTaxCalculator. Most tests set a year and
 * partner amounts on the calculator's SupportCase, call Calculate, then read Schedule CA lines by
 * form name and integer line index. One test builds the 2013 California calculator directly from
 * empty inputs. The CA SDI test walks every year on the case and recalculates after each settings
 * change before reading the spouse's state package.
 */
using System.Collections.Generic;
using NUnit.Framework;
using west.tax.state.ca.y2013;
using west.support.util;
using west.tax.us;
using west.tax.us.y2013;

namespace west.tax.CA.UnitTests
{
    [TestFixture]
    public class TaxCalculator2013Test
    {       
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }
        
        [Test]
        public void TestMedicalDeductionAdjustment()
        {
            var m = new MasterTaxCalculator();
            m.SupportCase.Year = 2013;

            m.SupportCase.P1.MedicalExpenses = 50000;
            m.SupportCase.P1.Wages = 100000;

            var mtp = m.Calculate()[m.SupportCase.P1];
            var agi = m.SupportCase.P1.Wages * .025M;

            Assert.AreEqual((decimal)mtp.StateTaxPackage.Forms[SchedCa540.FormName].Lines[(int)SchedCa540.L41].Value, agi);
        }

        [Test]
        public void StudentLoanInterestAdjustmentIsCappedAt2500()
        {
            var m = new MasterTaxCalculator();
            m.SupportCase.Year = 2013;
            m.SupportCase.P1.Wages = 50000;
            m.SupportCase.P1.StudentLoanInterest = 5000;

            // The federal deduction is already capped at 2500, and California allows the same
            // 2500, so no further adjustment goes to Schedule CA line 33 column C.
            var mtp = m.Calculate()[m.SupportCase.P1];
            var schedCa = mtp.StateTaxPackage.Forms[SchedCa540.FormName];
            // Column A already holds the 2500 limit even though 5000 of interest was entered.
            Assert.AreEqual(2500m, (decimal)schedCa.Lines[(int)SchedCa540.L33A].Value);
            Assert.AreEqual(0m, (decimal)schedCa.Lines[(int)SchedCa540.L33C].Value);
        }

        [Test]
        public void TaxCalculator2013ConstructorTest1()
        {
            // Arrange
            MasterTaxPackage masterTaxPackage = new MasterTaxPackage();
            // The calculator is given a bare partner, its settings and an empty child map. The
            // test passes if the constructor returns without throwing.
            west.Partner partner = new west.Partner();
            west.support.PartnerSettings settings = new west.support.PartnerSettings(partner);
            Dictionary<west.Child, west.support.IChildSettings> childSettingsByChild
                = new Dictionary<west.Child, west.support.IChildSettings>();

            // Act
            west.tax.state.ca.y2013.TaxCalculator2013 target = new west.tax.state.ca.y2013.TaxCalculator2013(masterTaxPackage, partner, settings, childSettingsByChild);

            // Assert
            Assert.IsNotNull(target);
        }

        [Test]
        public void CaSdiSettingTest2013()
        {
            var m = new MasterTaxCalculator();

            m.SupportCase.P1Settings.FilingStatus = FilingStatus.MarriedFilingJoint;
            m.SupportCase.P2Settings.FilingStatus = FilingStatus.MarriedFilingJoint;

            m.SupportCase.PrimaryRelationship.Partner2.Wages = 4000;

            // Years holds strings, so each one is parsed before it is set as Year. An entry that
            // is not an integer would throw FormatException. Only Partner2 has wages (4000), and
            // both partners file jointly.
            foreach (string year in m.SupportCase.Years)
            {
                m.SupportCase.Year = int.Parse(year);

                // With IncludeCasdi on for the spouse, Partner2's state package must show a
                // positive SpouseCasdiOwed.
                m.SupportCase.P2Settings.IncludeCasdi = true;
                m.Calculate();

                Assert.IsTrue(((west.tax.state.StateTaxPackage)(m.TaxPackageForParter(
                    m.SupportCase.PrimaryRelationship.Partner2)).StateTaxPackage)
                    .SpouseCasdiOwed > 0, "Ca SDI should not be zero");

                // Switching the flag off and recalculating must drop the amount to zero. The next
                // pass of the loop turns it back on before calculating.
                m.SupportCase.P2Settings.IncludeCasdi = false;
                m.Calculate();

                Assert.IsTrue(((west.tax.state.StateTaxPackage)(m.TaxPackageForParter(
                    m.SupportCase.PrimaryRelationship.Partner2)).StateTaxPackage)
                    .SpouseCasdiOwed == 0, "Spouse CaSDI disable button not working for spouse");
            }
        }
    }
}
