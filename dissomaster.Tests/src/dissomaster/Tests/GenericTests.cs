using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
namespace dissomaster.Tests
{
    using west.familysupport;
    using System.Windows.Forms;
    using west;
    using west.forms;
    using west.support;
    using west.support.util;
    using west.tax;
    using west.tax.us;
    using west.util;
    using Math = System.Math;
    using System.Reflection;
    using System.Collections.Generic;
    using Xceed.Grid.Collections;
    using west.tax.state.ca.y2019;
    using west.tax.us.y2019;

    [TestFixture]
    public  class GenericTests
    {
        private SupportCase supportCase;
        private CaseModel caseModel;
        private MasterTaxCalculator taxCalculator;
        private CaTaxPackage2019 taxPackage;
        TaxPackage2019 ustp;
        [SetUp]
        public void CreateDependents()
        {
            supportCase = new SupportCase(2019);
            // The taxes-only model is tied to the 2019 case, so all results below use 2019 tables.
            caseModel = CaseModel.GetTaxesOnlyModel();
            caseModel.SupportCase = supportCase;
            taxCalculator = new MasterTaxCalculator(supportCase);
            taxPackage = new CaTaxPackage2019(2019);
        }

        [Test]
        public void PayerAgeGreaterThan65AsOFLastDayOfYear()
        {
            caseModel.SupportCase.P1.DateOfBirth = new DateTime(1945, 1, 1);
            // Age is taken as of 1 January of the following year, so someone born 1 January 1945
            // counts as at least 65 for the 2019 tax year.
            Assert.IsTrue(caseModel.SupportCase.P1.GetAgeAsOf(new DateTime(taxPackage.Year + 1, 1, 1)) >= 65);
        }

        [Test]
        public void AgeCountsBirthdayByMonthAndDay()
        {
            // Born 31 December of a leap year (day 366): 65 on 31 December 2021 (day 365).
            caseModel.SupportCase.P1.DateOfBirth = new DateTime(1956, 12, 31);
            Assert.AreEqual(65, caseModel.SupportCase.P1.GetAgeAsOf(new DateTime(2021, 12, 31)));
            // Born earlier in the same year: 0, not -1.
            caseModel.SupportCase.P1.DateOfBirth = new DateTime(2021, 3, 1);
            Assert.AreEqual(0, caseModel.SupportCase.P1.GetAgeAsOf(new DateTime(2021, 12, 31)));
            // A child born 31 December 2008 is 17 on 31 December 2025.
            Child kid = new Child { DateOfBirth = new DateTime(2008, 12, 31) };
            Assert.AreEqual(17, kid.GetAgeAsOf(new DateTime(2025, 12, 31)));
        }

        [Test]
        public void CheckAgeAndNotBlindImpactsItemizedDeductionAmountPositiveScenario()
        {
            caseModel.SupportCase.P1.DateOfBirth = new DateTime(1945, 1, 1);
            // This return value is not used; only the birth date set above affects the
            // calculation.
            caseModel.SupportCase.P1.GetAgeAsOf(new DateTime(taxPackage.Year + 1, 1, 1));
            caseModel.SupportCase.P1.Blind = true;
            taxCalculator.SupportCase = caseModel.SupportCase;
            Dictionary<Partner, MasterTaxPackage> taxPackageOUTPUT = taxCalculator.Calculate();
            ustp = (TaxPackage2019)taxPackageOUTPUT[caseModel.SupportCase.P1].UsTaxPackage;
            // 2019 single standard deduction 12,200 plus two additional amounts of 1,650 (over 65
            // and blind) = 15,500.
            Assert.IsTrue(ustp.StandardDeduction == 15500);
        }
        [Test]
        public void CheckAgeAndBlindImpactsItemizedDeductionAmountNegetiveScenario()
        {
            caseModel.SupportCase.P1.DateOfBirth = new DateTime(1990, 1, 1);
            caseModel.SupportCase.P1.GetAgeAsOf(new DateTime(taxPackage.Year + 1, 1, 1));
            caseModel.SupportCase.P1.Blind = false;
            taxCalculator.SupportCase = caseModel.SupportCase;
            Dictionary<Partner, MasterTaxPackage> taxPackageOUTPUT = taxCalculator.Calculate();
            ustp = (TaxPackage2019)taxPackageOUTPUT[caseModel.SupportCase.P1].UsTaxPackage;
            // A payer under 65 who is not blind gets only the 2019 single base amount of 12,200.
            Assert.IsTrue(ustp.StandardDeduction == 12200);

        }



        [Test]
        public void TestGdlPartnerReportComposite()
        {
            caseModel.SupportCase.P1.Wages = 10000;
            var child = supportCase.PrimaryRelationship.AddChild();
            caseModel.SupportCase.P1.AddNewRelationship(new PersonalRelationship(caseModel.SupportCase.P1, caseModel.SupportCase.P2));
            // The child lives with Partner2, which leaves P1 as the non-custodial payer.
            supportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.P1Settings.FilingStatus = FilingStatus.HeadOfHousehold;
            GdlPartnerReportComposite gdlReportComposite = new GdlPartnerReportComposite(caseModel.SupportCase.P1.NewRelationship.GetMyPartner(caseModel.SupportCase.P1), new CaseReportComposite(caseModel));
            FsPartnerReportComposite fsReportComposite = new FsPartnerReportComposite(caseModel.SupportCase.P1, new CaseReportComposite(caseModel));
            taxCalculator.SupportCase = caseModel.SupportCase;
            // These settings are set before Calculate so the itemized path with sales-tax
            // deduction is used.
            caseModel.SupportCase.P1Settings.StateSalesTaxDeductionOption = StateSalesTaxDeductionOption.Automatic;
            caseModel.SupportCase.P1Settings.DeductionMethod = DeductionMethod.Itemized;
            caseModel.Calculate();
            IGdlSupportResults gdlSupportResults = caseModel.Results;
            foreach (PropertyInfo prop in gdlSupportResults.GetType().GetProperties())
            {
                // AddonPayee is left out of the dump, so its getter is never called.
                if (prop.Name != "AddonPayee")
                {
                    Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(gdlSupportResults, null));
                }
            }

            foreach (PropertyInfo prop in gdlReportComposite.GetType().GetProperties())
            {
                Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(gdlReportComposite, null));
            }
            Assert.IsTrue(gdlReportComposite != null);
            Assert.IsTrue(fsReportComposite != null);
        }

        #region TaxPackage Fields

        [Test]
        public void TestTaxPackagesForPartner1()
        {
            caseModel.SupportCase.P1.Wages = 10000;
            var child = supportCase.PrimaryRelationship.AddChild();
            caseModel.SupportCase.P1.AddNewRelationship(new PersonalRelationship(caseModel.SupportCase.P1, caseModel.SupportCase.P2));
            
            supportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.P1Settings.FilingStatus = FilingStatus.HeadOfHousehold;

            taxCalculator.SupportCase = caseModel.SupportCase;
            // ElementAt(0) relies on the dictionary returning P1 before P2; this holds only if
            // insertion order is kept.
            var tp = taxCalculator.Calculate().Values.ElementAt(0);
            TaxPackage stateTaxpackage = tp.StateTaxPackage;
            TaxPackage federalTaxpackage =  tp.UsTaxPackage;
            int count = 0;
            foreach (PropertyInfo prop in stateTaxpackage.GetType().GetProperties())
            {
                // Only the first 35 state properties (indexes 0 to 34) are printed, and for
                // federal below, the first 94.
                if (count <= 34)
                {
                    Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(stateTaxpackage, null));
                }
                count = count + 1;
            }
            count = 0;
            foreach (PropertyInfo prop in federalTaxpackage.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                if (count <= 93)
                {
                    Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(federalTaxpackage, null));
                }
                count = count + 1;
            }
            Assert.IsTrue(stateTaxpackage != null);
            Assert.IsTrue(federalTaxpackage != null);
        }

        [Test]
        public void TestTaxPackagesForPartner2()
        {
            caseModel.SupportCase.P1.Wages = 10000;
            var child = supportCase.PrimaryRelationship.AddChild();
            caseModel.SupportCase.P1.AddNewRelationship(new PersonalRelationship(caseModel.SupportCase.P1, caseModel.SupportCase.P2));

            supportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.P1Settings.FilingStatus = FilingStatus.HeadOfHousehold;

            taxCalculator.SupportCase = caseModel.SupportCase;
            // ElementAt(1) takes the second partner's package, which is assumed to be P2.
            var tp = taxCalculator.Calculate().Values.ElementAt(1);
            TaxPackage stateTaxpackage = tp.StateTaxPackage;
            TaxPackage federalTaxpackage = tp.UsTaxPackage;
            int count = 0;
            foreach (PropertyInfo prop in stateTaxpackage.GetType().GetProperties())
            {
                if(count <= 34)
                {
                    Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(stateTaxpackage, null));
                }
                count = count + 1;
            }
            count = 0;
            foreach (PropertyInfo prop in federalTaxpackage.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                if (count <= 93)
                {
                    Console.WriteLine("{0}={1}", prop.Name, prop.GetValue(federalTaxpackage, null));
                }
                count = count + 1;
            }
            Assert.IsTrue(stateTaxpackage != null);
            Assert.IsTrue(federalTaxpackage != null);
        }
        #endregion

        [Test]
        public void FamilySupportCalculationsTest()
        {

            //arrange
            caseModel.SupportCase.P1.AddNewRelationship(new PersonalRelationship(caseModel.SupportCase.P1, caseModel.SupportCase.P2));
            caseModel.SupportCase.P1.Wages = 750000;
            caseModel.SupportCase.P2.Wages = 950000;
            
            //act
            caseModel.Calculate();
            IGdlSupportResults results = caseModel.Results;
            
            foreach (Partner partner in supportCase.PrimaryRelationship.Partners)
                supportCase.PartnerSettings[partner].IncludeFederalTaxes = false;

            var fS = new FamilySupportCalculator(supportCase, results);
            FamilySupportResults fsResults = fS.Calculate(supportCase, results);
            Dictionary<Partner, decimal> partnersWithNetAmount = new Dictionary<Partner, decimal>();


            foreach (Partner partner in supportCase.PrimaryRelationship.Partners)
            {
                FsPartnerFinances partnerSupporfFinance = fsResults.Finances.PartnerFinances[partner.Id];
                Paycheck partnerPaycheck = new MasterTaxCalculator(supportCase).ComputePaycheck(partner, partnerSupporfFinance.TaxLiability.ProratedFedIncomeTax,
                    partnerSupporfFinance.TaxLiability.ProratedStateIncomeTax, partnerSupporfFinance.TaxPackage);

                partnersWithNetAmount.Add(partner, partnerPaycheck.NetPay);
            }

            // Expected net pay is monthly: 750,000 / 12 = 62,500 and 950,000 / 12 = 79,166.67,
            // rounded to 79,167, with no deductions under these settings.
            Assert.AreEqual(62500, Math.Round(partnersWithNetAmount[caseModel.SupportCase.P1]));
            Assert.AreEqual(79167, Math.Round(partnersWithNetAmount[caseModel.SupportCase.P2]));
        }

        [Test]
        public void FamilySupportFromTheCaseAloneWorksOutTheGuideline()
        {
            Child kid = supportCase.PrimaryRelationship.AddChild();
            supportCase.ChildSettings[kid].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.FamilySupportSettings.Tactic = FamilySupportCalculator.Tactic.T2;
            supportCase.P1.Wages = 120000;
            supportCase.P2.Wages = 30000;
            caseModel.Calculate();
            FamilySupportResults expected = new FamilySupportCalculator(supportCase, caseModel.Results).Calculate();

            FamilySupportResults actual = new FamilySupportCalculator(supportCase).Calculate();

            Assert.AreEqual(expected.CombinedNsiSavings, actual.CombinedNsiSavings);
        }

        [Test]
        public void FamilySupportWithholdingUsesTaxOfChosenRun()
        {
            // The optimal withholding and the paycheck are both worked out from the federal tax
            // of the chosen run, so the two agree.
            Child kid = supportCase.PrimaryRelationship.AddChild();
            supportCase.ChildSettings[kid].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.P1.Wages = 120000;
            supportCase.P2.Wages = 30000;
            supportCase.FamilySupportSettings.Tactic = FamilySupportCalculator.Tactic.T2;
            caseModel.Calculate();
            FamilySupportResults fsResults = new FamilySupportCalculator(supportCase, caseModel.Results).Calculate();

            foreach (Partner partner in supportCase.PrimaryRelationship.Partners)
            {
                FsPartnerFinances pf = fsResults.Finances.PartnerFinances[partner.Id];
                Assert.AreEqual(pf.Paycheck.FedWhDetails.Withholding, pf.WithholdingDetails.Withholding);
                Assert.AreEqual(pf.Paycheck.FedWhDetails.EstimatedTaxes, pf.WithholdingDetails.EstimatedTaxes);
            }
        }

        [Test, Timeout(60000)]
        public void FamilySupportSearchEndsWhenNondeductibleSupportJumpsOverTarget()
        {
            // Party 2's business loss gives a negative guideline NSI, so under tactic 8 the
            // nondeductible support jumps over zero as the tax rounds and the search cannot meet it.
            Child kid = supportCase.PrimaryRelationship.AddChild();
            supportCase.ChildSettings[kid].Custodian = supportCase.PrimaryRelationship.Partner2;
            supportCase.P1.Wages = 90000;
            supportCase.P2.Wages = 10000;
            supportCase.P2.SelfEmployedIncome = -90000;
            supportCase.FamilySupportSettings.Tactic = FamilySupportCalculator.Tactic.T8;
            supportCase.FamilySupportSettings.Subtactic = FamilySupportCalculator.Subtactic.f;
            caseModel.Calculate();

            FamilySupportResults fsResults = new FamilySupportCalculator(supportCase, caseModel.Results).Calculate();

            Assert.Less(Math.Abs(fsResults.RelativeNetNondeductibleSupport), 200);
        }
    }
}
