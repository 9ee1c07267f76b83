/*
 * Checks California income tax for each year through MasterTaxCalculator, reading
 * StateTaxPackage.IncomeTax from P1's package in the result. Each check builds a new calculator
 * for every variant, sets the year, birth dates, wages and settings on its SupportCase, and then
 * calls Calculate. The result is compared either with a table of hand-computed figures or with a
 * second case that must be taxed the same, within 0.01. One test reads the estimated rate
 * schedules directly instead of running a calculator.
 */
using System;
using NUnit.Framework;
using west.support;
using west.support.util;
using west.tax.us;

namespace west.tax.CA.UnitTests
{
    /// <summary>
    /// California income tax for each actual year against a hand computation from that year's
    /// Form 540 tax rate schedules, standard deduction and exemption credits.
    /// </summary>
    [TestFixture]
    public class CaliforniaTaxByYearTest
    {
        // Year, single filer with 80,000 of wages, married couple filing jointly with 90,000 and
        // 60,000 of wages and two children.
        private static readonly decimal[,] sExpected = {
            {2007, 4824.38m, 8130.76m}, {2008, 4693.29m, 7838.58m}, {2009, 4924.87m, 8698.74m},
            {2010, 4900.28m, 8647.55m}, {2011, 4635.41m, 7710.81m}, {2012, 4582.01m, 7592.02m},
            {2013, 4533.24m, 7484.48m}, {2014, 4469.64m, 7343.27m}, {2015, 4431.42m, 7258.84m},
            {2016, 4368.52m, 7119.03m}, {2017, 4288.58m, 6941.16m}, {2018, 4166.14m, 6668.28m},
            {2019, 4064.34m, 6442.67m}, {2020, 4016.75m, 6337.49m}, {2021, 3866.61m, 6003.22m},
            {2022, 3569.69m, 5343.38m}, {2023, 3450.09m, 5078.18m},
        };

        [Test]
        public void IncomeTaxMatchesRateSchedules()
        {
            // Each row of sExpected is one year; the year is stored as a decimal and cast back to
            // int for SupportCase.Year.
            for (int i = 0; i < sExpected.GetLength(0); i++)
            {
                int year = (int)sExpected[i, 0];

                var single = new MasterTaxCalculator();
                single.SupportCase.Year = year;
                // A 1970 birth date keeps the payer well under 65 at 31 December of every tested
                // year, so no over-65 exemption credit enters the figures.
                single.SupportCase.P1.DateOfBirth = new DateTime(1970, 1, 1);
                single.SupportCase.P1.Wages = 80000;
                var singleTax = single.Calculate()[single.SupportCase.P1].StateTaxPackage.IncomeTax;
                Assert.AreEqual((double)sExpected[i, 1], (double)singleTax, 0.01, "single " + year);

                var joint = new MasterTaxCalculator();
                joint.SupportCase.Year = year;
                // Both partners' settings are set to married filing jointly so the case files one
                // joint return; the tax is then read from P1's package.
                joint.SupportCase.P1Settings.FilingStatus = FilingStatus.MarriedFilingJoint;
                joint.SupportCase.P2Settings.FilingStatus = FilingStatus.MarriedFilingJoint;
                joint.SupportCase.P1.DateOfBirth = joint.SupportCase.P2.DateOfBirth = new DateTime(1970, 1, 1);
                joint.SupportCase.P1.Wages = 90000;
                joint.SupportCase.P2.Wages = 60000;
                for (int k = 0; k < 2; k++)
                {
                    Child child = joint.SupportCase.PrimaryRelationship.AddChild();
                    // Birth on 1 January of year - 8 - k makes the two children 8 and 9 at the end
                    // of the tax year.
                    child.DateOfBirth = new DateTime(year - 8 - k, 1, 1);
                    IChildSettings settings;
                    // TryGetValue relies on AddChild having already registered settings for the
                    // new child; without them settings stays null and the next line throws.
                    joint.SupportCase.ChildSettings.TryGetValue(child, out settings);
                    settings.Custodian = joint.SupportCase.P1;
                }
                var jointTax = joint.Calculate()[joint.SupportCase.P1].StateTaxPackage.IncomeTax;
                Assert.AreEqual((double)sExpected[i, 2], (double)jointTax, 0.01, "married filing jointly " + year);
            }
        }

        [Test]
        public void QualifyingWidowerTaxMatchesOneEarnerJointReturn()
        {
            // A qualifying widow(er) uses the joint rates and deduction and, like a joint return,
            // two personal exemption credits (Form 540 line 7).
            for (int year = 2007; year <= 2023; year++)
            {
                decimal[] tax = new decimal[2];
                // The two passes differ only in filing status, so any difference in tax comes from
                // how the surviving spouse status is handled. P2 has no wages, so the joint return
                // carries one earner.
                FilingStatus[] status = { FilingStatus.SurvivingSpouse, FilingStatus.MarriedFilingJoint };
                for (int s = 0; s < 2; s++)
                {
                    var m = new MasterTaxCalculator();
                    m.SupportCase.Year = year;
                    m.SupportCase.P1Settings.FilingStatus = m.SupportCase.P2Settings.FilingStatus = status[s];
                    m.SupportCase.P1.DateOfBirth = m.SupportCase.P2.DateOfBirth = new DateTime(1970, 1, 1);
                    m.SupportCase.P1.Wages = 80000;
                    Child child = m.SupportCase.PrimaryRelationship.AddChild();
                    child.DateOfBirth = new DateTime(year - 8, 1, 1);
                    IChildSettings settings;
                    m.SupportCase.ChildSettings.TryGetValue(child, out settings);
                    settings.Custodian = m.SupportCase.P1;
                    tax[s] = m.Calculate()[m.SupportCase.P1].StateTaxPackage.IncomeTax;
                }
                // The joint return's tax is the expected value and the qualifying widow(er) tax is
                // the one under test.
                Assert.AreEqual((double)tax[1], (double)tax[0], 0.01, "qualifying widow(er) " + year);
            }
        }

        [Test]
        public void EstimatedBracketsStartNearThePriorYear()
        {
            // The 2015 schedule estimated from 2013 grows the 2014 brackets by a fraction of a percent.
            Bracket bracket;
            // The bracket handed back by getTax is not used. Both figures are single filer tax on
            // 80,000 from the schedules estimated off the 2013 data.
            decimal estimated = west.tax.state.ca.y2013.TaxData2015e.GetInstance().FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getTax(80000m, out bracket);
            decimal prior = west.tax.state.ca.y2013.TaxData2014e.GetInstance().FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getTax(80000m, out bracket);
            // The tolerance is 2% of the prior year's tax, so the estimate may drift by a little
            // under that in either direction.
            Assert.AreEqual((double)prior, (double)estimated, (double)prior * 0.02);
        }

        [Test]
        public void DomesticPartnerSupportDeductibleForTheStateOnlyIsSubtractedOnce()
        {
            // 80,000 of wages less 12,000 of support that only California deducts is taxed by the
            // state like 68,000 of wages.
            for (int year = 2022; year <= 2023; year++)
            {
                decimal[] tax = new decimal[2];
                for (int s = 0; s < 2; s++)
                {
                    var m = new MasterTaxCalculator();
                    m.SupportCase.Year = year;
                    m.SupportCase.P1.DateOfBirth = new DateTime(1970, 1, 1);
                    // Pass 0 has 80,000 of wages and 12,000 of domestic partner support paid; pass
                    // 1 has 68,000 of wages and none. 80,000 - 12,000 = 68,000, so equal state tax
                    // means the support was taken off exactly once.
                    m.SupportCase.P1.Wages = s == 0 ? 80000 : 68000;
                    m.SupportCase.P1.RDPSupportOutPaid = s == 0 ? 12000 : 0;
                    m.SupportCase.P1Settings.UseDomesticPartnerRules = true;
                    // The support is marked nondeductible federally but deductible for the state,
                    // so only the state return may subtract it.
                    m.SupportCase.P1Settings.DpSupportPaidIsDeductible = DeductibilityMode.Nondeductible;
                    m.SupportCase.P1Settings.DpSupportPaidIsStateDeductible = DeductibilityMode.Deductible;
                    tax[s] = m.Calculate()[m.SupportCase.P1].StateTaxPackage.IncomeTax;
                }
                Assert.AreEqual((double)tax[1], (double)tax[0], 0.01, "domestic partner support " + year);
            }
        }

        // Year and single filer exemption phaseout (Form 540 line 13 above which the exemption
        // credits are reduced).
        private static readonly decimal[,] sExemptionPhaseout = {
            {2007, 155416m}, {2008, 163187m}, {2009, 160739m}, {2010, 162186m}, {2011, 166565m},
            {2012, 169730m}, {2013, 172615m}, {2014, 176413m}, {2015, 178706m}, {2016, 182459m},
            {2017, 187203m}, {2018, 194504m}, {2019, 200534m}, {2020, 203341m}, {2021, 212288m},
        };

        [Test]
        public void BlindCreditIsPhasedOutAboveTheExemptionPhaseout()
        {
            // Above the phaseout every exemption credit on lines 7 to 9 loses 6 per 2,500 step, so
            // the blind credit (line 8) saves less tax there than it does well below the phaseout.
            for (int i = 0; i < sExemptionPhaseout.GetLength(0); i++)
            {
                int year = (int)sExemptionPhaseout[i, 0];
                decimal[] saving = new decimal[2];
                // One wage level sits far below the phaseout and one sits 10,000 above it, for
                // example 165,416 for 2007. Those 10,000 are four 2,500 steps, so each exemption
                // credit is cut by 24 there.
                decimal[] wages = { 80000, sExemptionPhaseout[i, 1] + 10000 };
                for (int w = 0; w < 2; w++)
                {
                    decimal[] tax = new decimal[2];
                    for (int b = 0; b < 2; b++)
                    {
                        var m = new MasterTaxCalculator();
                        m.SupportCase.Year = year;
                        m.SupportCase.P1.DateOfBirth = new DateTime(1970, 1, 1);
                        m.SupportCase.P1.Wages = wages[w];
                        // The saving for each wage level is the tax without blindness minus the
                        // tax with it.
                        m.SupportCase.P1.Blind = b == 1;
                        tax[b] = m.Calculate()[m.SupportCase.P1].StateTaxPackage.IncomeTax;
                    }
                    saving[w] = tax[0] - tax[1];
                }
                // Assert.Less needs the saving above the phaseout to be strictly smaller, so an
                // equal saving fails the test.
                Assert.Less((double)saving[1], (double)saving[0], "blind credit above the phaseout " + year);
            }
        }

        [Test]
        public void StateTaxRefundTaxedFederallyIsSubtractedForTheState()
        {
            // 80,000 of wages and 2,000 of state tax refunds that the federal return taxes are
            // taxed by the state like 80,000 of wages alone.
            for (int year = 2015; year <= 2023; year++)
            {
                decimal[] tax = new decimal[2];
                decimal[] fedAgi = new decimal[2];
                for (int s = 0; s < 2; s++)
                {
                    var m = new MasterTaxCalculator();
                    m.SupportCase.Year = year;
                    m.SupportCase.P1.DateOfBirth = new DateTime(1970, 1, 1);
                    m.SupportCase.P1.Wages = 80000;
                    // Pass 0 adds 2,000 of taxable state refunds to the same 80,000 of wages; pass
                    // 1 has none.
                    m.SupportCase.P1.TaxableRefunds = s == 0 ? 2000 : 0;
                    var tp = m.Calculate()[m.SupportCase.P1];
                    tax[s] = tp.StateTaxPackage.IncomeTax;
                    // Each year's federal package declares its own Agi, so it is read by name.
                    fedAgi[s] = (decimal)tp.UsTaxPackage.GetType().GetProperty("Agi").GetValue(tp.UsTaxPackage, null);
                }
                // A higher federal AGI with the refunds shows the federal return did tax them. The
                // equal state tax that follows then proves the state subtracted them.
                Assert.Greater(fedAgi[0], fedAgi[1], "federal AGI " + year);
                Assert.AreEqual((double)tax[1], (double)tax[0], 0.01, "state tax refund " + year);
            }
        }
    }
}
