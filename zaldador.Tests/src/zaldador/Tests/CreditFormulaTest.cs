/*
 * Unit tests for CreditFormula, a rate-based credit that rises with earned income up to a maximum
 * and then falls back to zero. Four formulas keyed "zero" to "three" are built once per fixture
 * into a static dictionary, and the computed-value tests share it. The property tests each build a
 * new empty formula and only check a set-then-get round trip. The table in GetCreditTest pins the
 * rounded credit at zero income, in the phase-in, at the income base, in the phase-out and just
 * past its end.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace zaldador.Tests
{
    using NUnit.Framework;
    
    
    /// <summary>
    ///This is a test class for CreditFormulaTest and is intended
    ///to contain all CreditFormulaTest Unit Tests
    ///</summary>
    [TestFixture()]
    public class CreditFormulaTest
    {
        /// <summary>
        /// Not read or set by any test in this fixture.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return this.testContextInstance;
            }
            set
            {
                this.testContextInstance = value;
            }
        }

        /// <summary>
        /// Shared by every test in the fixture and never rebuilt between tests, so a test that
        /// changed one of these instances would change what later tests see.
        /// </summary>
        static Dictionary<string, CreditFormula> formulas;

        [OneTimeSetUp()]
        public void Init()
        {
            // In each formula the phase-out starts at the income base and both rates are equal.
            // The tests therefore expect zero at or just past twice the income base: 6580 for
            // "zero", 9881 for "one" and 13870 for "two" and "three".
            formulas = new Dictionary<string, CreditFormula>
            {
                { 
                    "zero", new CreditFormula
                    {
                        PhaseInRate = .0765M,
                        PhaseOutRate = 0.0765M,
                        IncomeBase = 3290,
                        StartPhaseOut = 3290,
                        AdjustmentRate = 0.85M,
                        BracketSize = 50
                    } 
                },
                { 
                    "one", new  CreditFormula
                    {
                        PhaseInRate = .34M,
                        PhaseOutRate = 0.34M,
                        IncomeBase = 4940,
                        StartPhaseIn = 0M,
                        StartPhaseOut = 4940,
                        AdjustmentRate = 0.85M,
                        BracketSize = 50
                    } 
                },
                { 
                    "two", new CreditFormula 
                    {
                        PhaseInRate = .40M,
                        PhaseOutRate = 0.40M,
                        IncomeBase = 6935,
                        StartPhaseIn = 0M,
                        StartPhaseOut = 6935,
                        AdjustmentRate = 0.85M,
                        BracketSize = 50
                    } 
                },
                { 
                    "three", new CreditFormula
                    {
                        PhaseInRate = 0.45M,
                        PhaseOutRate = 0.45M,
                        IncomeBase = 6935,
                        StartPhaseIn = 0M,
                        StartPhaseOut = 6935,
                        AdjustmentRate = 0.85M,
                        BracketSize = 50
                    } 
                }
            };
        }

        [Test]
        public void StartPhaseOutTest()
        {
            // Like the other property tests, this only stores and reads back a value; no formula
            // is evaluated.
            var target = new CreditFormula();
            decimal expected = 6935M;
            target.StartPhaseOut = expected;
            decimal actual = target.StartPhaseOut;
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void StartPhaseInTest()
        {
            var target = new CreditFormula();
            decimal expected = 0m; 
            target.StartPhaseIn = expected;
            decimal actual = target.StartPhaseIn;
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void PhaseOutRateTest()
        {
            var target = new CreditFormula();
            decimal expected = .45m;
            target.PhaseOutRate = expected;
            decimal actual = target.PhaseOutRate;
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void PhaseInRateTest()
        {
            var target = new CreditFormula();
            decimal expected = .45M;
            target.PhaseInRate = expected;
            decimal actual = target.PhaseInRate;
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void PhasedOutAtTest()
        {
            CreditFormula target = formulas["three"];

            // For "three" the phase-out ends at 6935 + 6935 = 13870 because the phase-in and
            // phase-out rates are equal, and the credit there is expected to be exactly zero.
            var actual = target.PhasedOutAt;
            Assert.AreEqual(13870m, actual);
            Assert.AreEqual(0m, target.GetCredit(13870m));
        }

        [Test]
        public void MaxCreditTest()
        {
            CreditFormula target = formulas["zero"];            
            // The expected 214 matches 3290 × 0.0765 × 0.85 ≈ 213.93 rounded to the dollar, i.e.
            // income base times phase-in rate times adjustment rate.
            decimal actual = target.MaxCredit;
            Assert.AreEqual(214M, actual);
        }

        [Test]
        public void IncomeBaseTest()
        {
            var target = new CreditFormula();
            decimal expected = 6935m;
            target.IncomeBase = expected;
            decimal actual = target.IncomeBase;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for GetPhasedOutAt
        ///</summary>
        [Test]
        public void GetPhasedOutAtTest()
        {
            CreditFormula target = formulas["zero"];
            decimal eic = 0;
            decimal expected = 6580M;
            // With zero passed in, "zero" is expected to phase out at 6580, its 3290 phase-out
            // start plus another 3290 at the same 0.0765 rate.
            decimal actual = target.GetPhasedOutAt(eic);
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void GetCreditTest1()
        {
            decimal targetinc = 5000m;
            CreditFormula target = formulas["three"];
            // Earned income here is 11935, inside the 6935 to 13870 phase-out of "three". Yet with
            // 5000 passed as the second argument, the rounded credit is expected to equal the full
            // maximum.
            decimal eic = target.IncomeBase + targetinc;
            decimal targetEic = targetinc;
            decimal expected = target.MaxCredit;
            decimal actual = target.GetCredit(eic, targetEic);
            Assert.AreEqual(expected, Math.Round(actual));
        }

        [Test]
        public void GetCreditTest()
        {
            // Each inner key is earned income and each value the expected rounded credit. The 1500
            // points are not the plain product: for "zero", 1500 × 0.0765 × 0.85 ≈ 97.54 but 96 is
            // expected, which is the same product at 1475. The other formulas agree, e.g. 1475 ×
            // 0.34 × 0.85 ≈ 426.28 gives 426 for "one".
            Dictionary<string, Dictionary<decimal, decimal>> testData = new Dictionary<string, Dictionary<decimal, decimal>>
            {
                {
                    "zero", new Dictionary<decimal, decimal>
                    {
                        {0M, 0M},
                        {1500M, 96M},
                        {3290M, 214M},
                        {4500M, 137m},
                        {6581M, 0M}
                    }
                },
                {
                    "one", new Dictionary<decimal, decimal>
                    {
                        {0M, 0M},
                        {1500M, 426M},
                        {4940M, 1428M},
                        {6000M, 1128M},
                        {9881M, 0M}
                    }
                },
                {
                    "two", new Dictionary<decimal, decimal>
                    {
                        {0M, 0M},
                        {1500M, 502M},
                        {6935M, 2358M},
                        {7500M, 2174M},
                        {13870M, 0M}
                    }
                },
                {
                    "three", new Dictionary<decimal, decimal>
                    {
                        {0M, 0M},
                        {1500M, 564M},
                        {6935M, 2653M},
                        {7500M, 2446m},
                        {13870M, 0M}
                    }
                }
            };
            foreach (var testPair in testData)
            {
                var target = formulas[testPair.Key];  
                foreach (var values in testPair.Value)
                {
                    // The message names the formula key and income so a failure shows which row
                    // broke. A failed assertion ends the test, so later rows are not checked in
                    // that run.
                    var actual = target.GetRoundedCredit(values.Key);
                    Assert.AreEqual(values.Value, actual, string.Format("Test failed {0} kids {1} earned income", testPair.Key, values.Key));
                }
            }
        }
    }
}
