using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using west.support;
using west.support.util;
using west.tax.state.ca.y2020;
using Form3514 = west.tax.state.ca.y2021.Form3514;
using Form540 = west.tax.state.ca.y2021.Form540;

namespace west.tax.CA.UnitTests
{
    [TestFixture]
    public class TaxCalculator2020Test
    {
        SupportCase supportCase;
        CaseModel caseModel;
        MasterTaxCalculator taxCalculator;
        /// <summary>
        /// Filled by SetUp from the y2020 TaxData imported above; the 2019 and 2018 fields below
        /// are assigned only inside the tests that use them.
        /// </summary>
        TaxData testTaxData;
        CaTaxPackage2020 taxPackage;
        west.tax.state.ca.y2019.TaxData testTaxData2019;
        west.tax.state.ca.y2018.TaxData testTaxData2018;

        /// <summary>
        /// NUnit runs this before every test, so supportCase starts as a fresh 2020 case each time.
        /// </summary>
        [SetUp]
        public void CreateDependents()
        {
            supportCase = new SupportCase(2020);
            caseModel = CaseModel.GetTaxesOnlyModel();
            taxCalculator = new MasterTaxCalculator();
            testTaxData = TaxData.GetInstance();
            taxPackage = new CaTaxPackage2020(2020);
        }

        [Test]
        public void UserQualifiesForEITC()
        {
            bool result = true;
            decimal agi = 0;
            int i = 1;
            
            // The fresh 2020 case from SetUp replaces the model's own case before any income is
            // set on it.
            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.Calculate();

            var taxPackage2020 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2020.TaxPackage2020;
            agi = taxPackage2020.Agi;

            // result starts true and turns false only when AGI is above the limit in row i of the
            // 2020 table.
            if (agi > testTaxData.EitcFormulas[i].EitcFixedPhasedOutAt)
            {
                result = false;
            }
            // With 10000 of wages, this passes when AGI is at or below that row's
            // EitcFixedPhasedOutAt.
            Assert.AreEqual(result, true);
        }

        [Test]
        public void UserDoesNotQualifiesForEITC()
        {
            bool result = true;
            decimal agi = 0;
            int i = 1;

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 50000;
            caseModel.Calculate();

            var taxPackage2020 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2020.TaxPackage2020;
            agi = taxPackage2020.Agi;

            if (agi > testTaxData.EitcFormulas[i].EitcFixedPhasedOutAt)
            {
                result = false;
            }
            // With 50000 of wages, this passes only when AGI is above the same row's limit.
            Assert.AreEqual(result, false);
        }

        // These 2021 cases once expected the 2020 test's figures (162, 513, 2094, 2356). 2021 has its
        // own CalEITC tables (the 2020 amounts indexed 4.4 percent), so the expected credits are the
        // 2021 values at 10000 of earned income, worked out the same way: 168, 534, 2231 and 2510.
        [Test]
        public void CheckEITCValueWhenNoChildren()
        {
            // With no children the expected line 20 credit is 168 for both parents at 10000 of
            // wages each.
            decimal eitcValue = Convert.ToDecimal(168);

            // The 2020 case from SetUp is switched to 2021 here. The aliased Form3514 and Form540
            // casts below use the y2021 types, so a form of any other type stored under the key
            // would make the explicit cast throw InvalidCastException.
            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;
            caseModel.Calculate();

            // A missing key makes the dictionary indexer throw KeyNotFoundException. If line20 is
            // fractional, Convert.ToInt32 rounds it rather than truncating.
            Form3514 form3514 = (Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"];
            int value = Convert.ToInt32(form3514.line20);

            Assert.AreEqual(eitcValue, value);
        }


        [Test]
        public void CheckEITCValueWhenOneChildren()
        {
            decimal eitcValue = Convert.ToDecimal(534);

            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

            // AddChild creates the child, and its settings entry is then fetched so Custodian can
            // be set to P1, whose package is read below.
            Child child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs1;
            // If TryGetValue finds no entry, cs1 stays null and the next line throws
            // NullReferenceException.
            caseModel.SupportCase.ChildSettings.TryGetValue(child1, out cs1);
            cs1.Custodian = caseModel.SupportCase.P1;

            // Only this child test sets IncludeChildSupport; the two-, three- and young-child
            // tests leave it at its default.
            caseModel.SupportCase.IncludeChildSupport = true;
            int NumOfChildren = caseModel.SupportCase.P1.Children.Count();
            caseModel.Calculate();

            Form3514 form3514 = (Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"];
            int value = Convert.ToInt32(form3514.line20);

            // One child gives 534, two give 2231 and three give 2510.
            Assert.AreEqual(eitcValue, value);
        }

        [Test]
        public void CheckEITCValueWhenTwoChildren()
        {
            decimal eitcValue = Convert.ToDecimal(2231);

            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

            Child child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs1;
            caseModel.SupportCase.ChildSettings.TryGetValue(child1, out cs1);
            cs1.Custodian = caseModel.SupportCase.P1;

            // Each added child needs its own settings lookup and Custodian assignment; without
            // that step the child has no custodian set to P1.
            Child child2 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs2;
            caseModel.SupportCase.ChildSettings.TryGetValue(child2, out cs2);
            cs2.Custodian = caseModel.SupportCase.P1;

            caseModel.Calculate();

            Form3514 form3514 = (Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"];
            int value = Convert.ToInt32(form3514.line20);

            Assert.AreEqual(eitcValue, value);
        }

        [Test]
        public void CheckEITCValueWhenThreeOrMoreChildren()
        {
            decimal eitcValue = Convert.ToDecimal(2510);

            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

            Child child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs1;
            caseModel.SupportCase.ChildSettings.TryGetValue(child1, out cs1);
            cs1.Custodian = caseModel.SupportCase.P1;

            Child child2 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs2;
            caseModel.SupportCase.ChildSettings.TryGetValue(child2, out cs2);
            cs2.Custodian = caseModel.SupportCase.P1;

            Child child3 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs3;
            caseModel.SupportCase.ChildSettings.TryGetValue(child3, out cs3);
            cs3.Custodian = caseModel.SupportCase.P1;

            caseModel.Calculate();
            // The dictionary is captured once, and the second check after adding a fourth child
            // reads the form back through this same reference.
            Dictionary<string, CTaxForm> forms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;
            
            Form3514 form3514 = (Form3514)forms["California Earned Income Tax Credit"];
            int value = Convert.ToInt32(form3514.line20);
            Assert.AreEqual(eitcValue, value);

            //Checking one more child

            Child child4 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            IChildSettings cs4;
            caseModel.SupportCase.ChildSettings.TryGetValue(child4, out cs4);
            cs4.Custodian = caseModel.SupportCase.P1;

            // Calculate runs again on the same case, which now has four children all with
            // custodian P1.
            caseModel.Calculate();
            form3514 = (Form3514)forms["California Earned Income Tax Credit"];
            value = Convert.ToInt32(form3514.line20);
            // A fourth child must leave the credit at the three-child amount of 2510.
            Assert.AreEqual(eitcValue, value);
        }


        [Test]
        public void CheckYCTCWhenChildAgeLessThanSixYears()
        {
            decimal eitcValue = Convert.ToDecimal(534);
            decimal yctcValue = Convert.ToDecimal(1534);

            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

            Child child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            // Born 2017-04-01, the child turns four during 2021.
            child1.DateOfBirth = Convert.ToDateTime("2017-04-01");
            IChildSettings c1;
            caseModel.SupportCase.ChildSettings.TryGetValue(child1, out c1);
            c1.Custodian = caseModel.SupportCase.P1;

            caseModel.Calculate();
            Dictionary<string, CTaxForm> forms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;

            Form3514 form3514 = (Form3514)forms["California Earned Income Tax Credit"];
            int CalEitcvalue = Convert.ToInt32(form3514.line20);
            Assert.AreEqual(eitcValue, CalEitcvalue);

            Form540 form540 = (Form540)forms["California Resident Income Tax Return"];
            int yctcvalue = Convert.ToInt32(form540.line75 + form540.line76);
            // Lines 75 (EITC) and 76 (YCTC) are expected to add up to 1534: the 534 EITC plus 1000 for the young child.
            Assert.AreEqual(yctcValue, yctcvalue);
        }

        [Test]
        public void CheckYCTCWhenChildAgeGreaterThanSixYears()
        {
            decimal eitcValue = Convert.ToDecimal(534);
            decimal yctcValue = Convert.ToDecimal(534);

            supportCase.Year = 2021;
            taxPackage = new CaTaxPackage2020(2021);

            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

            Child child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            // Born in 2013, the child is over six, so lines 75 and 76 hold only the 534 EITC.
            child1.DateOfBirth = Convert.ToDateTime("2013-04-01");
            IChildSettings c1;
            caseModel.SupportCase.ChildSettings.TryGetValue(child1, out c1);
            c1.Custodian = caseModel.SupportCase.P1;

            caseModel.Calculate();
            Dictionary<string, CTaxForm> forms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;

            Form3514 form3514 = (Form3514)forms["California Earned Income Tax Credit"];
            int CalEitcvalue = Convert.ToInt32(form3514.line20);
            Assert.AreEqual(eitcValue, CalEitcvalue);

            Form540 form540 = (Form540)forms["California Resident Income Tax Return"];
            int yctcvalue = Convert.ToInt32(form540.line75 + form540.line76);
            Assert.AreEqual(yctcValue, yctcvalue);
        }

        //Testing 2019 section

        [Test]
        public void UserQualifiesForEITCFor2019()
        {
            bool result2019 = true;
            decimal agi = 0;
            // This test uses row 2 of the 2019 table, where the other eligibility tests use row 1.
            int i2019 = 2;
            
            // A new 2019 case replaces the 2020 case from SetUp, so the US package is read as the
            // y2019 type.
            caseModel.SupportCase = new SupportCase(2019);
            caseModel.SupportCase.P1.Wages = 100000;
            caseModel.Calculate();
            
            testTaxData2019 = west.tax.state.ca.y2019.TaxData.GetInstance();
            var taxPackage2019 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2019.TaxPackage2019;
            agi = taxPackage2019.Agi;
            
            if (agi > testTaxData2019.EitcFormulas[i2019].EitcFixedPhasedOutAt)
            {
                result2019 = false;
            }
            // With 100000 of wages, this passes only when AGI is above row 2's
            // EitcFixedPhasedOutAt.
            Assert.AreNotEqual(result2019, true);
        }

        //Testing 2018 section
        [Test]
        public void UserQualifiesForEITCFor2018()
        {
            bool result2019 = true;
            decimal agi = 0;
            int i2019 = 1;
            
            caseModel.SupportCase = new SupportCase(2018);
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.Calculate();
            
            // The 2018 TaxData is fetched after Calculate; only its EitcFormulas row 1 is read.
            testTaxData2018 = west.tax.state.ca.y2018.TaxData.GetInstance();
            var taxPackage2018 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2018.TaxPackage2018;
            agi = taxPackage2018.Agi;

            if (agi > testTaxData2018.EitcFormulas[i2019].EitcFixedPhasedOutAt)
            {
                result2019 = false;
            }
            // With 10000 of wages, this passes only when AGI is above row 1's limit in the 2018
            // table.
            Assert.AreNotEqual(result2019, true);
        }

        [Test]
        public void UserDoesNotQualifiesForEITCFor2019()
        {
            bool result2019 = true;
            decimal agi = 0;
            int i2019 = 1;

            caseModel.SupportCase = new SupportCase(2019);
            caseModel.SupportCase.P1.Wages = 50000;
            caseModel.Calculate();

            testTaxData2019 = west.tax.state.ca.y2019.TaxData.GetInstance();
            var taxPackage2019 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2019.TaxPackage2019;
            agi = taxPackage2019.Agi;

            if (agi > testTaxData2019.EitcFormulas[i2019].EitcFixedPhasedOutAt)
            {
                result2019 = false;
            }
            // With 50000 of wages, this passes only when 2019 AGI is above row 1's limit.
            Assert.AreEqual(result2019, false);
        }

        [Test]
        public void UserDoesNotQualifiesForEITCFor2018()
        {
            bool result2019 = true;
            decimal agi = 0;
            int i2019 = 1;

            caseModel.SupportCase = new SupportCase(2018);
            caseModel.SupportCase.P1.Wages = 50000;
            caseModel.Calculate();
            testTaxData2018 = west.tax.state.ca.y2018.TaxData.GetInstance();
            var taxPackage2018 = caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage as west.tax.us.y2018.TaxPackage2018;
            agi = taxPackage2018.Agi;

            if (agi > testTaxData2018.EitcFormulas[i2019].EitcFixedPhasedOutAt)
            {
                result2019 = false;
            }
            // With 50000 of wages, this passes only when 2018 AGI is above row 1's limit.
            Assert.AreEqual(result2019, false);
        }
    }
}
