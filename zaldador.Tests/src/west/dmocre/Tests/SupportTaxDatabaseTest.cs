using System;
using System.IO;
using System.Linq;
using System.Reflection;

using NUnit.Framework;

using west.support;
using west.support.state;
using west.support.util;
using west.tax;
using west.tax.state;
using west.tax.us;

namespace west.dmocre.Tests
{
    /// <summary>
    /// The whole fixture is skipped by NUnit, so none of these checks run until this attribute is
    /// removed; each test also needs the bundled database file to be present.
    /// </summary>
    [TestFixture, Ignore("As database is not supported, ignore")]
	public class SupportTaxDatabaseTest
	{
        private TestContext testContextInstance;

        /// <summary>Gets or sets the test context which provides information about and functionality for the current test run.</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        /// <summary>
        ///Gets the directory containing the assembly.
        ///</summary>
        public static string AssemblyDirectory
        {
            get
            {
                // CodeBase is a URI, so its path is escaped; it is unescaped before taking the
                // directory so spaces and other escaped characters in the output path resolve to a
                // real folder.
                var uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                var path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }
        
        /// <summary>
        /// gets the test database file bundled with the test project. Note that it is
        /// set to always copy to the output directory.
        /// </summary>
        public static string dbPath
        {
            // The file name is resolved against the test assembly's directory, not the working
            // directory, so every test that opens the bundled database depends on the file being
            // beside the built assembly.
            get { return Path.Combine(AssemblyDirectory,"TEST_CASES.STX"); }
        }

        #region NewSpouseIncomeTest

        /// <summary>
        ///Verifies import of a case with new spouse income.
        ///</summary>
        [Test]
        public void NewSpouseIncomeTest()
        {
            const string testCaseTitle = "New Spouse Income";
            var taxDatabase = new SupportTaxDatabase(dbPath);
            // Cases are looked up by their saved title, so the title string must match the record
            // in the database exactly or the import has nothing to return.
            var actual = taxDatabase.ToSupportCase(testCaseTitle);
            // The arguments are in actual-then-expected order here, so a failure message would
            // show the two values swapped.
            Assert.AreEqual(actual.Title, testCaseTitle);
            // Each new-spouse income field was saved as a distinct multiple of 12, so a value
            // landing in the wrong field shows up as a mismatch rather than passing by chance.
            Assert.AreEqual(12, actual.P1.NewRelationship.Partner2.Wages);
            Assert.AreEqual(24, actual.P1.NewRelationship.Partner2.SelfEmployedIncome);
            Assert.AreEqual(36, actual.P1.NewRelationship.Partner2.OtherTaxableIncome);
            Assert.AreEqual(48, actual.P1.NewRelationship.Partner2.NonTaxableIncome);
            Assert.AreEqual(60, actual.P1.NewRelationship.Partner2.SocialSecurityBenefits);
            Assert.IsTrue(actual.P1.NewRelationship.Partner2.Blind);
            Assert.IsTrue(actual.P1.NewRelationship.Partner2.IsOver65);
        }
        #endregion //NewSpouseIncomeTest
        #region adjustments to income test

        /// <summary>
        ///Verifies import of a case with adjustment to income: 
        ///educator expenses + business expenses +health services account deposit + moving expenses + 
        ///SEP+ early withdrawal penalty +student loan intereset padi + domestic production activity deduction
        ///+ other adjustments to income(could be negative)
        ///</summary>
        [Test]
        public void AtiTest()
        {
            const string testCaseTitle = "Adjustments To Income";

            var taxDatabase = new SupportTaxDatabase(dbPath);
            var result = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(result.Title, testCaseTitle);
            Assert.AreEqual(1, result.P1.EducatorExpenses);
            Assert.AreEqual(2, result.P1.BusinessExpenses);
            Assert.AreEqual(3, result.P1.HealthSavingsAccountDeduction);
            Assert.AreEqual(4, result.P1.MovingExpenses);
            Assert.AreEqual(5, result.P1.SelfEmployedSep);
            Assert.AreEqual(6, result.P1.EarlyWithdrawalPenalty);
            Assert.AreEqual(7, result.P1.StudentLoanInterest);
            Assert.AreEqual(8, result.P1.TuitionAndFees);
            Assert.AreEqual(9, result.P1.DomesticProductionDed);
            // Other adjustments to income may be negative, so this value checks that the sign
            // survives the import.
            Assert.AreEqual(-10, result.P1.OtherAdjustmentsToIncome);
        }
        #endregion // adjustments to income test


        #region IncomeTest
        [Test]
        public void IncomeTest()
        {
            const string testCaseTitle = "IncomeTest";

            var taxDatabase = new SupportTaxDatabase(dbPath);
            var result = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(result.Title, testCaseTitle);
            Assert.AreEqual(1, result.P1.Wages);
            Assert.AreEqual(2, result.P1.SelfEmployedIncome);
            // Some income fields repeat small values such as 1 and 2, so a swap between these
            // fields would go unnoticed; only fields with distinct values are told apart.
            Assert.AreEqual(1, result.P1.TaxableInterest);
            Assert.AreEqual(2, result.P1.ShortTermCapitalGain);
            Assert.AreEqual(3, result.P1.OtherGains);
            Assert.AreEqual(4, result.P1.RoyaltiesEtcIncome);
            Assert.AreEqual(5, result.P1.RentalIncome);
            Assert.AreEqual(7, result.P1.UnemploymentCompensation);
            Assert.AreEqual(8, result.P1.NonqualifiedDividends);
            Assert.AreEqual(15, result.P1.OtherTaxableIncome);
            Assert.AreEqual(10, result.P1.OperatingLosses);
            Assert.AreEqual(1, result.P1.CaNetOperatingLoss);
            Assert.AreEqual(5, result.P1.LongTermCapitalGain);
            Assert.AreEqual(6, result.P1.QualifiedDividends);
            Assert.AreEqual(8, result.P1.NonTaxableIncome);
            Assert.AreEqual(8, result.P1.SocialSecurityBenefits);
            Assert.AreEqual(9, result.P1.ChildSupportOutReceived);
            Assert.AreEqual(19, result.P1.ImputedIncomeForCs);
            // Gross income is checked together with imputed income; with gross 65 and imputed 19
            // the expected sum is 84.
            const int grossIncome = 65;
            // Checking the sum rather than gross alone means that, if imputed income were ever
            // folded into gross income, the sum would exceed 84 and the check would fail.
            Assert.AreEqual(grossIncome + 19, (result.P1.GrossIncome + result.P1.ImputedIncomeForCs));
        }
        #endregion //IncomeTest

        #region FamilyCodeDeductionsTest
        [Test]
        public void FamilyCodeDeductionsTest()
        {
            const string testCaseTitle = "FcDeductionsTest";

            var taxDatabase = new SupportTaxDatabase(dbPath);
            var result = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(result.Title, testCaseTitle);
            Assert.AreEqual(12, result.P1.RequiredUnionDues);
            Assert.AreEqual(24, result.P1.JobRelatedExpenses);
            Assert.AreEqual(36, result.P1.MandatoryRetirementContributions);
            Assert.AreEqual(48, result.P1.SelfEmployedHealthInsuranceDeduction);
            Assert.AreEqual(60, result.P1.ChildSupportOutPaid);
            Assert.AreEqual(72, result.P1.MaritalSupportOutPaid);
        }
        #endregion //FamilyCodeDeductionsTest

        #region Add-ons

        [Test]
        public void AddOnsTest()
        {
            const string testCaseTitle = "Add-OnsTest";
            var taxDatabase = new SupportTaxDatabase(dbPath);
            var pCase = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(pCase.Title, testCaseTitle);
            Assert.AreEqual(12, pCase.P1.ChildCarePaidIn);
            // This is the uninsured health expenses value exactly as saved for this case.
            Assert.AreEqual(6024, pCase.P1.UninsHealthExpenses);
            Assert.AreEqual(84, pCase.P1.TravelExpenses);
            // The child care method is imported as well as the amounts, and this case expects it
            // to be the formula method.
            Assert.IsTrue(pCase.ChildCareMethod == ChildCareMethod.AllocatePerFc4061b);
        }
        
        #endregion //Add-ons

        #region TaxInfoTest

        /// <summary>
        ///tax info import: Dependents, Standard Deduction method, 
        ///itemized deduction list, blind taxpayer and spouse, 
        ///age>65
        ///</summary>
        [Test]
        public void TaxInfoTest()
        {
            const string testCaseTitle = "TaxInfoTest";

            var taxDatabase = new SupportTaxDatabase(dbPath);
            var actual = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(actual.Title, testCaseTitle);
            Assert.AreEqual(2, actual.P1Settings.UserExemptions.Personal);
            Assert.AreEqual(1, actual.P1.IraDeduction);
            // The arguments are in actual-then-expected order here as well.
            Assert.AreEqual(actual.P1.NonTaxableIncome, 5);
            Assert.AreEqual(DeductionMethod.Standard, actual.P1Settings.DeductionMethod);
            Assert.AreEqual(1, actual.P1.DeductibleInterestExpense);
            Assert.AreEqual(2, actual.P1.MedicalExpenses);
            Assert.AreEqual(3, actual.P1.CharitableContributions);
            Assert.AreEqual(4, actual.P1.PropertyTax);
            Assert.AreEqual(5, actual.P1.RequiredUnionDues);
            Assert.AreEqual(6, actual.P1.MiscellaneuosItemizedDeductions);
            Assert.AreEqual(1, actual.P1.NewRelationship.Partner2.Wages);
            Assert.AreEqual(2, actual.P1.NewRelationship.Partner2.SelfEmployedIncome);
            Assert.AreEqual(3, actual.P1.NewRelationship.Partner2.OtherTaxableIncome);
            Assert.AreEqual(4, actual.P1.NewRelationship.Partner2.NonTaxableIncome);
            Assert.AreEqual(5, actual.P1.NewRelationship.Partner2.SocialSecurityBenefits);
        }
        #endregion //TaxInfoTest

        #region AmtTest

        /// <summary>
        ///AMT related info import:MID, PAB, 
        ///Investment interest, Income From Pre-1987
        ///Depreciation, Iso, Passive Loss, Trust, 
        ///state ref, 
        ///NOL used in ATI, other loss
        ///</summary>
        [Test]
        public void AmtTest()
        {
            const string testCaseTitle = "AmtTest";

            var taxDatabase = new SupportTaxDatabase(dbPath);
            var result = taxDatabase.ToSupportCase(testCaseTitle);
            Assert.AreEqual(result.Title, testCaseTitle);
            Assert.AreEqual(1, result.P1.AmtMortgageInterestAjustment);
            Assert.AreEqual(2, result.P1.AmtPrivateActivityBondInterest);
            Assert.AreEqual(3, result.P1.AmtInvestmentInterestExpense);
            Assert.AreEqual(4, result.P1.AmtPost1986Depreciation);
            Assert.AreEqual(6, result.P1.AmtExcerciseOfIso);
            Assert.AreEqual(7, result.P1.AmtPassiveActivities);
            Assert.AreEqual(8, result.P1.AmtEstatesAndTrusts);
            // The other AMT adjustment is expected to be 14 in this case, not the next number in
            // the sequence.
            Assert.AreEqual(14, result.P1.AmtOtherAdjustments);
            Assert.AreEqual(10, result.P1.AmtNetOperatingLossDeduction);
            Assert.AreEqual(11, result.P1.CaAmtNetOperatingLoss);
        }
        #endregion //AmtTest
        #region MfsOutTest

        /// <summary>
        /// verifies post-Codd MFS-OUT import
        /// </summary>
        [Test]
        public void MfsOutTest()
        {
            const string testCaseTitle = "MFS-OUT";
            var taxDatabase = new SupportTaxDatabase(dbPath);
            var pCase = taxDatabase.ToSupportCase(testCaseTitle);
            // Both the filing status and the married-filing type are checked, because the import
            // has to set the two consistently for a separate return.
            Assert.IsTrue(pCase.P1Settings.FilingStatus == FilingStatus.MarriedFilingSeparate );
            Assert.IsTrue(pCase.P1Settings.MfjType == MfjType.Out);
        }
        #endregion //MfsOutTest

        #region BulkImportTest

        /// <summary>
        /// verifies BULK-IMPORT of all cases from database
        /// </summary>
        [Test]
        [Ignore("local environment file dependency")]
        public void BulkImportTest()
        {
            // The parameterless constructor relies on a database location from the local
            // environment rather than the bundled file, so this test is skipped separately.
            var taxDatabase = new SupportTaxDatabase();
            var actual = taxDatabase.ToSupportCase();
            // Bulk import returns a collection of all cases; the check only requires that at least
            // one case is read.
            Assert.IsTrue(actual.Count > 0);
        }
        #endregion //BulkImportTest
        #region BadDbPathTest

        /// <summary>
        /// verifies that setting a database path that does not exist throws
        /// </summary>
        [Test]
        public void BadDbPathTest()
        {
            // The exception is expected when the DbPath setter is assigned, so a missing file is
            // reported when the path is set, before any case is read.
            Assert.Throws<FileNotFoundException>(() => new SupportTaxDatabase().DbPath = @"c:\path_that_does_not_exist");
        }
        #endregion //BadDbPathTest

        #region HardshipSumsWagesAndSelfEmploymentTest
        /// <summary>
        ///Checks that sef + wages are summed; when they were not, he qualified for
        ///hardship deduction.
        ///</summary>
        [Test]
        public void HardshipSumsWagesAndSelfEmploymentTest()
        {
            const string testCaseTitle = "BZ-3121";
            // The database is disposable here, and one open instance is reused to import more than
            // one case before it is released.
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                var p1 = pCase.P1;
                // P1Settings is cast to PartnerSettings to reach its exemption counts; if it is
                // not that type the cast yields null and the lookups below throw.
                var settings = pCase.P1Settings as PartnerSettings;
                Assert.AreEqual(1, p1.Wages);
                Assert.AreEqual(2, p1.SelfEmployedIncome);
                Assert.AreEqual(3, p1.OtherTaxableIncome);
                Assert.AreEqual(HardshipMethod.MatchCsPresumed, pCase.HardshipMethod);
                Assert.AreEqual(3, p1.SelfEmployedHealthInsuranceDeduction);
                Assert.AreEqual(SSAdjustmentMethod.FixedShares, pCase.SSAdjustmentMethod);
                Assert.AreEqual(5, settings.UserExemptions.Personal);
                Assert.AreEqual(1, settings.UserExemptions.CccKids);
                Assert.AreEqual(2, settings.UserExemptions.EicKids);
                Assert.AreEqual(3, settings.UserExemptions.CtcKids);
                // The hardship value is computed from the imported partner and case, so it depends
                // on wages and self-employment income being imported together; 1 plus 2 plus 3 do
                // not give this 5 directly, so it comes from the calculation itself.
                Assert.AreEqual(5, SupportUtility.CalculateHardshipValue(p1, pCase));
                Assert.AreEqual("Alameda", pCase.County);
                Assert.AreEqual("Alameda", pCase.SpousalSupportMethod);
                // A second case is read through the same open database to check that a later
                // import gets its own values.
                pCase = taxDatabase.ToSupportCase("Test Sptx to DM");
                Assert.AreEqual(9, pCase.P1.ChildSupportOutReceived);
            }
        }

        #endregion //HardshipSumsWagesAndSelfEmploymentTest

        #region UserCsTest

        /// <summary>
        /// Verifies Ability to inport Specified Child Support(Case 57)
        /// </summary>
        [Test]
        public void UserChildSupportTest()
        {
            const string testCaseTitle = "UserCS";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                var p1 = pCase.P1;
// ReSharper disable once NotAccessedVariable
                var p1Settings = pCase.P1Settings;

                Assert.AreEqual(ChildSupportMethod.User,pCase.ChildSupportMethod);
                Assert.AreEqual(60000m, pCase.UserDefinedChildSupportPayment);
                // The payer is compared by identity with the case's own partner object, so the
                // import has to point at P1 itself rather than a copy.
                Assert.AreEqual(pCase.P1, pCase.UserDefinedChildSupportPayer);

                pCase = taxDatabase.ToSupportCase("UserCS2");
                Assert.AreEqual(ChildSupportMethod.User, pCase.ChildSupportMethod);
                Assert.AreEqual(60000m, pCase.UserDefinedChildSupportPayment);
                // In this case the payer is the second partner, so the import distinguishes which
                // partner pays.
                Assert.AreEqual(pCase.P2, pCase.UserDefinedChildSupportPayer);


                pCase = taxDatabase.ToSupportCase("SS2WIFE");
                // The spousal support method is a string here, unlike the enum used for child
                // support, so the expected value is compared as text.
                Assert.AreEqual("UserSpecified", pCase.SpousalSupportMethod);
                Assert.AreEqual(pCase.P1, pCase.UserDefinedSpousalSupportPayer);
                Assert.AreEqual(48000m, pCase.UserDefinedSpousalSupportPayment);

                pCase = taxDatabase.ToSupportCase("SS2HUSBAND");
                Assert.AreEqual("UserSpecified", pCase.SpousalSupportMethod);
                Assert.AreEqual(pCase.P2, pCase.UserDefinedSpousalSupportPayer);
                Assert.AreEqual(36000m, pCase.UserDefinedSpousalSupportPayment);

            }
        }
        #endregion //UserCsTest

        #region Buisiness Loss Test
        /// <summary>
        /// Verifies that gross income percentage is not affected by a negative ACI.
        /// </summary>
        [Test]
        public void BuisinessLossTest()
        {
            const string testCaseTitle = "_18 BUSNESLOSS _0 _0";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                //  Very important that to use export utility to export the database 
                // for unit testing against an Excel file and 
                // store the file in the project directory.
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // A business loss makes gross income negative, and the import is expected to keep
                // the full negative amount rather than clamp it to zero.
                var expected = -111111;
                var gross = pCase.P1.GrossIncome;
                Assert.AreEqual(expected, gross);
            }
        }
        #endregion //Buisiness Loss Test
        #region 65 and Blind Test
        /// <summary>
        /// Verifies import of the over-65 and blind flags for the partner and the new spouse.
        /// </summary>
        [Test]
        public void SixtyFiveAndBlind()
        {
            const string testCaseTitle = "Sixty-Five-And-Blind";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var p1 = taxDatabase.ToSupportCase(testCaseTitle).P1;
                // The partner and the new spouse each carry their own over-65 and blind flags, so
                // both are checked to catch one overwriting the other.
                var p2 = p1.NewRelationship.Partner2;
                Assert.IsTrue(p1.IsOver65);
                Assert.IsTrue(p2.IsOver65);
                Assert.IsTrue(p1.Blind);
                Assert.IsTrue(p2.Blind);
            }
        }
        #endregion //65 and Blind Test

        #region NewlySupportedFieldsTest
        /// <summary>
        /// Imports a case with several never-before supported fields.
        /// </summary>
        [Test]
        public void NewlySupportedFieldsTest()
        {
            const string testCaseTitle = "BZ3124";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                var p1 = pCase.P1;
                var p2 = p1.NewRelationship.Partner2;
                Assert.AreEqual(SSAdjustmentMethod.FixedShares, pCase.SSAdjustmentMethod);
                Assert.AreEqual(500m, p1.UninsuredChildrenHealthExpenses);
                Assert.AreEqual(50, p1.OtherTaxableIncome);
                var primary = pCase.PrimaryRelationship;
                // The primary relationship is expected to hold exactly two children after import.
                Assert.AreEqual(2, primary.Children.Count);
                var primaryChildren = new Child[primary.Children.Count];
            }
        }
        #endregion //NewlySupportedFieldsTest

        #region BigTicketTest
        /// <summary>
        /// Imports a case with a large sales tax number
        /// </summary>
        [Test]
        public void BigTicketTest()
        {
            const string testCaseTitle = "BigTicket";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // A large sales tax amount is checked so that the import does not truncate or
                // overflow a value of this size.
                Assert.AreEqual(66000m, pCase.P1.CaStateSalesTaxPaid);
            }
        }
        #endregion //BigTicketTest

        #region CustodyTest

        /// <summary>
        /// Imports a case with different shared physical custody for each parent
        /// </summary>
        [Test]
        public void CustodyTest()
        {
            const string testCaseTitle = "Custody";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // All children across relationships total 4 while the primary relationship holds
                // 2, so children outside the primary relationship are counted in the total.
                Assert.AreEqual(4, pCase.AllChildren.Count);
                Assert.AreEqual(2, pCase.PrimaryRelationship.Children.Count);
                // Each parent has custody of a different child for hardship purposes, so the count
                // is checked per parent.
                Assert.AreEqual(1, pCase.GetCustodialHardshipChildren(pCase.P1).Count);
                Assert.AreEqual(1, pCase.GetCustodialHardshipChildren(pCase.P2).Count);
            }
        }
        #endregion //CustodyTest

        #region NewSpouseAddonTest

        /// <summary>
        /// Imports a case with add-ons attributed to a new spouse
        /// </summary>
        [Test]
        public void NewSpouseAddonTest()
        {
            const string testCaseTitle = "test 3/15";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual("Yolo", pCase.County);
                Assert.AreEqual(12000m, pCase.P1.ImputedIncomeForCs);
                Assert.AreEqual(13200m, pCase.P1.AddonExpensesPaid);
                // Gross income of the new spouse is checked to confirm that add-ons for the new
                // spouse are attributed to that spouse and not to the first partner.
                Assert.AreEqual(10800m, pCase.P1.NewRelationship.Partner2.GrossIncome);
            }
        }
        #endregion //NewSpouseAddonTest

        #region InactiveRelationshipExemptionCountTest

        /// <summary>
        /// Bug where exemption count from an inactive relationship "ignores" the
        /// exemption count setting(max step) while the active relationship uses the default 3
        /// </summary>
        [Test]
        public void InactiveRelationshipExemptionCountTest()
        {
            const string testCaseTitle = "BZ3144";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // Both partners must carry the max-step exemption method with their own counts, so
                // the inactive relationship cannot fall back to a default.
                Assert.AreEqual(5,pCase.P1Settings.UserExemptions.Personal);
                Assert.AreEqual(ExemptionCountMethod.Automatic, pCase.P1Settings.ExemptionCountMethod);
                Assert.AreEqual(6, pCase.P2Settings.UserExemptions.Personal);
                Assert.AreEqual(ExemptionCountMethod.Automatic, pCase.P2Settings.ExemptionCountMethod);
            }
        }
        #endregion //InactiveRelationshipExemptionCountTest

        #region CustodyOfMoreThanThreeKidsTest

        /// <summary>
        /// Custody agreement does not seem to be affected by more than 3 kids,
        /// where custody is imported from the DB. The test case had 4 kids with custody
        /// between mom and dad, 2 each. Expected behavior should be that the payor's calculated
        /// child support reflects the physical split times total child support.
        /// </summary>
        [Test]
        public void CustodyOfMoreThanThreeKidsTest()
        {
            const string testCaseTitle = "BZ3143";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual(12,pCase.AllChildren.Count);
                // A multiplier of 1.0 is expected when the saved version value is supported.
                Assert.AreEqual(1.0,pCase.P1Settings.StateTaxMultiplier);
            }
        }
        #endregion //CustodyOfMoreThanThreeKidsTest

        #region UnsupportedVersionValueTest

        /// <summary>
        /// Verifies fix if a version value is not supported in the import.
        /// </summary>
        /// <remarks>
        /// Shows warning for db version values which are unsupported, and sets the term
        ///"Gross income" to 6.0% (C18) without the variable lookups which use the multiplier.
        /// </remarks>
        [Test]
        public void UnsupportedVersionValueTest()
        {
            const string testCaseTitle = "BZ3142";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // An unsupported saved value is reported as a message on the case rather than
                // thrown, so the import still finishes.
                Assert.IsTrue(pCase.Messages.Count > 0);
                // With an unsupported version value the state tax multiplier is set to this fixed
                // rate instead of a looked-up one, and state taxes stay included.
                Assert.AreEqual(0.05, pCase.P1Settings.StateTaxMultiplier);
                Assert.IsTrue(pCase.P1Settings.IncludeStateTaxes);
            }
        }
        #endregion //UnsupportedVersionValueTest

        #region UnsupportedUserExemptionTreatmentTest

        /// <summary>
        /// Verifies warning occurs with unsupported value for treatment of user exemptions
        /// </summary>
        [Test]
        public void UnsupportedUserExemptionTreatmentTest()
        {
            const string testCaseTitle = "BZ3141";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                // Only the presence of a warning is checked; the values imported with it are not.
                Assert.IsTrue(pCase.Messages.Count > 0);
            }
        }
        #endregion //UnsupportedUserExemptionTreatmentTest

        #region CustomSsMultiplesTest

        /// <summary>
        /// Verifies import of custom(user-specified) SS he and le multiples
        /// </summary>
        [Test]
        public void CustomSsMultiplesTest()
        {
            const string testCaseTitle = "BZ3139";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual("Formula", pCase.SpousalSupportMethod);
                // Custom multiples are imported as decimals, even while the spousal support method
                // stays on the formula.
                Assert.AreEqual(0.10m, pCase.CustomSsHeMultiple);
                Assert.AreEqual(0.60m, pCase.CustomSsLeMultiple);
            }
        }
        #endregion //CustomSsMultiplesTest

        #region ConvertedCaseChildCountTest

        /// <summary>
        /// Verifies import of a test cae convereted from Excel to database
        /// which seems to show the wrong number of children.
        /// </summary>
        /// <remarks>
        /// change in Excel from "1b_whole_dlb_made.xlsm" which 
        /// was missing BN43(the number of kids),
        /// to the current input form,1a_...
        /// </remarks>
        [Test]
        public void ConvertedCaseChildCountTest()
        {
            const string testCaseTitle = "Wife_One_Kid";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual(1, pCase.AllChildren.Count);
            }
        }
        #endregion //ConvertedCaseChildCountTest

        #region ConvertedCaseEmployerWagesTest

        /// <summary>
        /// Verifies import of a test case converted from Excel to database
        /// which seems to ignore the field, don't count employer
        /// wages in adjusted hardship income.
        /// </summary>
        [Test]
        public void ConvertedCaseEmployerWagesTest()
        {
            const string testCaseTitle = "BZ3134";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual(4992,pCase.P1.Wages);
            }
        }
        #endregion //ConvertedCaseEmployerWagesTest

        #region ConvertedCaseMiscIncomeAndNolTest

        /// <summary>
        /// Verifies import of a test cae convereted from Excel to database
        /// which seems to want to use the "step" formula value rather than
        /// the state sales tax value in C36 for the state sales tax deduction.
        /// </summary>
        /// <remarks>
        /// a) State tax computed from Misc income shoudl be zero
        /// 
        /// b) Carryover NOL should be negative - 20
        /// </remarks>
        [Test]
        public void ConvertedCaseMiscIncomeAndNolTest()
        {
            const string testCaseTitle = "BZ3136";

            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual(0m, pCase.P1.MiscTaxableIncome);
                // A carryover operating loss is stored as a negative value, here minus 20.
                Assert.AreEqual(-20, pCase.P1.CaNetOperatingLoss);
            }
        }
        #endregion //ConvertedCaseMiscIncomeAndNolTest

        #region LegacyTermFbi69Test

        /// <summary>
        /// Verifies import of a case with a legacy term FBI69 
        /// Converted from legacy Visual Basic form
        /// </summary>
        /// <remarks>
        /// This case seems to substitute OL6 for OL5 and fails
        /// </remarks>
        [Test]
        public void LegacyTermFbi69Test()
        {
            const string testCaseTitle = "BZ-3162";
            using (var taxDatabase = new SupportTaxDatabase(dbPath))
            {
                // Imputed income for the second partner is expected to be positive 252.
                const decimal othersImputation = 252;
                var pCase = taxDatabase.ToSupportCase(testCaseTitle);
                Assert.AreEqual(12, pCase.P1.Wages);
                Assert.AreEqual(24, pCase.P1.SelfEmployedIncome);
                Assert.AreEqual(36, pCase.P1.MiscTaxableIncome);
                Assert.AreEqual(48, pCase.P1.ImputedIncomeForCs);
                Assert.AreEqual(60, pCase.P2.MiscNonTaxableIncome);
 
                //  the two cases being compared in the spreadsheet have a different
                //  math computation of the imputed amount
                Assert.AreEqual(othersImputation, pCase.P2.ImputedIncomeForCs);
                    //  their number says, -252 but that is not what their spreadheet says
                Assert.AreEqual(othersImputation, pCase.P2.ImputedIncomeForCs);
                Assert.AreEqual(othersImputation, pCase.P2.ImputedIncomeForCs);
            }
        }
        #endregion //LegacyTermFbi69Test
    }
}
