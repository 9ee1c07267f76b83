using System;
using NUnit.Framework;
using west.support;

namespace west.tax.us.Test
{
    /// <summary>
    /// Federal income tax for 2007 to 2016 against the year's rate schedules: a single filer with
    /// 50,000 of wages, and a married couple filing jointly with 60,000 and 20,000 of wages and two
    /// children aged 8 (standard deduction, exemptions, child tax credit, and in 2009-2010 the
    /// making work pay credit).
    /// </summary>
    [TestFixture]
    public class UsTaxCalculator2007To2016Test
    {
        [TestCase(2007, 6736.25, 5572.50)]
        [TestCase(2008, 6606.25, 5462.50)]
        [TestCase(2009, 5950.00, 4465.00)]
        [TestCase(2010, 5943.75, 4462.50)]
        [TestCase(2011, 6250.00, 5190.00)]
        [TestCase(2012, 6092.50, 5065.00)]
        [TestCase(2013, 5928.75, 4937.50)]
        [TestCase(2014, 5818.75, 4862.50)]
        [TestCase(2015, 5718.75, 4787.50)]
        [TestCase(2016, 5683.75, 4752.50)]
        public void IncomeTaxDue(int year, decimal single, decimal joint)
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = year;
            cm.SupportCase.P1.Wages = 50000m;
            cm.Calculate();
            Assert.AreEqual(single, cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue, "single");

            cm = CaseModel.GetTaxesOnlyModel();
            SupportCase sc = cm.SupportCase;
            sc.Year = year;
            sc.P1.Wages = 60000m;
            sc.P2.Wages = 20000m;
            ((IUsTaxSettings)sc.P1Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            ((IUsTaxSettings)sc.P2Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            sc.PrimaryRelationship.AddChild();
            sc.PrimaryRelationship.AddChild();
            foreach (Child k in sc.PrimaryRelationship.ChildArray)
            {
                k.DateOfBirth = new DateTime(year - 8, 3, 1);
                sc.ChildSettings[k].Custodian = sc.PrimaryRelationship.Partner1;
            }
            cm.Calculate();
            Assert.AreEqual(joint, cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue, "married filing jointly");
        }

        /// <summary>
        /// Capital gain distributions are long-term gains, so they are taxed like the same amount
        /// of other long-term gain.
        /// </summary>
        [TestCase(2007)]
        [TestCase(2008)]
        [TestCase(2009)]
        [TestCase(2010)]
        [TestCase(2011)]
        [TestCase(2012)]
        public void CapitalGainDistributionsAreTaxed(int year)
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = year;
            cm.SupportCase.P1.Wages = 50000m;
            cm.SupportCase.P1.LongTermCapitalGain = 3000m;
            cm.Calculate();
            decimal expected = cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue;

            cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = year;
            cm.SupportCase.P1.Wages = 50000m;
            cm.SupportCase.P1.LongTermCapitalGain = 1000m;
            cm.SupportCase.P1.LongTermCapitalDistributions = 2000m;
            cm.Calculate();
            Assert.AreEqual(expected, cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue);
        }

        /// <summary>
        /// 2007 medical expenses count only above 7.5% of AGI: 10,000 - 3,750 = 6,250.
        /// </summary>
        [Test]
        public void MedicalFloor2007()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = 2007;
            cm.SupportCase.P1.Wages = 50000m;
            cm.SupportCase.P1.MedicalExpenses = 10000m;
            cm.Calculate();
            Assert.AreEqual(6250m, ((y2007.TaxPackage)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).S1040A.line4);
        }

        /// <summary>
        /// A filer born on 1 January 1943 is 65 for 2007, so the standard deduction grows by 1,300
        /// and the tax falls by 1,300 x 25% from the 6,736.25 above.
        /// </summary>
        [Test]
        public void AgeSixtyFive2007()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = 2007;
            cm.SupportCase.P1.Wages = 50000m;
            cm.SupportCase.P1.DateOfBirth = new DateTime(1943, 1, 1);
            cm.Calculate();
            Assert.AreEqual(6411.25m, cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue);
        }

        [Test]
        public void EstimateFor2014FromTwoYearsBackKeepsEachFilingStatusFigures()
        {
            // The 2014 standard deduction estimated from 2012 stands near the one estimated from
            // 2013, for each filing status.
            foreach (FilingStatus status in new[] { FilingStatus.HeadOfHousehold, FilingStatus.MarriedFilingSeparate })
            {
                decimal fromTwelve = y2012.TaxData2014e.GetInstance().FilingStatusData[status].StandardDeduction;
                decimal fromThirteen = y2013.TaxData2014e.GetInstance().FilingStatusData[status].StandardDeduction;
                Assert.AreEqual((double)fromThirteen, (double)fromTwelve, 100, status.ToString());
            }
        }

        [Test]
        public void EstimateFor2013FromTwoYearsBackKeepsEachWithholdingTable()
        {
            // Monthly withholding on 1,000 of wages from the 2013 tables estimated from 2011
            // stands near the one estimated from 2012 (single 85.35, married 30.80).
            foreach (MaritalStatus status in new[] { MaritalStatus.Unmarried, MaritalStatus.Married })
            {
                decimal fromEleven = y2011.TaxData2013e.GetInstance().WithholdingTables[status].getTax(1000m, out Bracket bracket);
                decimal fromTwelve = y2012.TaxData2013e.GetInstance().WithholdingTables[status].getTax(1000m, out bracket);
                Assert.AreEqual((double)fromTwelve, (double)fromEleven, 1, status.ToString());
            }
        }
    }
}
