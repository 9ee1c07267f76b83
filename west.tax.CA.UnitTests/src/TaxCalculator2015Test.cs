/*
 * Tests the California earned income credit and Schedule CA for tax years 2015 to 2018 through
 * CaseModel. The credit tests start from a taxes-only model with wages of 2000. They then add
 * short-term capital gain and self-employment income, recalculating between steps. A lambda reads
 * the figure from the latest results each time it is called. The Schedule CA tests give one
 * partner the same income and adjustment amounts and calculate once. They cast the year's federal
 * 1040, Schedule CA and Form 540 out of the packages' Forms maps, then compare Schedule CA column
 * A with the matching federal lines. The 2017 and 2018 credit tests read the federal EIC for their
 * first checks.
 */
using System;
using NUnit.Framework;
using west.tax.state.ca.y2015;
using west.support.util;
using west.tax.us;
using west.tax.us.y2015;
using west.support;
using west.tax.state;
using west.tax.state.ca;

namespace west.tax.CA.UnitTests
{
    [TestFixture]
    public class TaxCalculator2015Test
    {
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        [Test]
        public void calculateEitcTest()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            var p1 = cm.SupportCase.P1;
            var p1Settings = cm.SupportCase.P1Settings;
            // The year goes on the case before the first Calculate. Later edits through p1 and
            // p1Settings are what each following Calculate picks up.
            cm.SupportCase.Year = 2015;

            // The lambda goes through cm.Results on every call, so it returns the credit from the
            // most recent Calculate. The credit is looked up by the string key CAEITC.
            Func<decimal> CAEITC = () => cm.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.getTaxFigure("CAEITC");

            p1.Wages = 2000;
            cm.Calculate();
            var baseCase = CAEITC();

            // With 2000 of wages and no other income, the expected credit is 128.
            Assert.AreEqual(128.0M, baseCase);

            p1.ShortTermCapitalGain = 2000;
            cm.Calculate();
            Assert.AreEqual(baseCase, CAEITC()); //no change

            p1.SelfEmployedIncome = 2000;
            cm.Calculate();
            // Unlike the capital gain, 2000 of self-employment income must move the credit away
            // from the base case.
            Assert.AreNotEqual(baseCase, CAEITC());

            // A capital gain of 2000 left the credit unchanged, but 3400 must remove it. So for
            // this case the point where the credit is lost lies between those two amounts.
            p1.ShortTermCapitalGain = 3400;
            cm.Calculate();
            Assert.AreEqual(0.0M, CAEITC());

            p1.ShortTermCapitalGain = p1.ShortTermCapitalGain
            = p1.SelfEmployedIncome = 0;

            //MFS shouldn't receive credit
            p1Settings.FilingStatus = FilingStatus.MarriedFilingSeparate;
            Assert.AreEqual(0.0M, CAEITC(), "MFS should not receive credit");
        }

        [Test]
        public void ScheduleCaTest()
        {
            // The model is built directly with child and spousal support off, instead of through
            // GetTaxesOnlyModel.
            var cm = new CaseModel()
            {
                SupportCase = new SupportCase()
                {
                    Year = 2015,
                    IncludeChildSupport = false,
                    IncludeSpousalSupport = false
                }
            };

            var p1 = cm.SupportCase.P1;
            p1.Wages = 50000;
            p1.TaxableInterest = 500;
            p1.NonqualifiedDividends = 500;
            p1.TaxableRefunds = 500;
            p1.MaritalSupportOutReceived = 500;
            p1.SelfEmployedIncome = 500;
            // Chained assignment sets every listed adjustment to 500. Each federal adjustment line
            // then has a nonzero amount to carry into Schedule CA column A.
            p1.EducatorExpenses = p1.BusinessExpenses = p1.HealthSavingsAccountDeduction =
            p1.MovingExpenses = p1.SelfEmployedSep = p1.SelfEmployedHealthInsuranceDeduction =
            p1.EarlyWithdrawalPenalty = p1.MaritalSupportOutPaid = p1.IraDeduction = p1.StudentLoanInterest =
            p1.TuitionAndFees = p1.DomesticProductionDed = 500;

            // Tuition and fees ends at 499, unlike the other adjustments at 500. A comparison that
            // picked up one of those lines by mistake therefore cannot pass by coincidence.
            p1.TuitionAndFees -= 1;

            p1.CaAdjustmentToAgi = 50;

            cm.Calculate();

            var tp = cm.Results.Finances.P1Finances.TaxPackage;
            // Forms is keyed by each form's FormName. The casts to the 2015 classes expose the
            // per-line fields, and a package holding a form of another class fails here with
            // InvalidCastException.
            var calCa = (west.tax.state.ca.y2015.SchedCa540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2015.SchedCa540.FormName];
            var fed1040 = (west.tax.us.y2015.Form1040)tp.UsTaxPackage.Forms[west.tax.us.y2015.Form1040.FormName];

            var sta540 = (Form540)tp.StateTaxPackage.Forms[Form540.FormName];

            Assert.AreEqual(calCa.line7A, fed1040.line7);
            Assert.AreEqual(calCa.line8A, fed1040.line8a);
            Assert.AreEqual(calCa.line9aA, fed1040.line9a);
            Assert.AreEqual(calCa.line10A, fed1040.line10);
            Assert.AreEqual(calCa.line11A, fed1040.line11);
            Assert.AreEqual(calCa.line12A, fed1040.line12);
            Assert.AreEqual(calCa.line13A, fed1040.line13);
            Assert.AreEqual(calCa.line14A, fed1040.line14);
            Assert.AreEqual(calCa.line15bA, fed1040.line15b);
            Assert.AreEqual(calCa.line16bA, fed1040.line16b);
            Assert.AreEqual(calCa.line17A, fed1040.line17);
            Assert.AreEqual(calCa.line18A, fed1040.line18);
            Assert.AreEqual(calCa.line19A, fed1040.line19);
            Assert.AreEqual(calCa.line20bA, fed1040.line20b);
            Assert.AreEqual(calCa.line21A, fed1040.line21);
            Assert.AreEqual(calCa.line7A + calCa.line8A + calCa.line9aA + calCa.line10A + calCa.line11A + calCa.line12A +
                calCa.line13A + calCa.line14A + calCa.line15bA + calCa.line16bA + calCa.line17A + calCa.line18A + calCa.line19A +
                calCa.line20bA + calCa.line21A, calCa.line22A);
            // The whole taxable refund is subtracted for the state, so column B of line 10 must
            // equal column A.
            Assert.AreEqual(calCa.line10A, calCa.line10B);
            Assert.AreEqual(calCa.line23A, calCa.line23B);
            Assert.AreEqual(0M, calCa.line33C);
            Assert.AreEqual(calCa.line34A, calCa.line34B);

            Assert.AreEqual(calCa.line23A, fed1040.line23);
            Assert.AreEqual(calCa.line24A, fed1040.line24);
            Assert.AreEqual(calCa.line25A, fed1040.line25);
            Assert.AreEqual(calCa.line26A, fed1040.line26);
            Assert.AreEqual(calCa.line27A, fed1040.line27);
            Assert.AreEqual(calCa.line28A, fed1040.line28);
            Assert.AreEqual(calCa.line29A, fed1040.line29);
            Assert.AreEqual(calCa.line30A, fed1040.line30);
            Assert.AreEqual(calCa.line31aA, fed1040.line31a);
            Assert.AreEqual(calCa.line32A, fed1040.line32);
            Assert.AreEqual(calCa.line33A, fed1040.line33);
            Assert.AreEqual(calCa.line34A, fed1040.line34);
            Assert.AreEqual(calCa.line35A, fed1040.line35);

            //Total Payments and Withholding
            Assert.AreEqual(sta540.line16 + sta540.line14, Math.Abs(calCa.line37C) + Math.Abs(calCa.line37B));
        }

        [Test]
        public void calculateEitcTestFor2016()
        {
            // Runs the same steps as the 2015 credit test with Year set to 2016, and expects the
            // same figures, including the 128 base case.
            var cm = CaseModel.GetTaxesOnlyModel();
            var p1 = cm.SupportCase.P1;
            var p1Settings = cm.SupportCase.P1Settings;
            cm.SupportCase.Year = 2016;

            Func<decimal> CAEITC = () => cm.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.getTaxFigure("CAEITC");

            p1.Wages = 2000;
            cm.Calculate();
            var baseCase = CAEITC();

            Assert.AreEqual(128.0M, baseCase);

            p1.ShortTermCapitalGain = 2000;
            cm.Calculate();
            Assert.AreEqual(baseCase, CAEITC()); //no change

            p1.SelfEmployedIncome = 2000;
            cm.Calculate();
            Assert.AreNotEqual(baseCase, CAEITC());

            p1.ShortTermCapitalGain = 3400;
            cm.Calculate();
            Assert.AreEqual(0.0M, CAEITC());

            p1.ShortTermCapitalGain = p1.ShortTermCapitalGain
            = p1.SelfEmployedIncome = 0;

            //MFS shouldn't receive credit
            p1Settings.FilingStatus = FilingStatus.MarriedFilingSeparate;
            Assert.AreEqual(0.0M, CAEITC(), "MFS should not receive credit");
        }

        [Test]
        public void ScheduleCaTestFor2016()
        {
            // Repeats the 2015 Schedule CA checks for 2016. Only the namespaces of the form
            // classes in the casts change.
            var cm = new CaseModel()
            {
                SupportCase = new SupportCase()
                {
                    Year = 2016,
                    IncludeChildSupport = false,
                    IncludeSpousalSupport = false
                }
            };

            var p1 = cm.SupportCase.P1;
            p1.Wages = 50000;
            p1.TaxableInterest = 500;
            p1.NonqualifiedDividends = 500;
            p1.TaxableRefunds = 500;
            p1.MaritalSupportOutReceived = 500;
            p1.SelfEmployedIncome = 500;
            p1.EducatorExpenses = p1.BusinessExpenses = p1.HealthSavingsAccountDeduction =
            p1.MovingExpenses = p1.SelfEmployedSep = p1.SelfEmployedHealthInsuranceDeduction =
            p1.EarlyWithdrawalPenalty = p1.MaritalSupportOutPaid = p1.IraDeduction = p1.StudentLoanInterest =
            p1.TuitionAndFees = p1.DomesticProductionDed = 500;

            p1.TuitionAndFees -= 1;

            p1.CaAdjustmentToAgi = 50;

            cm.Calculate();

            var tp = cm.Results.Finances.P1Finances.TaxPackage;
            var calCa = (west.tax.state.ca.y2016.SchedCa540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2016.SchedCa540.FormName];
            var fed1040 = (west.tax.us.y2016.Form1040)tp.UsTaxPackage.Forms[west.tax.us.y2016.Form1040.FormName];

            var sta540 = (west.tax.state.ca.y2016.Form540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2016.Form540.FormName];

            Assert.AreEqual(calCa.line7A, fed1040.line7);
            Assert.AreEqual(calCa.line8A, fed1040.line8a);
            Assert.AreEqual(calCa.line9aA, fed1040.line9a);
            Assert.AreEqual(calCa.line10A, fed1040.line10);
            Assert.AreEqual(calCa.line11A, fed1040.line11);
            Assert.AreEqual(calCa.line12A, fed1040.line12);
            Assert.AreEqual(calCa.line13A, fed1040.line13);
            Assert.AreEqual(calCa.line14A, fed1040.line14);
            Assert.AreEqual(calCa.line15bA, fed1040.line15b);
            Assert.AreEqual(calCa.line16bA, fed1040.line16b);
            Assert.AreEqual(calCa.line17A, fed1040.line17);
            Assert.AreEqual(calCa.line18A, fed1040.line18);
            Assert.AreEqual(calCa.line19A, fed1040.line19);
            Assert.AreEqual(calCa.line20bA, fed1040.line20b);
            Assert.AreEqual(calCa.line21A, fed1040.line21);
            Assert.AreEqual(calCa.line7A + calCa.line8A + calCa.line9aA + calCa.line10A + calCa.line11A + calCa.line12A +
                calCa.line13A + calCa.line14A + calCa.line15bA + calCa.line16bA + calCa.line17A + calCa.line18A + calCa.line19A +
                calCa.line20bA + calCa.line21A, calCa.line22A);
            Assert.AreEqual(calCa.line10A, calCa.line10B);
            Assert.AreEqual(calCa.line23A, calCa.line23B);
            Assert.AreEqual(0M, calCa.line33C);
            Assert.AreEqual(calCa.line34A, calCa.line34B);

            //2016
            Assert.AreEqual(calCa.line23A, fed1040.line23);
            Assert.AreEqual(calCa.line24A, fed1040.line24);
            Assert.AreEqual(calCa.line25A, fed1040.line25);
            Assert.AreEqual(calCa.line26A, fed1040.line26);
            Assert.AreEqual(calCa.line27A, fed1040.line27);
            Assert.AreEqual(calCa.line28A, fed1040.line28);
            Assert.AreEqual(calCa.line29A, fed1040.line29);
            Assert.AreEqual(calCa.line30A, fed1040.line30);
            Assert.AreEqual(calCa.line31aA, fed1040.line31a);
            Assert.AreEqual(calCa.line32A, fed1040.line32);
            Assert.AreEqual(calCa.line33A, fed1040.line33);
            Assert.AreEqual(calCa.line34A, fed1040.line34);
            Assert.AreEqual(calCa.line35A, fed1040.line35);

            //Total Payments and Withholding
            Assert.AreEqual(sta540.line16 + sta540.line14, Math.Abs(calCa.line37C) + Math.Abs(calCa.line37B));
        }

                [Test]
        public void calculateEitcTestFor2017()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            var p1 = cm.SupportCase.P1;
            var p1Settings = cm.SupportCase.P1Settings;
            cm.SupportCase.Year = 2017;
            // The default birth date is 30 years before today; pin it so the filer is of EIC age in 2017.
            p1.DateOfBirth = new DateTime(1980, 1, 1);

            Func<decimal> CAEITC = () => cm.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.getTaxFigure("CAEITC");
            // EIC is read from UsTaxPackage. The package is first cast to TaxPackage2017, which
            // throws if the calculation produced a package of another class, and then viewed as
            // UsTaxPackage.
            Func<decimal> EIC = () => ((west.tax.us.UsTaxPackage)((west.tax.us.y2017.TaxPackage2017)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage)).EIC;

            p1.Wages = 2000;
            cm.Calculate();
            var baseCase = EIC();

            // The first three checks use the federal EIC, expected at 153 for 2000 of wages. Only
            // the zero and married-filing-separately checks read the California figure.
            Assert.AreEqual(153.0M, baseCase);

            p1.ShortTermCapitalGain = 2000;
            cm.Calculate();
            Assert.AreEqual(baseCase, EIC()); //no change

            p1.SelfEmployedIncome = 2000;
            cm.Calculate();
            Assert.AreNotEqual(baseCase, EIC());

            p1.ShortTermCapitalGain = 3400;
            cm.Calculate();
            // At 3400 of capital gain, it is the California credit that must be zero here.
            Assert.AreEqual(0.0M, CAEITC());

            p1.ShortTermCapitalGain = p1.ShortTermCapitalGain
            = p1.SelfEmployedIncome = 0;

            //MFS shouldn't receive credit
            p1Settings.FilingStatus = FilingStatus.MarriedFilingSeparate;
            Assert.AreEqual(0.0M, CAEITC(), "MFS should not receive credit");
        }

        [Test]
        public void ScheduleCaTestFor2017()
        {
            var cm = new CaseModel()
            {
                SupportCase = new SupportCase()
                {
                    Year = 2017,
                    IncludeChildSupport = false,
                    IncludeSpousalSupport = false
                }
            };

            var p1 = cm.SupportCase.P1;
            p1.Wages = 50000;
            p1.TaxableInterest = 500;
            p1.NonqualifiedDividends = 500;
            p1.TaxableRefunds = 500;
            p1.MaritalSupportOutReceived = 500;
            p1.SelfEmployedIncome = 500;
            p1.EducatorExpenses = p1.BusinessExpenses = p1.HealthSavingsAccountDeduction =
            p1.MovingExpenses = p1.SelfEmployedSep = p1.SelfEmployedHealthInsuranceDeduction =
            p1.EarlyWithdrawalPenalty = p1.MaritalSupportOutPaid = p1.IraDeduction = p1.StudentLoanInterest =
            p1.TuitionAndFees = p1.DomesticProductionDed = 500;

            p1.TuitionAndFees -= 1;

            p1.CaAdjustmentToAgi = 50;

            cm.Calculate();

            var tp = cm.Results.Finances.P1Finances.TaxPackage;
            var calCa = (west.tax.state.ca.y2017.SchedCa540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2017.SchedCa540.FormName];
            var fed1040 = (west.tax.us.y2017.Form1040)tp.UsTaxPackage.Forms[west.tax.us.y2017.Form1040.FormName];

            var sta540 = (west.tax.state.ca.y2017.Form540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2017.Form540.FormName];

            Assert.AreEqual(calCa.line7A, fed1040.line1);
            Assert.AreEqual(calCa.line8A, fed1040.line2b);
        }

        
                [Test]
        public void calculateEitcTestFor2018()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            var p1 = cm.SupportCase.P1;
            var p1Settings = cm.SupportCase.P1Settings;
            cm.SupportCase.Year = 2018;
            // The default birth date is 30 years before today; pin it so the filer is of EIC age in 2018.
            p1.DateOfBirth = new DateTime(1980, 1, 1);

            Func<decimal> CAEITC = () => cm.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.getTaxFigure("CAEITC");
            // Same cast chain as the 2017 test, with TaxPackage2018 as the year-specific class.
            Func<decimal> EIC = () => ((west.tax.us.UsTaxPackage)((west.tax.us.y2018.TaxPackage2018)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage)).EIC;

            p1.Wages = 2000;
            cm.Calculate();
            var baseCase = EIC();

            // The 2018 federal base case is expected to match the 2017 figure of 153 for 2000 of
            // wages.
            Assert.AreEqual(153.0M, baseCase);

            p1.ShortTermCapitalGain = 2000;
            cm.Calculate();
            Assert.AreEqual(baseCase, EIC()); //no change

            p1.SelfEmployedIncome = 2000;
            cm.Calculate();
            Assert.AreNotEqual(baseCase, EIC());

            p1.ShortTermCapitalGain = 3400;
            cm.Calculate();
            // As in 2017, the zero check after raising the capital gain to 3400 reads the
            // California credit.
            Assert.AreEqual(0.0M, CAEITC());

            p1.ShortTermCapitalGain = p1.ShortTermCapitalGain
            = p1.SelfEmployedIncome = 0;

            //MFS shouldn't receive credit
            p1Settings.FilingStatus = FilingStatus.MarriedFilingSeparate;
            Assert.AreEqual(0.0M, CAEITC(), "MFS should not receive credit");
        }
        [Test]
        public void ScheduleCaTestFor2018()
        {
            var cm = new CaseModel()
            {
                SupportCase = new SupportCase()
                {
                    Year = 2018,
                    IncludeChildSupport = false,
                    IncludeSpousalSupport = false
                }
            };

            var p1 = cm.SupportCase.P1;
            p1.Wages = 50000;
            p1.TaxableInterest = 500;
            p1.NonqualifiedDividends = 500;
            p1.TaxableRefunds = 500;
            p1.MaritalSupportOutReceived = 500;
            p1.SelfEmployedIncome = 500;
            p1.EducatorExpenses = p1.BusinessExpenses = p1.HealthSavingsAccountDeduction =
            p1.MovingExpenses = p1.SelfEmployedSep = p1.SelfEmployedHealthInsuranceDeduction =
            p1.EarlyWithdrawalPenalty = p1.MaritalSupportOutPaid = p1.IraDeduction = p1.StudentLoanInterest =
            p1.TuitionAndFees = p1.DomesticProductionDed = 500;

            p1.TuitionAndFees -= 1;

            p1.CaAdjustmentToAgi = 50;

            cm.Calculate();

            var tp = cm.Results.Finances.P1Finances.TaxPackage;
            var calCa = (west.tax.state.ca.y2018.SchedCa540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2018.SchedCa540.FormName];
            var fed1040 = (west.tax.us.y2018.Form1040)tp.UsTaxPackage.Forms[west.tax.us.y2018.Form1040.FormName];

            var sta540 = (west.tax.state.ca.y2018.Form540)tp.StateTaxPackage.Forms[west.tax.state.ca.y2018.Form540.FormName];

            Assert.AreEqual(calCa.line7A, fed1040.line1);
            Assert.AreEqual(calCa.line8A, fed1040.line2b);
        }


    }
}
