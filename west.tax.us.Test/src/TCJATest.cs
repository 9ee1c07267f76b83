/*
 * Exercises the post-2017 federal rules through the 2020 and 2021 calculators: tax on wages,
 * limits on itemized deductions, AMT, the child tax credit with its phase-out and refundable part,
 * the qualified business income deduction, qualified dividends and the 2021 rescue plan credit.
 * Most tests build a USTaxCalculator2021 directly from a support case, an empty master package, a
 * new payer and partner settings. They then set payer amounts and read the result through the
 * calculate helper, which runs the calculation and casts the federal package to TaxPackage2021.
 * The rest go through CaseModel or MasterTaxCalculator and read the first partner's package.
 */
using System.Linq;
using west.support;
using west.support.util;
using west.tax;
using west.tax.state.ca.y2020;
using west.tax.us.y2020;
using west.tax.us.y2021;
using Assert = NUnit.Framework.Assert;
using TestContext = NUnit.Framework.TestContext;

#pragma warning disable IDE0057 // Use range operator

namespace west.tax.us.Test
{
    [NUnit.Framework.TestFixture]
    public class TCJATest
    {
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        [NUnit.Framework.Test]
        public void NonZeroTaxes()
        {
            SupportCase Case = new SupportCase(2020);
            MasterTaxCalculator calc = new MasterTaxCalculator(Case);
            CaseModel CaseModel = (CaseModel.GetTaxesOnlyModel());
            // The calculator is built for a separate case and then pointed at the model's support
            // case, so the year and wages set afterward on the model feed its calculation.
            calc.SupportCase = CaseModel.SupportCase;
            CaseModel.SupportCase.Year = 2020;
            CaseModel.SupportCase.P1.Wages = 10000;
            // Calculate returns one package per partner, and ElementAt(0) takes the federal
            // package of the first entry.
            Assert.IsTrue(calc.Calculate().Values.ElementAt(0).UsTaxPackage.TaxLiability > 0m);

        }

        [NUnit.Framework.Test]
        public void SALTTest()
        {

            SupportCase Case = new SupportCase(2020);
            MasterTaxCalculator calc = new MasterTaxCalculator(Case);
            CaseModel CaseModel = (CaseModel.GetTaxesOnlyModel());
            CaseModel.SupportCase.P1.Wages = 10000;
            CaseModel.SupportCase.P1.PropertyTax = 10000;

            // Itemizing lets the 10,000 of property tax count. The cast to TaxPackage2020 exposes
            // DeductionsTotal, and the assertion requires it to exceed 10,000.
            CaseModel.SupportCase.P1.Settings.DeductionMethod = DeductionMethod.Itemized;
            Assert.IsFalse(((TaxPackage2020)calc.Calculate().Values.ElementAt(0).UsTaxPackage).DeductionsTotal <= 10000);
        }

        [NUnit.Framework.Test]
        public void TcjaAmtTest()
        {
            SupportCase Case = new SupportCase(2019);
            MasterTaxPackage CTP = new MasterTaxPackage();
            TaxPayerBase p1 = new TaxPayerBase();
            PartnerSettings settings = new PartnerSettings
            {
                SupportCase = Case
            };
            USTaxCalculator2021 calc = new USTaxCalculator2021(CTP, p1, settings, null, null);
            calc.payer.Wages = 100000;
            TaxPackage2021 p = calculate(calc);
            Assert.IsTrue(p.Amt == 0, "AMT should be zero");
            calc.payer.UserQualifiedBusinessIncomeDeduction = calc.payer.Wages;
            Assert.AreEqual(0, p.Amt, "AMTI should be offset by QBID");
        }

        /// <summary>
        /// Each call runs the calculator again and casts its federal package to TaxPackage2021. A
        /// calculator that yields another package type makes the cast throw InvalidCastException.
        /// </summary>
        private TaxPackage2021 calculate(TaxCalculator calc)
        { return (TaxPackage2021)calc.Calculate().UsTaxPackage; }


        [NUnit.Framework.Test]
        public void TcjaCharitableTest()
        {
            SupportCase Case = new SupportCase(2020);
            MasterTaxPackage CTP = new MasterTaxPackage();
            TaxPayerBase p1 = new TaxPayerBase();
            PartnerSettings settings = new PartnerSettings
            {
                SupportCase = Case
            };
            USTaxCalculator2021 calc = new USTaxCalculator2021(CTP, p1, settings, null, null);
            TaxPackage2021 tp;

            // The chained assignment sets both wages and gifts to 100,000. The expected deduction
            // total is 60% of AGI, e.g. 60,000 if AGI equals the wages.
            calc.payer.Wages = calc.payer.CharitableContributions = 100000;
            tp = calculate(calc);
            Assert.IsTrue(tp.DeductionsTotal == 0.6m * tp.Agi);
        }

        [NUnit.Framework.Test]
        public void TcjaCtcTest()
        {
            USTaxCalculator2021 calc = CaseWithChild();
            // At 200,000 of wages the test expects no credit at all. After the wages are doubled
            // to 400,000 it only requires the credit to stay below 2,000.
            calc.payer.Wages = 200000;
            TaxPackage2021 tp = calculate(calc);

            Assert.AreEqual(0, tp.CTC, "CTC phaseout extended in TCJA");
            calc.payer.Wages = calc.payer.Wages * 2.0m;
            tp = calculate(calc);
            Assert.IsTrue(tp.CTC < 2000, "CTC needs to phase out");
        }

        /// <summary>
        /// The credit tests share this setup: a 2020 case with one child added to the primary
        /// relationship, whose child settings are passed to the calculator. IncludeCtc is turned on
        /// both in the partner settings and, through a nested object initializer, on the
        /// calculator's own UsTaxSettings object.
        /// </summary>
        private static USTaxCalculator2021 CaseWithChild()
        {
            SupportCase Case = new SupportCase(2020);
            MasterTaxPackage CTP = new MasterTaxPackage();
            TaxPayerBase p1 = new TaxPayerBase();
            PartnerSettings settings = new PartnerSettings
            {
                SupportCase = Case
            };
            Case.PrimaryRelationship.AddChild();
            var defs = Case.ChildSettings;
            settings.IncludeCtc = true;
            USTaxCalculator2021 calc = new USTaxCalculator2021(CTP, p1, settings, defs, null) { UsTaxSettings = { IncludeCtc = true } };
            return calc;
        }

        [NUnit.Framework.Test]
        public void TcjaDependentCreditTest()
        {
            USTaxCalculator2021 calc = CaseWithChild();
            calc.payer.Wages = 100000;
            TaxPackage2021 tp;
            // Backdating every child's birth to 1982 makes each one an adult, so the child credit
            // is expected to be zero.
            foreach (var kid in calc.payer.Children.Values)
            {
                kid.DateOfBirth = new System.DateTime(1982, 01, 01);
            }
            tp = calculate(calc);
            Assert.AreEqual(0, tp.CTC, "TCJA partial CTC");

            calc.AddChild();
            Assert.AreEqual(0, tp.CTC, "TCJA dependent and kid");
        }

        [NUnit.Framework.Test]
        public void TcjaQbidTest()
        {
            SupportCase Case = new SupportCase(2020);
            MasterTaxPackage CTP = new MasterTaxPackage();
            TaxPayerBase p1 = new TaxPayerBase();
            PartnerSettings settings = new PartnerSettings
            {
                SupportCase = Case
            };
            Case.PrimaryRelationship.AddChild();
            var defs = Case.ChildSettings;
            USTaxCalculator2021 calc = new USTaxCalculator2021(CTP, p1, settings, defs, null);

            calc.payer.Wages = 100000;
            // A deduction of 10% is 10,000. The expected 77,450 is 100,000 less that 10,000 and a
            // further 12,550.
            calc.payer.UserQualifiedBusinessIncomeDeduction = 0.1m * calc.payer.Wages;

            Assert.AreEqual(calculate(calc).TaxableIncome, 77450m);
        }

        [NUnit.Framework.Test]
        public void TcjaQDTest()
        {
            SupportCase Case = new SupportCase(2020);
            MasterTaxPackage CTP = new MasterTaxPackage();
            TaxPayerBase p1 = new TaxPayerBase();
            PartnerSettings settings = new PartnerSettings
            {
                IncludeStateTaxes = false,
                SupportCase = Case
            };
            Case.PrimaryRelationship.AddChild();
            var defs = Case.ChildSettings;
            // A California 2020 package is attached while IncludeStateTaxes is off. The federal
            // result on 100,000 of qualified dividends, with no wages, must still show tax.
            CTP.StateTaxPackage = new CaTaxPackage2020(2020);
            USTaxCalculator2021 calc = new USTaxCalculator2021(CTP, p1, settings, defs, null);

            calc.payer.QualifiedDividends = 100000;
            Assert.IsTrue(calculate(calc).TaxLiability > 0);
        }

        [NUnit.Framework.Test]
        public void TcjaRefundable()
        {
            USTaxCalculator2021 calc = CaseWithChild();
            // The test expects no additional child tax credit at 2,500 of wages.
            calc.payer.Wages = 2500;
            TaxPackage2021 tp = calculate(calc);
            Assert.AreEqual(0, tp.AdditionalChildTaxCredit, "Should not qualify for ACTC");
            calc.payer.Wages = 3000;
            Assert.IsFalse(tp.AdditionalChildTaxCredit > 0, "Shou get some ACTC");
        }

        [NUnit.Framework.Test]
        public void RescuePlanCtcAtSeventeenTest()
        {
            CaseModel cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = 2021;
            cm.SupportCase.P1.Wages = 60000;
            Child kid = cm.SupportCase.PrimaryRelationship.AddChild();
            // 17 on the last day of 2021, within the rescue plan's age limit.
            kid.DateOfBirth = new System.DateTime(2004, 6, 1);
            // AddChild returns the new child, so its birth date and custodian can be set. Making
            // Partner1 the custodian ties the child to the partner whose package is read below.
            cm.SupportCase.ChildSettings[kid].Custodian = cm.SupportCase.PrimaryRelationship.Partner1;
            cm.Calculate();
            TaxPackage2021 tp = (TaxPackage2021)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage;
            // 2,000 plus the rescue plan's 1,000 for a child aged 6 to 17, however it splits
            // between the refundable and non-refundable parts.
            Assert.AreEqual(3000m, tp.CTC + tp.AdditionalChildTaxCredit);
        }

        [NUnit.Framework.Test]
        public void GetAvailableChildCareCreditTest()
        {
            var calc = CaseWithChild();
            // This is a new Child that was never added to the case, and the test expects no child
            // care credit for it.
            decimal result = calc.payer.GetAvailableChildCareCredit(new Child());
            Assert.AreEqual(0m, result);
        }
    }
}
