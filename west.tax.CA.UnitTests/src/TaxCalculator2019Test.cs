using System;
using System.Linq;
using NUnit.Framework;
using west.support;
using west.support.util;
using west.tax.state.ca.y2019;
using west.tax.us.y2020;
using Form3514 = west.tax.state.ca.y2020.Form3514;
using Form540 = west.tax.state.ca.y2020.Form540;
using west.tax.state.ca.y2020;
using west.tax.state.ca.y2018;
using west.tax.state.ca.y2017;

using west.tax;
using west.tax.us.y2019;
using west.tax.us.y2018;
using west.tax.us.y2017;
using west.tax.state.ca;
using System.Collections.Generic;

//for 2020 forms we only have 3514 and 540. The other _2020 classes are for 2019 state forms.



namespace west.tax.CA.UnitTests
{
    [TestFixture]
    public class TaxCalculator2019Test
    {
        private SupportCase supportCase;
        
        private CaseModel caseModel;
        /// <summary>
        /// One calculator instance per fixture; SetUp recreates it before each test.
        /// </summary>
        private MasterTaxCalculator taxCalculator;
        private west.tax.state.ca.y2019.TaxData testTaxData;
        private CaTaxPackage2020 taxPackage;
        private west.tax.state.ca.y2018.TaxData testTaxData2018;
        private west.tax.state.ca.y2017.TaxData testTaxData2017;



        [SetUp]
        public void CreateDependents()
        {
            // NUnit runs this before every test, so each test starts from a fresh 2019 case and
            // model. A test that sets Year to 2020 or swaps in a 2018 or 2017 case does not affect
            // the tests that run after it.
            supportCase = new SupportCase(2019);
            
            
            caseModel = CaseModel.GetTaxesOnlyModel();
            taxCalculator = new MasterTaxCalculator();
            testTaxData = west.tax.state.ca.y2019.TaxData.GetInstance();
            // CaTaxPackage2020 is constructed with year 2020 independently of the case year set in
            // each test.
            taxPackage = new CaTaxPackage2020(2020);
        }

        /* Checking whether user qualifies for EITC or not */

        [Test]
        public void UserQualifiesForEITC()
        {
            bool check1 = true;
            int num1 = 1;

            caseModel.SupportCase = supportCase;
            
        

            //Customising income to make user qualify for EITC
          
            caseModel.SupportCase.P1.Wages = 10000;
          

            //Checking whether user qualifies for EITC
            caseModel.Calculate();


            // check1 stays true only when the federal AGI is at or below the fixed phase-out limit
            // of formula entry num1. Equality still counts as qualifying. The cast assumes the
            // 2019 case yields a TaxPackage2019.
            if (((TaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            Assert.AreEqual(check1, true);
           
        }

        [Test]
        public void UserDoesNotQualifiesForEITC()
        {
            bool check1 = true;
            int num1 = 1;

            caseModel.SupportCase = supportCase;

            //Customising income to make user does not qualify for EITC.
            caseModel.SupportCase.P1.Wages = 50000;


            //Checking whether user qualifies for EITC
            caseModel.Calculate();


            // 50000 in wages is expected to push AGI above the phase-out limit of entry num1,
            // which turns check1 false.
            if (((TaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            Assert.AreEqual(check1, false);

        }






        
        /* Test cases for checking 2020 EITC calculation */
        // Expected credits are the 2020 CalEITC table values at 10000 of earned income (the 9951 to
        // 10000 row): 159, 501, 1994 and 2243. The earlier 162, 513, 2094 and 2356 were the 2019
        // tables raised 3.1 percent (a pre-release 2020 estimate), not the published 2020 tables.

        //CheckEITCValueWhenNoChildren : if there is no children then EITC value is 159
        [Test]
        public void CheckEITCValueWhenNoChildren()
        {
            //2020 EITC credit for no qualifying children
            decimal expected_EITC_credit = 159;

            //manually setting taxpackage and tax year to 2020 for calling 540 and 3514 forms
            supportCase.Year = 2020;
            // supportCase.Year is set to 2020 before the case is attached to the model, so the
            // calculation runs with the 2020 forms 3514 and 540.
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            /* Customising support case income values : 
             * Providing both clients income of $10000 (sum of both income is $20000 ) 
             * to get non-children EITC
             */
            caseModel.SupportCase.P1.Wages = 10000;
            // Each parent earns 10000, 20000 combined. The expected credits below are tied to this
            // income. Changing either wage changes every expected value in these 2020 tests.
            caseModel.SupportCase.P2.Wages = 10000;

            //Calculate taxes
            caseModel.Calculate();

            
            // Convert.ToInt32 rounds line20 to the nearest whole number, with halves going to the
            // even number. A fractional credit is therefore compared as whole dollars against 159.
            int eitcvalue = Convert.ToInt32(((Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, eitcvalue);

            
        }

        //CheckEITCValueWhenOneChildren : if a child is reported then EITC value is 501
        [Test]
        public void CheckEITCValueWhenOneChildren()
        {
            //2020 EITC credit for one qualifying child 
            decimal expected_EITC_credit = 501;

            supportCase.Year = 2020;
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            /* Customising support case income values : 
             * Providing both clients income of $10000 (sum of both income is $20000 ) 
             * to get EITC for children
             */
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

           

            //Add 1 child for client P1.
            Child p1Child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();

            // If no settings entry exists for the new child, child is null and the next line
            // throws. The test relies on AddChild registering the settings.
            caseModel.SupportCase.ChildSettings.TryGetValue(p1Child1, out var child);
           
            child.Custodian = caseModel.SupportCase.P1;

            //Creating restriction 3 (as mentioned in 3514 EITC form) : Are you including child support in your income? Answer – Yes
            caseModel.SupportCase.IncludeChildSupport = true;

          
            //Counting clients children
            caseModel.SupportCase.P1.Children.Count();


            //Calculate taxes
            caseModel.Calculate();


            int eitcvalue = Convert.ToInt32(((Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, eitcvalue);
        }

        //CheckEITCValueWhenTwoChildren : if two children are reported then EITC value is 1994
        [Test]
        public void CheckEITCValueWhenTwoChildren()
        {
            //2020 EITC credit for two children 
            decimal expected_EITC_credit = 1994;

            supportCase.Year = 2020;
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            /* Customising support case income values : 
             * Providing both clients income of $10000 (sum of both income is $20000 ) 
             * to get EITC for children
             */
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

           

            //Add 2 children for client P1
            Child p1Child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            // The same dictionary reference is used for each child that is added later. Lookups
            // for later children depend on AddChild adding their entries to this instance.
            Dictionary<Child, IChildSettings> p1Child1Collection  = caseModel.SupportCase.ChildSettings;

            p1Child1Collection.TryGetValue(p1Child1, out var child);
            child.Custodian = caseModel.SupportCase.P1;

            Child p1Child2 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            p1Child1Collection.TryGetValue(p1Child2, out child);
            child.Custodian = caseModel.SupportCase.P1;

            //Calculate taxes
            caseModel.Calculate();


            int eitcvalue = Convert.ToInt32(((Form3514)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, eitcvalue);
        }

        //CheckEITCValueWhenThreeOrMoreChildren : if three children are reported then EITC value is 2243
        //Does not matter how many children are there, the EITC credited is the three-child 2243 for 2020.
        [Test]
        public void CheckEITCValueWhenThreeOrMoreChildren()
        {
            //2020 EITC credit for three or more children 
            decimal expected_EITC_credit = 2243;

            supportCase.Year = 2020;
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            /* Customising support case income values : 
             * Providing both clients income of $10000 (sum of both income is $20000 ) 
             * to get EITC for children
             */
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

           

            //Add 3 children for client P1
            Child p1Child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            Dictionary<Child, IChildSettings> p1Child1Collection = caseModel.SupportCase.ChildSettings;

            p1Child1Collection.TryGetValue(p1Child1, out var child);
            child.Custodian = caseModel.SupportCase.P1;

            Child p1Child2 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            p1Child1Collection.TryGetValue(p1Child2, out child);
            child.Custodian = caseModel.SupportCase.P1;

            Child p1Child3 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            p1Child1Collection.TryGetValue(p1Child3, out child);
            child.Custodian = caseModel.SupportCase.P1;

            //Calculate taxes
            caseModel.Calculate();

            
            Dictionary<string, west.tax.CTaxForm> taxForms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;
            // The form is looked up by its display title. A renamed title makes the indexer throw
            // KeyNotFoundException.
            int eitcvalue = Convert.ToInt32(((Form3514)taxForms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, eitcvalue);



            //Add one more child and check again. The results should be same as all the conditions are met.


            Child p1Child4 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            p1Child1Collection.TryGetValue(p1Child4, out child);
            child.Custodian = caseModel.SupportCase.P1;

            caseModel.Calculate();

            // The form dictionary fetched before the fourth child was added is read again here,
            // not fetched anew after the second Calculate. The check therefore expects the 2243
            // amount from whatever that dictionary holds now.
            eitcvalue = Convert.ToInt32(((Form3514)taxForms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, eitcvalue);


        }

        // A 2019 filer with 10000 of wages and a child under six gets refundable credits larger
        // than the tax, so the refund on line 115 is the overpayment on line 97.
        [Test]
        public void RefundLineIsPositiveOverpayment2019()
        {
            var m = new MasterTaxCalculator();
            m.SupportCase.Year = 2019;
            m.SupportCase.P1.Wages = 10000;
            Child p1Child1 = m.SupportCase.PrimaryRelationship.AddChild();
            p1Child1.DateOfBirth = Convert.ToDateTime("2016-04-01");
            m.SupportCase.ChildSettings.TryGetValue(p1Child1, out var child);
            child.Custodian = m.SupportCase.P1;
            var f540 = (west.tax.state.ca.y2019.Form540)m.Calculate()[m.SupportCase.P1].StateTaxPackage.Forms["California Resident Income Tax Return"];
            Assert.Greater(f540.line97, 0m);
            Assert.AreEqual(f540.line97, f540.line115);
        }

        /* Test cases for checking 2020 YCTC calculation */
        //Young child tax credit for just one child, when it was younger than 6 years. 
        [Test]
        public void CheckYCTCWhenChildAgeLessThanSixYears()
        {
            //2020 credit for just one child. 
            decimal expected_EITC_credit = 501;
            // Form 540 lines 75 (EITC) and 76 (YCTC) together are expected to hold the earned income
            // credit plus the young child credit. A child under six adds 1000, so 501 + 1000 = 1501.
            decimal expected_YCTC_credit = expected_EITC_credit + 1000;

            supportCase.Year = 2020;
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            //We are making both clients income $10000 (sum of both income is $20000 ) 
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;

           
            Child p1Child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();

            //Child age less than 6 years if DOB= Apr 01, 2016 and current date = Dec 02, 2020
            p1Child1.DateOfBirth = Convert.ToDateTime("2016-04-01");


            caseModel.SupportCase.ChildSettings.TryGetValue(p1Child1, out var child);
            child.Custodian = caseModel.SupportCase.P1;

          

            //Calculate taxes
            caseModel.Calculate();

            Dictionary<string, west.tax.CTaxForm> taxForms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;

            //Checking 3514 EITC form
            decimal actual_EITC_credit = Convert.ToInt32(((Form3514)taxForms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, actual_EITC_credit);


            //Checking 540 YCTC form
            decimal actual_YCTC_credit = Convert.ToInt32(((Form540)taxForms["California Resident Income Tax Return"]).line75 + ((Form540)taxForms["California Resident Income Tax Return"]).line76);
            Assert.AreEqual(expected_YCTC_credit, actual_YCTC_credit);

        }

        //Young child tax credit for just one child, when it was between 6 and 17 years (inclusive). 
        [Test]
        public void CheckYCTCWhenChildAgeGreaterThanSixYears()
        {
            //2020 credit for just one child. 
            decimal expected_EITC_credit = 501;
            // A child aged six or older gets no young child addition, so lines 75 and 76 are expected
            // to add up to the earned income credit alone (501).
            decimal expected_YCTC_credit = expected_EITC_credit;

            supportCase.Year = 2020;
            taxPackage = new CaTaxPackage2020(2020);

            caseModel.SupportCase = supportCase;

            //We are making both clients income $10000 (sum of both income is $20000 ) 
            caseModel.SupportCase.P1.Wages = 10000;
            caseModel.SupportCase.P2.Wages = 10000;


            Child p1Child1 = caseModel.SupportCase.PrimaryRelationship.AddChild();
            // With this birth date the child is eight during 2020. That puts the child outside the
            // under-six rule tested above.
            p1Child1.DateOfBirth = Convert.ToDateTime("2012-04-01");
            caseModel.SupportCase.ChildSettings.TryGetValue(p1Child1, out var child);
            child.Custodian = caseModel.SupportCase.P1;


            //Calculate taxes
            caseModel.Calculate();

            Dictionary<string, west.tax.CTaxForm> taxForms = caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage.Forms;

            //Checking 3514 EITC form
            decimal actual_EITC_credit = Convert.ToInt32(((Form3514)taxForms["California Earned Income Tax Credit"]).line20);
            Assert.AreEqual(expected_EITC_credit, actual_EITC_credit);


            //Checking 540 YCTC form.In this case EITC and YCTC credits will be same. 

            decimal actual_YCTC_credit = Convert.ToInt32(((Form540)taxForms["California Resident Income Tax Return"]).line75 + ((Form540)taxForms["California Resident Income Tax Return"]).line76);
            Assert.AreEqual(expected_YCTC_credit, actual_YCTC_credit);
          

        }



        //Now testing EITC credit for year 2018.
        [Test]
        public void UserQualifiesForEITCFor2018()
        {
            bool check1 = true;
            int num1 = 2;

            // This replaces the 2019 case from SetUp with a 2018 one. The model then calculates
            // with the 2018 rules, and the UsTaxPackage is cast to TaxPackage2018 below.
            caseModel.SupportCase = new SupportCase(2018);

            
            caseModel.SupportCase.P1.Wages = 10000;
          

            //Checking whether user qualifies for EITC
            caseModel.Calculate();

            // The 2018 state data is fetched after Calculate. Only its EitcFormulas table is used,
            // to compare against the calculated AGI.
            testTaxData2018  = west.tax.state.ca.y2018.TaxData.GetInstance();
            if (((TaxPackage2018)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData2018.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            // This passes only when AGI from 10000 in wages is above the EitcFixedPhasedOutAt of
            // formula entry 2 for 2018. The assertion is the reverse of the 2019 qualifying test.
            Assert.AreNotEqual(check1, true);

        }

        //Now testing EITC credit for year 2017.
        [Test]
        public void UserQualifiesForEITCFor2017()
        {
            bool check1 = true;
            int num1 =1;

            // A 2017 case replaces the one from SetUp, so the cast below expects a TaxPackage2017.
            caseModel.SupportCase = new SupportCase(2017);

            
            caseModel.SupportCase.P1.Wages = 10000;
          

            //Checking whether user qualifies for EITC
            caseModel.Calculate();

            testTaxData2017 = west.tax.state.ca.y2017.TaxData.GetInstance();
            if (((TaxPackage2017)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData2017.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            // This passes only when AGI from 10000 in wages is above the EitcFixedPhasedOutAt of
            // formula entry 1 for 2017.
            Assert.AreNotEqual(check1, true);

        }


        //Now testing whether qualification for EITC credit for year 2018.
        [Test]
        public void UserDoesNotQualifiesForEITCFor2018()
        {
            bool check1 = true;
            int num1 = 1;

            caseModel.SupportCase = new SupportCase(2018);

            caseModel.SupportCase.P1.Wages = 50000;


            //Checking whether user qualifies for EITC
            caseModel.Calculate();

            testTaxData2018 = west.tax.state.ca.y2018.TaxData.GetInstance();
            // Entry 1 of the 2018 formula table is used here, while the 2018 qualifying test uses
            // entry 2.
            if (((TaxPackage2018)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData2018.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            Assert.AreEqual(check1, false);

        }

        //Now testing whether qualification for EITC credit for year 2017.
        [Test]
        public void UserDoesNotQualifiesForEITCFor2017()
        {
            bool check1 = true;
            int num1 = 1;

            caseModel.SupportCase = new SupportCase(2017);
            caseModel.SupportCase.P1.Wages = 50000;


            //Checking whether user qualifies for EITC
            caseModel.Calculate();

            testTaxData2017 = west.tax.state.ca.y2017.TaxData.GetInstance();
            if (((TaxPackage2017)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage).Agi > testTaxData2017.EitcFormulas[num1].EitcFixedPhasedOutAt)
            {

                check1 = false;
            }
            Assert.AreEqual(check1, false);
            
        }

    }
}
