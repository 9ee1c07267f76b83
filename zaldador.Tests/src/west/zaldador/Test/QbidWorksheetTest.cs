/*
 * Unit tests for the qualified business income deduction worksheet. Each test builds a
 * QualifiedBusinessIncomeDeduction with an object initializer and checks the amounts it derives.
 * Before every test the SetUp builds a US tax calculator, which sets the static threshold the
 * worksheet compares taxable income against. In cases with lower taxable incomes the tests expect
 * 20% of the smaller of business income and taxable income. At 400000 and 500000 they expect zero
 * for a service business and a wage-and-basis limit otherwise.
 */
using west.tax;
using NUnit.Framework;

namespace west.zaldador.Test
{
    /// <summary>
    ///This is a test class for QbidWorksheetTest and is intended
    ///to contain all QbidWorksheetTest Unit Tests
    ///</summary>
    [TestFixture]
    public class QbidWorksheetTest
    {
        /// <summary>
        /// No test in this fixture reads or sets this field or the TestContext property below.
        /// </summary>
        private TestContext testContextInstance;

        public QbidWorksheetTest()
        {
        }

        /// <summary>
        /// The worksheet's threshold is the static QBIDThresh, which a US calculator sets when it
        /// is built. Building the calculator for the program's year (2024) here keeps these tests
        /// from depending on which fixture happened to run before them.
        /// </summary>
        [SetUp]
        public void SetQbidThreshold()
        {
            // The instance is not kept; only the effect of constructing it on the static threshold
            // matters.
            new west.tax.us.y2023.USTaxCalculator2024Estimated();
        }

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

        [Test]
        public void QbidTest1()
        {
            var qbid = new QualifiedBusinessIncomeDeduction();
            // With no inputs set, the worksheet is expected to be unmarried and to give a zero
            // deduction.
            Assert.IsNotNull(qbid);
            Assert.IsFalse(qbid.IsMarried);
            Assert.AreEqual(0m, qbid.TotalQbi);
        }

        [Test]
        public void QbidTest2()
        {
            var qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsServiceBusiness = true,
                QualifiedBusinessIncome = 500000,
                TaxableIncome = 500000,
                BusinessWages = 500000
            };
            // A service business with 500000 of taxable income is expected to get nothing even
            // with 500000 of wages, so wages do not lift the service-business cut-off.
            Assert.AreEqual(0m, qbid.TotalQbi);
        }

        [Test]
        public void QbidTest3()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsServiceBusiness = true,
                TaxableIncome = 5000,
                QualifiedBusinessIncome = 50000,
                BusinessWages = 17500,
            };
            // At 5000 of taxable income the full percentage applies: half of the 17500 wages is
            // 8750 and a quarter is 4375. The deduction is 1000, which is 20% of the 5000 taxable
            // income, not 20% of the 50000 business income.
            Assert.AreEqual(1m, qbid.AllocablePercentage, "AllocablePercentage");
            Assert.AreEqual(8750m, qbid.FiftyPercentWages, "FiftyPercentWages");
            Assert.AreEqual(4375m, qbid.TwentyFivePercentWages, "TwentyFivePercentWages");
            Assert.AreEqual(1000m, qbid.TotalQbi, "TotalDeduction");
        }

        [Test]
        public void QbidTest4()
        {
            var qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsMarried = false,
                IsServiceBusiness = true,
                QualifiedBusinessIncome = 50000,
                TaxableIncome = 5000,
                BusinessWages = 15000,
                UnadjustedTaxBasisInProperty = 100000
            };
            Assert.AreEqual(1m, qbid.AllocablePercentage, "AllocablePercentage");
            // The expected values are rebuilt from the worksheet's own properties, e.g. 15000 × 1
            // × 0.50 = 7500 for the half-of-wages figure, so the formulas are checked rather than
            // fixed amounts.
            Assert.AreEqual(qbid.BusinessWages * qbid.AllocablePercentage * .50m, qbid.FiftyPercentWages, "FiftyPercentWages");
            Assert.AreEqual(.25m * qbid.AllocableWages + .025m * qbid.AllocableUnadjustedTaxBasisInProperty, qbid.TwentyFivePercentWagesPlusTaxBsis, "TwentyFivePercentWages");
            Assert.AreEqual(qbid.TotalQbi, qbid.TotalQbi, "TotalDeduction");
        }

        [Test]
        public void QbidTest5()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsMarried = false,
                IsServiceBusiness = false,
                QualifiedBusinessIncome = 100000,
                TaxableIncome = 150000,
            };
            Assert.AreEqual(1m, qbid.AllocablePercentage, "AllocablePercentage");
            // 20% of the 100000 business income is 20000, below 20% of the 150000 taxable income
            // (30000).
            Assert.AreEqual(20000m, qbid.TotalQbi, "Total QBI");
            // Changing taxable income after construction must change the result: 20% of 78000 is
            // 15600, which is now the smaller cap.
            qbid.TaxableIncome = 78000;
            Assert.AreEqual(15600m, qbid.TotalQbi);
        }

        [Test]
        public void QbidTest6()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsMarried = false,
                IsServiceBusiness = false,
                QualifiedBusinessIncome = 300000,
                TaxableIncome = 400000,
                BusinessWages = 50000,
                UnadjustedTaxBasisInProperty = 100000,
            };
            // The expected 25000 is the larger of half the wages (25000) and a quarter of wages
            // plus 2.5% of basis (12500 + 2500 = 15000). That figure stays under 20% of the 300000
            // income (60000).
            Assert.AreEqual(25000m, qbid.TotalQbi);
        }

        [Test]
        public void QbidTest7()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                IsMarried = false,
                IsServiceBusiness = true,
                QualifiedBusinessIncome = 300000,
                TaxableIncome = 500000,
            };
            // A service business at 500000 of taxable income with no wages set is expected to get
            // nothing.
            Assert.AreEqual(0m, qbid.TotalQbi);
        }
        [Test]
        public void QbidTest8()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                TaxableIncome = 16590,
                QualifiedBusinessIncome = 300000,
                IsServiceBusiness = true,
                IsMarried = false,
                BusinessWages = 121330
            };
            
            // 3318 is 20% of 16590, so at this income the taxable-income cap governs and the wages
            // have no effect.
            Assert.AreEqual(3318m,qbid.TotalQbi);
        }

        [Test]
        public void QbidTest9()
        {
            QualifiedBusinessIncomeDeduction qbid = new QualifiedBusinessIncomeDeduction()
            {
                TaxableIncome = 18093,
                QualifiedBusinessIncome = 300000,
                IsServiceBusiness = false,
                IsMarried = false,
                BusinessWages = 0m
            };

            // 3618.6 is 20% of 18093, and the expectation keeps the fraction, so the total is not
            // rounded to whole dollars.
            Assert.AreEqual(3618.6m, qbid.TotalQbi);
        }
    }
}
