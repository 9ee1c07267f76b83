/*
 * NUnit tests for the 2017 federal tax calculator, built in two ways. Some tests build
 * USTaxCalculator2017 by hand from a MasterTaxPackage, a TaxPayerBase, PartnerSettings wrapping a
 * SupportCase, an empty child-settings dictionary and a TaxCalculator2017 (or null). They then add
 * a child, set the payer's income and call Calculate. Others let MasterTaxCalculator build the
 * case, set the year to 2017 and read each partner's UsTaxPackage from the result of Calculate.
 * Each check reads figures, annotations or named lines from that package after Calculate has run.
 */
using NUnit.Framework;
using System;
using west.support;
using west.tax;
using west.tax.state.ca.y2017;
using west.tax.us.y2017;
using System.Linq;

namespace west.tax.us.Test {
  [TestFixture]
  public class UsTaxCalculator2017Test {
    [Test]
    public void Instantiation2017Test() {
      USTaxCalculator2017 usTaxCalculator2017 = new USTaxCalculator2017();
      // Only checks that the parameterless constructor returns an object; no calculation runs.
      Assert.NotNull(usTaxCalculator2017);
    }
    [Test]
    public void Calculate2017Test() {
      SupportCase supportCase = new SupportCase(2017);
      MasterTaxPackage taxPackage = new MasterTaxPackage() { StateTaxPackage = new CaTaxPackage2017(2017) };
      TaxPayerBase payer = new TaxPayerBase() { };
      PartnerSettings partnerSettings = new PartnerSettings { SupportCase = supportCase };
      var cs = new System.Collections.Generic.Dictionary<Child, IChildSettings>();
      // The same package, payer, settings and dictionary are shared with the federal calculator,
      // which receives this calculator as its last argument.
      TaxCalculator2017 stc = new TaxCalculator2017(taxPackage, payer, partnerSettings, cs);
      var usaTaxCalculator = new USTaxCalculator2017(taxPackage, payer, partnerSettings, cs, stc);
      //discover that the SupportCase defaults to no children.
      var child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
      // Indexing ChildSettings right after AddChild relies on AddChild having registered settings
      // for the new child; custody goes to Partner1 before Calculate runs.
      partnerSettings.SupportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner1;
      usaTaxCalculator.payer.Wages = 50000m;
      usaTaxCalculator.Calculate();
      // With 50,000 of wages and one child, the only check is that some federal tax is owed.
      Assert.True(usaTaxCalculator.UsTaxPackage.FederalTaxOwed > 0);
    }

    [Test]
    public void NiiSaltLimitation2017Test() {
      SupportCase supportCase = new SupportCase(2017);
      MasterTaxPackage taxPackage = new MasterTaxPackage() { StateTaxPackage = new CaTaxPackage2017(2017) };
      TaxPayerBase payer = new TaxPayerBase() { };
      PartnerSettings partnerSettings = new PartnerSettings { SupportCase = supportCase };
      var cs = new System.Collections.Generic.Dictionary<Child, IChildSettings>();
      TaxCalculator2017 stc = new TaxCalculator2017(taxPackage, payer, partnerSettings, cs);
      var usaTaxCalculator = new USTaxCalculator2017(taxPackage, payer, partnerSettings, cs, stc);
      //discover that the SupportCase defaults to no children.
      var child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
      partnerSettings.SupportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner1;
      // Large wages and dividends with 100,000 of property tax give high income and large
      // investment income.
      usaTaxCalculator.payer.Wages = 500000m;
      usaTaxCalculator.payer.QualifiedDividends = 500000m;
      usaTaxCalculator.payer.PropertyTax = 100000m;
      usaTaxCalculator.Calculate();
      // Reads the Form 8960 line and the Schedule A line; with no assertion, the test passes as
      // long as Calculate and these reads do not throw.
      decimal a = usaTaxCalculator.UsTaxPackage.F8960.line9b;
      decimal b = usaTaxCalculator.UsTaxPackage.SchedA.line9;
    }

    [Test]
    public void ActcAmount2017Test() {
      SupportCase supportCase = new SupportCase(2019);
      MasterTaxPackage taxPackage = new MasterTaxPackage();
      TaxPayerBase payer = new TaxPayerBase() { };
      PartnerSettings partnerSettings = new PartnerSettings() { SupportCase = supportCase };
      var cs = new System.Collections.Generic.Dictionary<Child, IChildSettings>();
      // The last calculator argument is null here, unlike the other hand-built tests.
      var usaTaxCalculator = new USTaxCalculator2017(taxPackage, payer, partnerSettings, cs, null);

      // Looks up, in the data for the settings' filing status, where the 15% bracket begins.
      decimal incomeThreshold = usaTaxCalculator.Data.FilingStatusData[usaTaxCalculator.settings.FilingStatus].IncomeTaxSchedule.getBracket(0.15m).IncomeThreshold;

      // Wages equal that threshold, so the expected credit below is derived from the same figure.
      usaTaxCalculator.payer.Wages = incomeThreshold;
      //discover that the SupportCase defaults to no children.
      var child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
      partnerSettings.SupportCase.ChildSettings[child].Custodian = supportCase.PrimaryRelationship.Partner1;
      partnerSettings.IncludeCtc = true;
      // With the User method, the exemption and credit counts come from UserExemptions: one
      // dependent and one child for the credit.
      partnerSettings.ExemptionCountMethod = ExemptionCountMethod.User;
      partnerSettings.UserExemptions.Dependent = 1;
      partnerSettings.UserExemptions.CtcKids = 1;
      usaTaxCalculator.Calculate();

      // The threshold of the 15% bracket keeps income low enough for the credit, so one qualifying
      // child yields 15% of earned income over 3000 in whole dollars, up to 1000, however it splits
      // between the refundable and non-refundable parts.
      Assert.AreEqual(System.Math.Round(System.Math.Min(1000m, (incomeThreshold - 3000m) * 0.15m)), usaTaxCalculator.ustp.AdditionalChildTaxCredit + usaTaxCalculator.ustp.CTC);
    }

    [Test]
    public void ExemptionJustAbovePhaseoutStart2017Test() {
      // A single filer 500 over the 261,500 phase-out start loses one 2% step of her own
      // exemption: 4,050 - 81 = 3,969.
      west.support.util.MasterTaxCalculator mtc = new support.util.MasterTaxCalculator();
      mtc.SupportCase.Year = 2017;
      mtc.SupportCase.P1.Wages = 262000m;
      var tp = (TaxPackage2017)mtc.Calculate()[mtc.SupportCase.P1].UsTaxPackage;
      Assert.AreEqual(3969m, tp.F1040.line10);
    }

    [Test]
    public void CtcAnnotationTest() {
      west.support.util.MasterTaxCalculator mtc = new support.util.MasterTaxCalculator();
      // A new case takes the current year; this fixture checks the 2017 calculator.
      mtc.SupportCase.Year = 2017;
      west.Partner p = mtc.SupportCase.P1;
      p.Wages = 100000m;
      p.RequiredUnionDues = 5000m;
      p.HealthInsurancePreTaxWageDed = 1000m;
      // The decimal 1000m formats without a fractional part, so the expected text ends in "$
      // 1000".
      var annotation = $"Wages reduced by health insurance deduction in the amount of $ {p.HealthInsurancePreTaxWageDed}";
      // Takes the first annotation entry; its Value is a collection of strings searched for the
      // expected text.
      var kvp = mtc.Calculate()[p].UsTaxPackage.Annotations.First();
      Assert.IsTrue(kvp.Value.Contains(annotation));
    }
    [Test]
    public void annotationCountTest() {
      // The year is left unset here, so the case keeps the current year rather than 2017.
      west.support.util.MasterTaxCalculator mtc = new support.util.MasterTaxCalculator();
      west.Partner p = mtc.SupportCase.P1;
      p.Wages = 100000m;
      p.RequiredUnionDues = 5000m;
      p.HealthInsurancePreTaxWageDed = 1000m;
      // Exactly one annotation string is expected in the first entry, even though union dues are
      // also set.
      var count = mtc.Calculate()[p].UsTaxPackage.Annotations.First().Value.Count;
      Assert.AreEqual(1, count);
    }

    [Test]
    public void GetTaxFigureTest() {
      west.support.util.MasterTaxCalculator mtc = new support.util.MasterTaxCalculator();
      // A new case takes the current year; this fixture checks the 2017 calculator.
      mtc.SupportCase.Year = 2017;
      west.Partner p = mtc.SupportCase.P1;
      p.Wages = 100000m;
      p.LongTermCapitalGain = 100000m;
      var tp = mtc.Calculate()[p].UsTaxPackage;
      // Each named figure must be positive; passing the name as the message shows which one
      // failed.
      foreach(string x in new string[] { "Deduction", "TaxableIncome", "NetCapitalGains" }) {
        Assert.IsTrue(tp.getTaxFigure(x) > 0, x);
      }
    }
  }
}
