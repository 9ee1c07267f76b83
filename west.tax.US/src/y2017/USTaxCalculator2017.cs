using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using west.tax;
using west.support;

namespace west.tax.us.y2017
{
    [TaxCalculator(Jurisdiction.US, 2017)]
    public class USTaxCalculator2017 : USTaxCalculatorBase
    {
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;

        #region Constructors
        public USTaxCalculator2017()
            : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, IChildSettings>(), null)
        {
            // Labels are filled in on each construction. The label text lives in the form Descr
            // arrays, so each call rewrites the token at the given positions.
            SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }

        public USTaxCalculator2017(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2017)
        {
            SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }

        public USTaxCalculator2017(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
          Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            SetLabelDescriptionAsPerYear();
            this.SetYearInLabelDescription();
        }

        /// <summary>
        /// This function will update the line labels with values according to the current tax data.
        /// </summary>
        private void SetLabelDescriptionAsPerYear()
        {
            this.SetDividendCaptailGainLabels();
            this.SetForm6251Labels();
            this.SetEICWSLabels();
            this.SetFormSchedALabels();
            this.SetFormAMTexemptionWSLabels();
            this.SetFormSchedDWSLabels();
            this.SetFormStudentLoanInterestWS();
        }

        /// <summary>
        /// This function will update the labels of Student Loan Interest Deduction Ws
        /// </summary>
        private void SetFormStudentLoanInterestWS()
        {
            //Setting label Student Loan interest deduction for single
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);//Student Loan Interest Deduction Worksheet
            
            //Setting label Student Loan interest deduction for mfj
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);//Student Loan Interest Deduction Worksheet
        }

        /// <summary>
        /// This function will update the labels of Form SchedD Ws
        /// </summary>
        private void SetFormSchedDWSLabels()
        {
            /// Setting label 0 -15,100
            SetLabels(ref SchedDTaxWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 8);
            SetLabels(ref SchedDTaxWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 17);
           
            /// Setting label 1 - 425,801
            SetLabels(ref SchedDTaxWs.Descr[18], 
                Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracket(0.33M).IncomeThreshold.ToString("C0"), 7);
            SetLabels(ref SchedDTaxWs.Descr[18], 
                Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule.getBracket(0.33M).IncomeThreshold.ToString("C0"), 10);
            SetLabels(ref SchedDTaxWs.Descr[18], 
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracket(0.33M).IncomeThreshold.ToString("C0"), 15);
            SetLabels(ref SchedDTaxWs.Descr[18], 
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracket(0.33M).IncomeThreshold.ToString("C0"), 24);

            /// Setting label 2 - 452,401
            SetLabels(ref SchedDTaxWs.Descr[25], 
                Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[25], 
                Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 4);
            SetLabels(ref SchedDTaxWs.Descr[25], 
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 9);
            SetLabels(ref SchedDTaxWs.Descr[25], 
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 18);
        }

        /// <summary>
        /// This function will update the labels of Form EIC QualWs
        /// </summary>
        private void SetEICWSLabels()
        {
            /// Getting the labels for Form EIC Qual Ws line 3.2
            SetLabels(ref EicQualWs.Descr[6], this.Data.EicInvestCap.ToString("C0"), 6);
            SetLabels(ref EicQualWs.Descr[12], this.getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            SetLabels(ref EicQualWs.Descr[12], ("(" + this.getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0")), 13);
        }

        /// <summary>
        /// This function will update the labels of the Qualified Dividends and Capital Gain Tax Ws
        /// </summary>
        private void SetDividendCaptailGainLabels()
        {
           
            /// Setting label 1 - 77,200
            SetLabels(ref DivCgWs.Descr[7], 
                Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[7], 
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 8);
            SetLabels(ref DivCgWs.Descr[7], 
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 16);
            
            /// Setting label 2 - 479,151
            SetLabels(ref DivCgWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[14], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 4);
            SetLabels(ref DivCgWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 9);
            SetLabels(ref DivCgWs.Descr[14], 
                Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 17);
        }
        private void SetForm6251Labels()
        {
            /// Getting the labels for Form6251 Line 4
            SetLabels(ref Form6251.Descr[(int)Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);

            /// Getting the labels for Form6251 Line 7
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0")), 85);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0")), 106);

            /// Getting the labels for Form6251 Line 18
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0")), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0")), 28);

            /// Setting label 1 - 77,200
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.15M)[1].ToString("C0"), 17);

            /// Setting label 2 - 479,151
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracketIncomeRange(0.35M)[1].ToString("C0"), 18);

            /// Getting the labels for Form6251 Line 39
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0")), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], ("(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0")), 28);
        }
        private void SetFormAMTexemptionWSLabels()
        {
            /// Getting the labels for Form AMT Exemption worksheet line 1
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            
            /// Getting the labels for Form AMT Exemption worksheet line 3
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);
        }

        /// <summary>
        /// This function will update the year shown in the line labels of the forms.
        /// </summary>
        private void SetYearInLabelDescription()
        {
            this.SetForm1040Labels();
            this.SetFormSched3Labels();
            this.SetForm2441Labels();
            this.SetFormEicQualWsLabels();
            this.SetFormStuLoanIntDedWS();
        }

        /// <summary>
        /// This function will update the year at Student Loan Ded Ws year declaration line
        /// </summary>
        private void SetFormStuLoanIntDedWS()
        {
            //Updating line labels for Student Loan Interest deduction Worksheet
            this.SetLabels(ref FedStudentLoanDeductionWs.Descr[0], this.Year.ToString(), 7);
        }

        /// <summary>
        /// This function will update  Form EIC QUAL WS labels
        /// </summary>
        private void SetFormEicQualWsLabels()
        {
            //Setting label value after substituting - Form EIC Qual Ws - Line: 3.1
            this.SetLabels(ref EicQualWs.Descr[6], "(" + this.Year + ")?", 7);

            //Setting label value  after substituting - Form EIC Qual Ws - Line: 3.3 EIC spouse line
            this.SetLabels(ref EicQualWs.Descr[14], this.Year + "?", 17);
        }

        /// <summary>
        /// This function will substitute given year at Form1040
        /// </summary>
        private void SetForm1040Labels()
        {
            //Setting label value for Form 1040 Line no 51
            this.SetLabels(ref Form1040.Descr[51], this.Year.ToString(), 9);
        }

        /// <summary>
        /// This function will substitute given year at Sched3
        /// After substitution final values will be :  USTaxCalculatorBase.year; (USTaxCalculatorBase.year-1)
        /// </summary>
        private void SetFormSched3Labels()
        {
            //Setting label for Sched3 Line 10
            this.SetLabels(ref Sched3.Descr[10], this.Year.ToString(), 0);
            // The Schedule 3 label shows the current year at token 0 and the year before at token
            // 8.
            this.SetLabels(ref Sched3.Descr[10], (this.Year - 1).ToString(), 8);
        }

        /// <summary>
        /// This function will substitute percentage in Form SchedALabels at line 2
        /// </summary>
        private void SetFormSchedALabels()
        {
            //Substituting percentage in line 2
            this.SetLabels(ref SchedA.Descr[2], string.Format("{0:0.0}%", (Data.MedicalDeductionCap * 100)), 4);

            //Substituting AGI percentage in line 2
            this.SetLabels(ref SchedA.Descr[2], string.Format("({0})", Data.MedicalDeductionCap.ToString()), 5);            
        }

        /// <summary>
        /// This function will substitute given year at form 2441
        /// After substitution final values will be  (this.USTaxCalculatorBase.year - 1) this.USTaxCalculatorBase.year
        /// </summary>
        private void SetForm2441Labels()
        {
            //Setting year at form 2441
            this.SetLabels(ref Form2441.Descr[8], this.Year.ToString(), 7);

            //Setting previous and current year at form 2441
            this.SetLabels(ref Form2441.Descr[15], (this.Year - 1).ToString(), 13);
            this.SetLabels(ref Form2441.Descr[15], this.Year.ToString() + ",", 16);

            this.SetLabels(ref Form2441.Descr[18], this.Year.ToString() + "...", 11);

            this.SetLabels(ref Form2441.Descr[19], (this.Year - 1).ToString(), 9);
            this.SetLabels(ref Form2441.Descr[19], this.Year.ToString(), 13);

            this.SetLabels(ref Form2441.Descr[20], this.Year.ToString() + ".", 11);

            this.SetLabels(ref Form2441.Descr[22], this.Year.ToString(), 9);
        }

        /// <summary>
        /// helper method to set line label with appropriate data according to current year
        /// </summary>
        /// <param name="description">label that need to be updated</param>
        /// <param name="content">content that need to be substituted</param>
        /// <param name="index">index at placeholder will take place.</param>
        private void SetLabels(ref string description, string content, int index)
        {
            string[] tokens = description.Split(' ');
            // Labels are space-separated. The token at index is replaced, so a content string that
            // itself contains spaces shifts the positions of later tokens in the next call on the
            // same label.
            tokens[index] = content;
            description = String.Join(" ", tokens);
        }
        #endregion

        #region Properties

        /// <summary>
        /// lets you have access to instance of TaxData class to which it is inherited from.
        /// </summary>
        public static ITaxData TaxDataClass
        {
            get { return TaxData.GetInstance(); }
        }

        /// <summary>
        /// This is the handle for the tax data type being used in USTaxCalculator2017.
        /// </summary>
        public virtual ITaxData Data
        {
            get { return USTaxCalculator2017.TaxDataClass; }
        }

        /// <summary>
        /// CreateTaxPackage create object of TaxPackage2017
        /// </summary>
        /// <returns></returns>
        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2017();
        }

        /// <summary>
        /// This is the handle for properties of the type of filing status for the current instance of ITaxSettings. FilingStatus
        /// </summary>
        public FilingStatusData fsData
        {
            get
            {
                return Data.FilingStatusData[settings.FilingStatus];
            }
        }

        /// <summary>
        /// This is the handle for the federal state tax package being used in USTaxCalculator2017
        /// </summary>
        public TaxPackage2017 UsTaxPackage
        {
            get { return (TaxPackage2017)(this.mMasterTp.UsTaxPackage); }
        }

        /// <summary>
        /// This is the handle for the federal tax package being used in USTaxCalculator2017
        /// </summary>
        public TaxPackage2017 ustp
        {
            get { return this.UsTaxPackage; }
        }

        /// <summary>
        /// This is the handle for the state tax package being used in USTaxCalculator2017
        /// </summary>
        public TaxPackage StateTaxPackage
        {
            get { return this.mMasterTp.StateTaxPackage; }
        }

        /// <summary>
        ///  This is the handle for the state tax package being used in USTaxCalculator2017
        /// </summary>
        public TaxPackage statetp
        {
            get { return this.StateTaxPackage; }
        }

        /// <summary>
        /// This is the handle for the tax settings being used in USTaxCalculator2017
        /// </summary>
        public IUsTaxSettings UsTaxSettings
        {
            get { return (IUsTaxSettings)base.Settings; }
        }

        /// <summary>
        /// This is the handle for the tax settings being used in USTaxCalculator2017
        /// </summary>
        public IUsTaxSettings settings
        {
            get { return this.UsTaxSettings; }
        }

        /// <summary>
        /// This is the handle for the tax payer being used in USTaxCalculator2017
        /// </summary>
        public ITaxPayer payer
        {
            get { return base.Payer; }
        }

        /// <summary>
        /// This is the handle for the partner being used in USTaxCalculator2017
        /// </summary>
        public TaxPayerBase currentPartner { get; set; }
        #endregion

        #region Calculation Methods

        /// <summary>
        /// This method will calculate US tax.
        /// </summary>
        /// <returns>
        /// A master tax package which include taxes for both federal and state 
        /// </returns>
        public override MasterTaxPackage Calculate()
        {
            // A new package is created on every calculation, so nothing carries over from earlier
            // runs.
            this.mMasterTp.UsTaxPackage = this.CreateTaxPackage();

            ///<summary> This section refers to the filing status married filing jointly </summary>
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ///<remarks>We would calculate the payroll and se taxes for primary and spouse tax payer </remarks>
                calculatePayrollAndSeTaxes(this.payer.PrimaryPayer, this.ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(this.payer.TaxSpouse, this.ustp.SpousePayrollSeTaxes);
            }
            else
            {
                ///<remarks> Calculate the payroll and se taxes for tax payer </remarks>
                calculatePayrollAndSeTaxes(this.payer, this.ustp.PayrollSeTaxes);
            }
            ///<summary> 
            /// Calling function  qualifydependent to check whether it qualifies as 
            /// a dependent based on age and other criteria
            /// </summary>
            this.qualifyDependents();


            ///<summary> 
            /// Calling function determineDependentCount to assign the adjusted 
            /// value to the count of dependents as per the criteria
            /// </summary>
            this.determineDependentCount();

            this.calcForm1040();

            // Only Form 1040 lines are rounded. The schedules and worksheets keep their full
            // precision.
            RoundOffToNearestValue(this.ustp.F1040);
            return this.mMasterTp;
        }

        /// <summary>
        /// This function calculates the payroll and se taxes for a tax payer
        /// </summary>
        /// <param name="p">refers to the tax party</param>
        /// <param name="pseTaxes">the payroll and se taxes</param>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            IUsTaxSettings usTaxSettings = settings;

            ///<summary>
            /// This if block handles the case if return if MFJ having different settings 
            /// for Primary tax payer and Spouse
            /// </summary>
            if (settings.IsMfjIn)
            {
                // On joint returns with separate settings per partner, each partner's own settings
                // decide which taxes apply. p must be a Partner for this lookup.
                usTaxSettings = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            }

            // HSA contributions are subtracted from wages only for the social security and
            // Medicare amounts, not for the wage-base test.
            decimal payrollTaxableWages = p.PayrollTaxableWages;
            decimal hsaContribution = p.HealthSavingsAccountDeduction;
            decimal maxWages = Data.FicaBasis;
            
            
            // If social security is off or there are no wages, the full base stays open for
            // self-employment tax.
            pseTaxes.SetBasis = Data.FicaBasis;
            ///<summary>
            /// If payroll taxable wages exist then only we need to determine social security contribution
            /// </summary>
            if (usTaxSettings.IncludeSocialSecurity && payrollTaxableWages > 0.0M)
            {
                // Wages under the base leave the rest of the base for self-employment tax. For
                // example, a base of 127,200 and wages of 100,000 leave 27,200. Wages at or over
                // the base use it all.
                if (payrollTaxableWages <= maxWages)
                {
                    pseTaxes.SocialSecurity = (payrollTaxableWages - hsaContribution) * Data.FicaRate;
                    pseTaxes.SetBasis = maxWages - payrollTaxableWages;
                }
                else
                {
                    pseTaxes.SocialSecurity = maxWages * Data.FicaRate;
                    pseTaxes.SetBasis = 0.0M;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0.0M;
            }

            ///<summary> seIncome refers to the Self Employment Income Amount </summary>
            decimal seIncome = getSEincome(p) * Data.SelfEmpNetMult;

            ///<summary> variable includeSet refers to set flag of Include SE tax </summary>
            bool includeSet = usTaxSettings.IncludeSet && seIncome > Data.SelfEmpFloor;

            if (includeSet)
            {
                // The self-employment tax is applied only up to the wage base left after wages.
                if (seIncome <= pseTaxes.SetBasis)
                {
                    pseTaxes.SeTax = Data.SelfEmpRate * seIncome;
                }
                else
                {
                    pseTaxes.SeTax = Data.SelfEmpRate * pseTaxes.SetBasis;
                }
            }
            else
            {
                pseTaxes.SeTax = 0.0M;
            }


            ///<summary>
            /// This if block to caluclate Medicare DueToWages and Medicare DueToSe only if IncludeMedicare flag is set to true
            /// </summary>
            if (usTaxSettings.IncludeMedicare)
            {
                pseTaxes.MedicareDueToWages = payrollTaxableWages > 0.0M ? Data.MedicareWageRate * (payrollTaxableWages - hsaContribution) : 0.0M;

                // The self-employment Medicare part applies only when self-employment tax itself
                // applies.
                pseTaxes.MedicareDueToSe = includeSet && seIncome > 0.0M ? Data.MedicareSelfEmpRate * (seIncome) : 0.0M;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0.0M;
                pseTaxes.MedicareDueToSe = 0.0M;
            }
        }

        /// <summary>
        /// This property determines that filing status is count as spouse. 
        /// This is being used for married couple
        /// </summary>
        private bool IncludeSpouse { get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; } }

        /// <summary>
        /// Calculate Additional Medicare Tax for the tax payer
        /// </summary>
        /// <returns></returns>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            PayrollAndSETaxes primary = ustp.PayrollSeTaxes;
            ITaxPayer pTaxPayer = payer.PrimaryPayer;
            ITaxPayer sTaxPayer = IncludeSpouse ? payer.TaxSpouse : null;
            decimal retVal = 0.0M;

            Bracket bracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            ///<summary>
            /// If Bracket is null and Include Medicare flag is set to false
            /// then do not nedd to caluclate Additional Medicare Taxes
            /// </summary>
            if (bracket != null && settings.IncludeMedicare)
            {
                /// share of the primary tax payer
                decimal primarySplitFactor = 1.0M;

                decimal threshold = bracket.IncomeThreshold;
                decimal pTaxPayerSEincome = settings.IncludeSet ? Math.Max(pTaxPayer.SelfEmployedIncome, 0.0M) : 0.0M;
                decimal pTaxPayerGrossAmount = Math.Max(pTaxPayer.Wages, 0.0M) + pTaxPayerSEincome;
                decimal sTaxPayerGrossAmount = 0.0M;
                
                if (IncludeSpouse)
                {
                    decimal sTaxPayerSEincome = settings.IncludeSet ? Math.Max(sTaxPayer.SelfEmployedIncome, 0.0M) : 0.0M;
                    sTaxPayerGrossAmount = Math.Max(sTaxPayer.Wages, 0.0M) + sTaxPayerSEincome;

                    if (pTaxPayerGrossAmount != 0.0M || sTaxPayerGrossAmount != 0.0M)
                    {
                        // The surtax is split between spouses in proportion to gross wages plus
                        // self-employment income. When both are zero, the primary keeps the whole
                        // share.
                        primarySplitFactor = pTaxPayerGrossAmount / (pTaxPayerGrossAmount + sTaxPayerGrossAmount);
                    }
                }
                // The surtax applies to the combined amount above the filing status threshold. For
                // example, 260,000 over 250,000 at 0.9% gives 90.
                retVal = Math.Max((pTaxPayerGrossAmount + sTaxPayerGrossAmount - threshold), 0.0M) * bracket.TaxRate;
                primary.AdditionalMedicare = retVal * primarySplitFactor;
                if (IncludeSpouse && sTaxPayer != null)
                {
                    // The spouse gets the remainder, so the two shares always add up to the total.
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = retVal - primary.AdditionalMedicare;
                }
            }
            return retVal;
        }

        /// <summary>
        /// This Calculation is to check if user income qualifies for the Additional Medicare Tax 
        /// if yes then calculate the contribution to medicare
        /// </summary>
        /// <returns>Medicare Tax amount</returns>
        protected decimal calculateAdditionalMedicare()
        {
            Form8959 f8959 = ustp.F8959;
            FilingStatusData filingStatusData = this.Data.FilingStatusData[((TaxPackage)this.ustp).FilingStatus];
            //Key already created so no need to declare explicit instance.            
            f8959.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0.0M;
            }
            ///<summary> Medicare wages and tips </summary>
            f8959.line1 = this.NotLessThanZero(payer.Wages);
            f8959.line2 = 0.0M;
            f8959.line3 = 0.0M;
            // Lines 2 and 3 are zero, so line 4 equals the wages.
            f8959.line4 = f8959.SumRangeDec(Form8959.L1, Form8959.L3);
            f8959.line5 = filingStatusData.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line6 = this.NotLessThanZero(f8959.line4 - f8959.line5);
            f8959.line7 = f8959.line6 * filingStatusData.AdditionalMedicareBracket.TaxRate;
            f8959.line8 = this.NotLessThanZero(this.getSEincome(payer) * Data.SelfEmpNetMult);
            f8959.line9 = filingStatusData.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line10 = f8959.line4;
            // The self-employment threshold is reduced by wages already counted, so the same
            // threshold is not used twice.
            f8959.line11 = this.NotLessThanZero(f8959.line9 - f8959.line10);
            f8959.line12 = this.NotLessThanZero(f8959.line8 - f8959.line11);
            f8959.line13 = f8959.line12 * filingStatusData.AdditionalMedicareBracket.TaxRate;
            ///<summary> Include railroad retirement tax from worksheet amount, if any, as appropriate 
            /// in f8959.Line17 
            /// </summary>
            f8959.line18 = f8959.line7 + f8959.line13 + f8959.line17;
            f8959.line19 = 0.0M;
            f8959.line20 = f8959.line1;
            f8959.line21 = f8959.line20 * Data.MedicareWageRate;
            // Line 19 is zero here, so line 22 is floored at zero rather than going negative.
            f8959.line22 = this.NotLessThanZero(f8959.line19 - f8959.line21);
            f8959.line23 = 0.0M;
            f8959.line24 = f8959.line22 + f8959.line23;
            // The form counts as used when either the tax or the withholding line is positive.
            f8959.Used = f8959.line18 > 0.0M || f8959.line24 > 0.0M;
            return f8959.line18;
        }

        /// <summary>
        /// Get net self employed income.
        /// </summary>
        /// <param name="payer"></param>
        /// <returns>The amount of self employed net income</returns>
        private decimal getSEincome(ITaxPayer payer)
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }

        /// <summary>
        /// This Calculation is to check if user income qualifies for the Net Investment Income Tax (also known as the Medicare surtax) 
        /// if yes then calculate the contribution to medicare
        /// </summary>
        /// <returns>Medicare Surtax</returns>
        protected decimal calculateMedicareFromNII()
        {
            Form8960 f8960 = ustp.F8960;
            FilingStatusData filingStatusData = this.Data.FilingStatusData[((TaxPackage)this.ustp).FilingStatus];
            //Key already created so no need to declare explicit instance.            
            f8960.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0.0M;
            }
            #region Calculation for Line 12: Line 8 minus line 11

            #region Calculation for Line 8: Total Investment Income

            f8960.line1 = ustp.F1040.line2b;
            f8960.line2 = ustp.F1040.line3b;
            f8960.line3 = payer.IraDistributions + payer.PensionDistributions;
            f8960.line4a = ustp.Sched1.line5;
            // Line 4b removes the nonpassive part of royalties, leaving only passive royalty
            // income.
            f8960.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
                        
            f8960.line4c = f8960.line4a + f8960.line4b;
            f8960.line5a = ustp.F1040.line6 + ustp.Sched1.line4;
            f8960.line5b = 0.0M;
            f8960.line5c = 0.0M;
            f8960.line5d = f8960.SumRangeDec(Form8960.L5a, Form8960.L5c);
            f8960.line6 = 0.0M;
            f8960.line7 = 0.0M;

            ///<summary>
            /// The Sum of Range from Line f8960.L1 and f8960.L2 and From f8960.L3, f8960.L4c, f8960.L5d, f8960.L6 and f8960.L7
            /// </summary>
            f8960.line8 = f8960.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            #endregion Calculation for Line 8: Total Investment Income

            #region Calculation for line 11: Modified Adjusted Gross Income (MAGI)
            f8960.line9a = 0.0M;
            // State tax on investment income is taken as the investment income times the state
            // effective rate, scaled by the itemized phase-out ratio. F8960 line 8 is set just
            // above; with no state package it is 0.
            f8960.line9b = settings.IncludeStateTaxes && StateTaxPackage != null && f8960.line8 > 0.0M ? getStateInvTaxDeduction() * this.getItemizedPhaseoutRate() : 0.0M;
            // For 2018 and later, the deduction is capped at 5,000 for married filing separately
            // and 10,000 otherwise.
            if (this.Year >= 2018)
            {
                decimal max = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000M : 10000M;
                f8960.line9b = Math.Min(max, f8960.line9b);
            }
            f8960.line9c = 0.0M;
            f8960.line9d = f8960.SumRangeDec(Form8960.L9a, Form8960.L9c);
            f8960.line10 = 0.0M;
            f8960.line11 = f8960.SumDec(Form8960.L9d, Form8960.L10);
            #endregion
            f8960.line12 = this.NotLessThanZero(f8960.line8 - f8960.line11);
            #endregion

            #region Calculaion for line 17

            f8960.line13 = ustp.Agi;
            f8960.line14 = filingStatusData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            
            f8960.line15 = this.NotLessThanZero(f8960.line13 - f8960.line14);

            if (settings.UseCalculatedNII)
            {
                // The tax applies to the smaller of net investment income and MAGI over the
                // threshold. For example, NII of 30,000 and an excess of 20,000 gives 20,000.
                f8960.line16 =Math.Min(f8960.line12, f8960.line15); 
            }
            else
            {
                f8960.line16 = settings.CustomNiiBasis;
                if (AnnotationMode)
                    ustp.Annotate(f8960[Form8960.L16], "Custom NII tax basis enabled in tax settings.");
            }

            f8960.line17 = f8960.line16 * filingStatusData.UnearnedIncomeMedicareContributionBracket.TaxRate;
            
            ///<summary>
            /// Deduction for income taxes on investment income are currently not being set.
            /// </summary>
            f8960.line18a = 0;
            f8960.line18b = 0;
            f8960.line18c = 0;
            f8960.line19a = 0;
            f8960.line19b = 0;
            f8960.line19c = 0;
            f8960.line20 = 0;
            f8960.line21 = 0;
            #endregion Calculaion for line 17
            f8960.Used = (f8960.line17 > 0.0M);
            return f8960.line17;
        }

        private decimal getStateInvTaxDeduction()
        {
            return ustp.F8960.line8 * this.MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
        }

        private decimal getItemizedPhaseoutRate()
        {
            // With no itemized total, the ratio is 1, so no reduction is applied.
            return ustp.ItemDedWs.line1 != 0.0M ? (ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1) : 1.0M;
        }

        /// <summary>
        /// This function is used to calculate if user qualifies for Self Employment Tax Deduction
        /// </summary>
        /// <returns>seDeduction - Self Employment Tax Deduction if any else it is 0 </returns>
        private decimal calculateSeTaxDeduction()
        {
            // Half of both spouses' self-employment taxes is deductible.
            return (this.ustp.PayrollSeTaxes.SelfEmploymentTaxes + this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes)/2;
        }

        /// <summary>
        /// This function calculates Schedule 2 of Form 1040
        /// </summary>
        private void calcForm1040Sched2()
        {

            ///<summary>
            /// Initiating object of Sched2 from Form 1040
            /// </summary>
            Sched2 sched2 = this.ustp.Sched2;

            ///<summary>
            /// Mapping Federal Alt Minimum Tax(AMT) into Sched2 L1 field
            /// </summary>
            sched2.line1 = this.calcForm6251();

            ///<summary>
            ///  If you meet the simplified tax calculation conditions, you can figure 
            /// your tax using Table 1–6 only if you don’t have any of the following.
            /// So for now Sched lin2 is not visible at table
            /// </summary>
            sched2.line2 = 0.0M;
            
            ///<summary>
            /// Sched 2 Line 3 is being calculated based on sum of Line1 and Line2
            /// </summary>
            sched2.line3 = sched2.line1 + sched2.line2;

            ///<summary>
            /// Sched 2 Line 4 is Self Employment Tax which is PayrollSeTaxes.SelfEmployeeTaxes
            /// </summary>
            sched2.line4 = this.ustp.PayrollSeTaxes.SelfEmploymentTaxes + this.ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;

            ///<summary>
            /// Sched 2 Line 5 it is Social Security and Medicare Tax on unreported tips
            /// </summary>
            sched2.line5 = 0.0M;
            sched2.line5a = false;
            sched2.line5b = false;

            ///<summary>
            /// Sched 2 Line 6 Uncollected social security and Medicare Tax on wages
            /// </summary>
            sched2.line6 = 0.0M;

            ///<summary>
            /// Sched 2 Line 7a Transportation tax
            /// </summary>
            sched2.line7a = 0.0M;

            ///<summary>
            /// Sched 2 Line 7b Air transportation ticket tax
            /// </summary>
            sched2.line7b = 0.0M;

            ///<summary>
            /// Sched 2 Line 8 This the Additional Medicare Tax amount or NII Medicare Tax Discussed above 
            /// amount.
            /// </summary>
            sched2.line8 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            sched2.line8a = ustp.F8959.Used;
            sched2.line8b = ustp.F8960.Used;
            sched2.line8c = false; //Default setting not shown in UI.

            ///<summary>
            /// Sched 2 Line 9 Taxes for Childrens under age 19 with investment income
            /// is not shown.
            /// </summary>
            sched2.line9 = "";

            ///<summary>
            /// Sched 2 Line 10 is the Total Additional Tax which  is sum of Sched 2 Line4-Line8
            /// </summary>
            sched2.line10 = sched2.line4 + sched2.line5 + sched2.line6 + sched2.line7a + sched2.line7b + sched2.line8;

            // Schedule 2 is marked used when AMT, a Medicare surtax, self-employment income or
            // royalties are present.
            if ((ustp.F6251.line11 != 0.0M) || (ustp.F8959.line18 != 0.0M) || (ustp.F8960.line17 != 0.0M) || (base.Payer.SelfEmployedIncome != 0.0M) || payer.RoyaltiesEtcIncome != 0.0M)

            {
                sched2.Used = true;
            }
             
        }
        /// <summary>
        /// Calucate Schedule 3 of Form 1040
        /// </summary>
        private void calcForm1040Sched3()
        {
            ///<summary>
            /// Initiating object of Sched3 from Form 1040
            /// </summary>
            Sched3 Sched3 = ustp.Sched3;

            ///<summary>
            /// Sched 3 Line 1 which is Total Nonrefundable Credits on Form 1040 Line 12b
            /// </summary>
            Sched3.line1 = 0.0M;

            ///<summary>
            /// Sched 3 Line 2 is  Form 2441 Line 11
            /// </summary>
            if (this.settings.IncludeCcdc && this.ustp.EffectiveCccCount > 0)
            {
                Sched3.line2 = this.calcForm2441();
            }
            else
            {
                Sched3.line2 = 0.0M;
            }

            Sched3.line3 = 0.0M;
            Sched3.line4 = 0.0M;
            Sched3.line5 = 0.0M;
            Sched3.line6 = 0.0M;
            Sched3.line6a = false;
            Sched3.line6b = false;
            Sched3.line6c = "";

            ///<summary>
            /// Sched 3 Line 7 - Sum of Tax credit(Line1-Line6)
            /// </summary>
            Sched3.line7 = Sched3.line1 + Sched3.line2 + Sched3.line3 + Sched3.line4 + Sched3.line5 + Sched3.line6;

            Sched3.line8 = 0.0M;
            Sched3.line9 = 0.0M;
            Sched3.line10 = 0.0M;
            Sched3.line11 = 0.0M;
            Sched3.line12 = 0.0M;
            Sched3.line13 = 0.0M;
            Sched3.line13a = false;
            Sched3.line13b = false;
            Sched3.line13c = false;
            Sched3.line13d = "";

            ///<summary>
            /// Sched 3 Line 14 is a sum of Form line Line 8 to Line 13
            /// </summary>
            Sched3.line14 = Sched3.line8 + Sched3.line9 + Sched3.line10 + Sched3.line11 + Sched3.line12 + Sched3.line13;

            // Schedule 3 is marked used only for a child care credit or a tuition deduction.
            if ((this.ustp.F2441.line11 > decimal.Zero) || this.ustp.F8917.line6 > decimal.Zero)
            {
                Sched3.Used = true;
            }
        }

        /// <summary>
        /// This Function calculates form 1040 along with other dependent functions
        /// </summary>
        private void calcForm1040()
        {
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;

            // The package may be calculated more than once. Clearing the form prevents stale lines
            // from a previous run from leaking into sums such as SumRangeDec.
            if (f1040.Used)
            {
                ///<summary> The Calculate method is being called for an FST that has already been used. 
                /// Tax data is being cleared and recalculated. 
                /// </summary>
                f1040.Clear();
            }
            f1040.Used = true;
            ustp.FilingStatus = settings.FilingStatus;

            ///<summary>This block refers to the calculation of the data for Lines on the Form-1040 until Adjusted Gross Income </summary>
            calcForm1040UpToAGI();

            // Ages are taken as of January 1 of the following year. Someone whose 65th birthday
            // falls on that date therefore counts as 65 for this tax year.
            DateTime calDate = new DateTime(this.Year + 1, 1, 1);

            if (payer.GetAgeAsOf(calDate) >= 65)
            {
                f1040.line39aBox1_hide = true;
            }


            if (payer.Blind)
            {
                f1040.line39aBox2_hide = true;
            }

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(calDate) >= 65)
                {
                    f1040.line39aBox3_hide = true;
                }


                if (spouse.Blind)
                {
                    f1040.line39aBox4_hide = true;
                }
            }

            f1040.lineSpouseDualStatus_hide = false;

            ///<summary>This block refers to the state tax woksheet logic </summary>
            if (mStateTaxCalculator != null)
            {
                // The state package is built only once per federal package. Schedule A and Form
                // 2441 are run early so that the state calculator can read the federal deductions
                // it depends on. Both are recalculated below once the state liability is known.
                if (base.MasterTaxPackage.StateTaxPackage == null)
                {
                    base.MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                    bool annotationMode = this.AnnotationMode;
                    try
                    {
                        // Annotation is switched off during the preliminary pass so that notes are
                        // written only by the final federal calculation. The finally block
                        // restores the caller's setting even if a calculation throws.
                        this.AnnotationMode = false;
                        // Determine the federal deductions the state tax calculation depends on
                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
                    }
                    finally
                    {
                        this.AnnotationMode = annotationMode;
                    }
                    // State tax is calculated before the federal Schedule A is recalculated on
                    // line 956, so that Schedule A line 5a can use the state TaxLiability.
                    mStateTaxCalculator.Calculate();
                }
            }
            else
            {
                base.MasterTaxPackage.StateTaxPackage = null;
            }

            // The standard deduction reads the age and blindness box flags set above, so it has to
            // come after them.
            ustp.StandardDeduction = this.calcStandardDeduction();
            ustp.ItemizedDeduction = this.NotLessThanZero(this.calcForm1040SchedA());
            decimal deductionAmount = 0.0M;
            // The choice between itemized and standard deductions is made only after both amounts
            // are stored in the package, because shouldItemize compares ustp.ItemizedDeduction
            // with ustp.StandardDeduction.
            bool isItemiseActive = this.shouldItemize();
            if (isItemiseActive)
            {
                deductionAmount = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                deductionAmount = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            // This flags the case where itemizing was forced even though it gives less than the
            // standard deduction. For example, itemizing 9,000 against a standard deduction of
            // 12,000 sets the flag.
            ustp.SchedA.line18 = ustp.Itemized && (deductionAmount < ustp.StandardDeduction);

            f1040.line9 = ustp.DeductionsTotal = deductionAmount;
            
            // For years after 2017 line 10 holds the qualified business income deduction. Up to
            // 2017 it holds the personal exemption amount.
            if (this.Year > 2017)
            {
                f1040.line10 = this.calcQBID();
            }
            else
            {
                f1040.line10 = this.calcPersonalExemption();
            }
            
            f1040.line11a = f1040.line9 + f1040.line10;
            f1040.line11b = this.NotLessThanZero(f1040.line8b - f1040.line11a);

            Bracket taxBracket = null;
            SchedDTaxWs defaultWorksheet = ustp.SchedDTaxWs;
            DivCgWs divCgWorksheet = ustp.DivCgWs;
            // Without Schedule D, the dividend worksheet is chosen only when there are qualified
            // dividends; otherwise no worksheet is set. When Schedule D is used,
            // calcForm1040SchedD has already set TaxWorksheet.
            if (!schedD.Used)
            {
                ustp.TaxWorksheet = payer.QualifiedDividends > 0M ? divCgWorksheet : null;
            }

            // The worksheets are compared by reference, so TaxWorksheet has to hold the same
            // instances the package exposes as SchedDTaxWs and DivCgWs.
            if (ustp.TaxWorksheet == defaultWorksheet)
            {
                f1040.line12a = this.calcSchedDTaxWorksheet(out taxBracket);
            }
            else if (ustp.TaxWorksheet == divCgWorksheet)
            {
                f1040.line12a = this.calcForm1040QualDivCapGainTaxWorksheet(out taxBracket);
            }
            else
            {
                f1040.line12a = this.getTaxOwed(settings.FilingStatus, f1040.line11b, out taxBracket);
            }

            f1040.line12a = f1040.line12a;
            ustp.IncomeTaxBracket = taxBracket;

            // Schedule 2 must run after line 12a is set, because Form 6251 line 10 reads line 12a.
            // It must also run after Schedule A and the AGI lines, which the Additional Medicare
            // and NII calculations read.
            this.calcForm1040Sched2();
            f1040.line15 = ustp.Sched2.line10;
            // Line 12b adds the AMT from Schedule 2 line 3 to the regular tax. That is why
            // Schedule 2 has to be calculated before this line and before the credits that are
            // limited by line 12b.
            f1040.line12b = ustp.Sched2.line3 + f1040.line12a;

            // Schedule 3 runs before the child tax credit because the credit worksheet limits the
            // credit by line 12b minus Schedule 3 lines 1 to 4, which includes the child care
            // credit on line 2.
            this.calcForm1040Sched3();
            ///<summary>Line 13a– Child Tax Credit/Credit for Other Dependents.</summary>
            f1040.line13a = this.shouldCalculateCtc() ? this.calcCtc() : 0.0M;
            // Line 13b adds Schedule 3 lines 1 to 6 to the child tax credit. Schedule 3 lines 7
            // and onward are not included here.
            f1040.line13b = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L6) + f1040.line13a;
            ///<summary>Line 14– Subtract Line 13b from Line 12b.</summary>
            f1040.line14 = this.NotLessThanZero(f1040.line12b - f1040.line13b);
            ///<summary>Line 16– Add Schedule 2 lines 4 through 8 and line 14.</summary>
            f1040.line16 = ustp.Sched2.SumRangeDec(Sched2.L4, Sched2.L8) + f1040.line14;
            
            f1040.line17 = 0.0M;
            f1040.line18 = 0.0M;

            ///<summary>Line 18a– EIC Earned Income Credit</summary>
            f1040.line18a = this.settings.IncludeEic ? this.calcSchedEic() : 0.0M;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            
            ///<summary>Line 18b– Additional Child Tax Credit Form 8812.</summary>
            f1040.line18b = this.settings.IncludeCtc ? this.calcForm8812() : 0.0M;
            
            ///<summary>Line 18c– American Opportunity Credit.  We do not calculate AOC in taxcaster.</summary>
            f1040.line18c = 0.0M;
            f1040.line18d = ustp.Sched3.line14;
            f1040.line18e = f1040.line18a + f1040.line18b + f1040.line18c + f1040.line18d;
            // Line 19 sums Form 1040 lines 17 to 18c and Schedule 3 lines 9 to 13. Line 18d is
            // excluded, so the Schedule 3 amounts are counted only through that range.
            f1040.line19 = f1040.SumRangeDec(Form1040.L17, Form1040.L18c) + ustp.Sched3.SumRangeDec(Sched3.L9, Sched3.L13);
            f1040.line20 = 0.0M;
            f1040.line21a = 0.0M;
            f1040.line22 = 0.0M;
            // A negative result on line 23 is kept as is. It means the payments and refundable
            // credits exceed the total tax.
            f1040.line23 = f1040.line16 - f1040.line19;
        }

        private void calcForm1040Sched1()
        {
            Sched1 sched1 = ustp.Sched1;
            if (sched1.Used)
            {
                sched1.Clear();
            }
            sched1.line1 = payer.TaxableRefunds;
            sched1.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);
            sched1.line3 = payer.SelfEmployedIncome;
            sched1.line4 = payer.OtherGains;
            sched1.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
            sched1.line6 = payer.FarmIncome;
            sched1.line7 = payer.UnemploymentCompensation;
            sched1.line8 = payer.OtherTaxableIncome - payer.OperatingLosses;
            // The third argument of SumRangeDec is passed as true here, unlike the sum in line 7b.
            sched1.line9 = sched1.SumRangeDec(Sched1.L1, Sched1.L8, true);

            sched1.line10 = this.AdjustEducatorExpensesCap(payer.EducatorExpenses);
            sched1.line11 = payer.BusinessExpenses;
            sched1.line12 = payer.HealthSavingsAccountDeduction;
            sched1.line13 = payer.MovingExpenses;
            decimal seDeduction = sched1.line14 = calculateSeTaxDeduction();
            sched1.line15 = payer.SelfEmployedSep;
            // The self-employed health insurance deduction is limited to self-employment income
            // minus the self-employment tax deduction. The rest goes to Schedule A on line 1216.
            this.ustp.HealthInsFromSeToAgi = Math.Min(this.NotLessThanZero(payer.SelfEmployedIncome - seDeduction), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            sched1.line16 = this.ustp.HealthInsFromSeToAgi;
            sched1.line17 = payer.EarlyWithdrawalPenalty;
            sched1.line18a = payer.CalculateSupportPaid(settings);
            sched1.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;

        }
        /// <summary>
        /// This function will select the educators expense deduction limit based on filing status of tax payer
        /// </summary>
        /// <param name="educatorExpenses">Amount</param>
        /// <returns>Deduction limit as per selection</returns>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal limit = 0.0M;
            decimal limitMFJ = 0.0M;
            if (this.Year < 2017)
            {
                limit = 250.00M;
                limitMFJ = 500.00M; 
            }
            else
            {
                limit = Data.EducatorExpenseMax;
                limitMFJ = Data.EducatorExpenseMaxMFJ; 

            }
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                // The cap is the married filing jointly limit for joint filers and the single
                // limit otherwise. Years before 2017 use 250 and 500.
                return educatorExpenses < limitMFJ ? educatorExpenses : limitMFJ;
            }

            return educatorExpenses < limit ? educatorExpenses : limit;
        }

        // This function is called by the Line 10 calc method in USTaxCalculator2017
        private decimal calcQBID()
        {
            foreach (QualifiedBusinessIncomeDeduction qbidWs in this.payer.QbidWorksheets)
            {
                qbidWs.TaxableIncome = this.ustp.F1040.line8b - this.ustp.F1040.line9;
                qbidWs.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }
            // 20% of taxable income before the deduction, but no more than the payer's own
            // deduction amount.
            return Math.Min(Math.Max(0, this.ustp.F1040.line8b - this.ustp.F1040.line9)*0.2M,
                this.payer.QualifiedBusinessIncomeDeduction);
        }

        ///<summary>This function checks refundable child tax credit logic to identify if we need to calculate child tax credit</summary>
        private bool shouldCalculateCtc()
        {
            // Runs when there is at least one child tax credit child or another dependent.
            return this.settings.IncludeCtc &&
                (this.ustp.EffectiveCtcCount > 0 || this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount > 0);
        }

        /// <summary>
        /// This function will calculate the Health Careindividual responsibility tax for the tax payer
        /// </summary>
        /// <returns></returns>
        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }
 
        /// <summary>
        /// This function will evaluate if user should provide option for itemized
        /// </summary>
        /// <returns>if eligible for itemised option is true else it is false</returns>
        private bool shouldItemize()
        {
            bool itemize = false;
            // BestOf itemizes only when itemizing is strictly larger. Itemized always itemizes.
            if ((this.settings.EffectiveDeductionMethod == DeductionMethod.Automatic && this.ustp.ItemizedDeduction > this.ustp.StandardDeduction) ||
                this.settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
               itemize = true; 
            }
            else
            {
                itemize = false;
            }
            return itemize;
        }

        private decimal calcForm1040UpToAGI()
        {
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;
            Sched1 sched1 = ustp.Sched1;
            ustp.FilingStatus = settings.FilingStatus;
            f1040.lineSingle_hide = west.util.StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);
            f1040.lineNumChildren_hide = ustp.EffectiveCtcCount;
            f1040.lineNumDependent_hide = ustp.EffectiveDependentCount - ustp.EffectiveCtcCount;
            
            if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0.0M)
            {
                ustp.Annotate(f1040.Lines[Form1040.L1], string.Format("Wages reduced by health insurance deduction in the amount of $ {0}", payer.HealthInsurancePreTaxWageDed));
            }
            #region Calculation of Form 1040 Line 1 to 7
            
            ///<summary>Line 1– Wages, salaries, tips, etc.</summary>
            f1040.line1 = base.Payer.TaxableWages;

            ///<summary>Line 2b– Taxable interest.</summary>
            f1040.line2b = payer.TaxableInterest;

            ///<summary>Line 2a– Tax-exempt interest.</summary>
            f1040.line2a = payer.TaxExemptInterest;

            ///<summary>Line 3b– Ordinary dividends.</summary>
            f1040.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;

            ///<summary>Line 3a– Qualified dividends.</summary>
            f1040.line3a = payer.QualifiedDividends;

            ///<summary>We determine if user has gain or not before calculating Sched D</summary>
            if (payer.hasGain)
            {
                ///<summary>Schedule D, Capital Gain or Loss</summary>
                f1040.line6 = this.calcForm1040SchedD();
            }
            else
            {
                //If gain is not there then use not used option to avoid calling Sched D
                if (ustp.SchedD.Used)
                {
                    ustp.SchedD.Clear();
                }

                f1040.line6 = 0.0M;
            }
            ///<summary>Line 4a– IRA distributions.</summary>
            f1040.line4a = 0.0M;

            ///<summary>Line 4b– Taxable IRA distributions.</summary>
            f1040.line4b = payer.IraDistributions;

            ///<summary>Line 4c– Pensions and annuities. Do not include a rollover.</summary>
            f1040.line4c = 0.0M;
            
            ///<summary>Line 4d– Pension and annuity payments.</summary>
            f1040.line4d = payer.PensionDistributions;
            
            ///<summary>Line 5a– Social Security benefits.</summary>
            f1040.line5a = payer.SocialSecurityBenefits;

            ///<summary>Sched 1 Inputs below.</summary>
            this.calcForm1040Sched1();
            
            ///<summary>Self employed health insurance not deducted on Sched 1 goes to Sched A</summary>
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - this.ustp.HealthInsFromSeToAgi;

            ///<summary>Line 5b- taxable amount of SS income on Form 1040</summary>
            f1040.line5b = calculateFicaWorksheet();
            
            ///<summary>Line 7a- Additional income from Sched 1 Line 9.</summary>
            f1040.line7a = ustp.Sched1.line9;
            

            ///<summary>Total income</summary>
            f1040.line7b = f1040.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6) + sched1.SumRangeDec(Sched1.L1, Sched1.L8) + f1040.SumDec(Form1040.L4b, Form1040.L4d, Form1040.L5b);

            ///<summary>Student Loan Interest Schedule - Placed here because it refers to total income that is available only at this point</summary>
            sched1.line20 =this.calculateStudentInterestWorksheet();
            
            ///<summary>Line 21</summary>
            sched1.line21 = this.Year == 2018 || this.Year == 2021 ? 0.0M : this.calculateForm8917();

            #endregion

            #region Calculation of Form 1040 Line 8a and Line 8b
            ///Line 8a– Adjustments to income from Sched 1 line 22.
            ustp.Sched1.line22 = sched1.SumRangeDec(Sched1.L10, Sched1.L21) + payer.OtherAdjustmentsToIncome;
            // Schedule 1 is shown when the base class requires it or when there are adjustments.
            ustp.Sched1.Used = base.IsForm1040Sched1Visible(settings, payer) || ustp.Sched1.line22 > 0.0M;
            f1040.line8a = sched1.line22;
            ///<summary>Line 8b– Subtract line 8a from line 7b. This is your adjusted gross income.</summary>
            return f1040.line8b = f1040.line7b - f1040.line8a;
            #endregion

            
        }

        /// <summary>
        /// This procedure calculates the form 8917 to determine whether the tuition and fee deduction can be applied
        /// </summary>
        private decimal calculateForm8917()
        {
            Form8917 f8917 = ustp.F8917;

            bool isMfj = settings.IsMfjIn || settings.IsMfjOut;
            
            decimal upperThreshold = (isMfj) ? 160000M : 80000M;
            decimal lowerThreshold = (isMfj) ? this.Data.StuLoanIntDedMFJ : this.Data.StuLoanIntDedSingle;

            ///<summary>Clear the previous calculations before adjusting the form again</summary>
            if (f8917.Used)
            {
                f8917.Clear();
            }

            f8917.Used = true;
            f8917.line2 = payer.TuitionAndFees;
            f8917.line3 = this.ustp.F1040.line7b;
            
            f8917.line4 = this.ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L20) + this.ustp.F1040.line8a +
                payer.OtherAdjustmentsToIncome;
            f8917.line5 = f8917.line3 - f8917.line4;

            ///<summary>
            /// Condition to check if modified adjusted gross income(MAGI) is above upper limit as per filing status. 
            /// </summary>
            if (f8917.line5 >  upperThreshold)
            {
                return 0.0M;
            }

            // Above the lower limit, the maximum drops from 4,000 to 2,000. Above the upper limit,
            // the credit was already returned as zero.
            decimal max = f8917.line5 > lowerThreshold ? 2000M : 4000M;

            return f8917.line6 = Math.Min(f8917.line2, max);
        }

        /// <summary>
        /// Calculation for Student Loan Interest Deduction Ws based on Form 1040
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
            FedStudentLoanDeductionWs slidWs = ustp.FedStudentLoanDeductionWs;
            slidWs.Clear();

            // No deduction is allowed with no interest or when married filing separately. The
            // worksheet is cleared and left unused.
            if (this.payer.StudentLoanInterest <= 0.0M || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return 0.0M;
            }

            bool isMFJ = settings.FilingStatus == FilingStatus.MarriedFilingJoint;

            slidWs.Used = true;
            slidWs.line1 = Math.Min(2500.00M, this.NotLessThanZero(payer.StudentLoanInterest));
            slidWs.line2 = ustp.F1040.line7b;
            slidWs.line3 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L19, true) + payer.OtherAdjustmentsToIncome;
            slidWs.line4 = slidWs.line2 - slidWs.line3;
            slidWs.line5 = isMFJ ? this.Data.StuLoanIntDedMFJ : this.Data.StuLoanIntDedSingle;

            decimal retVal;

            if (slidWs.line4 > slidWs.line5)
            {
                slidWs.line6 = slidWs.line4 - slidWs.line5;
                // The phase-out ratio is the excess over 30,000 (joint) or 15,000, rounded to
                // three places and capped at 1. For example, an excess of 7,500 for a single filer
                // gives 0.5.
                slidWs.line7 = slidWs.line6 / (isMFJ? 30000M: 15000M);
                slidWs.line7 = Math.Min(1.0M, Math.Round(slidWs.line7, 3));
                slidWs.line8 = slidWs.line1 * slidWs.line7;
            }
            else
            {
                slidWs.line8 = slidWs.line7 = slidWs.line6 = 0.0M;
            }
            
            return retVal = slidWs.line9 = slidWs.line1 - slidWs.line8;
        }
        
        /// <summary>
        /// This method determines the number of personal exemptions to apply based on the exemption count method chosen.
        /// </summary>
        /// <returns>
        /// An integer value representing the number of personal exemptions.
        /// </returns>
        protected int calculateNumberOfExemptions()
        {
            int retVal = 0;

            // UserSetValues takes all counts from the user. UserSetPersonal takes the user's
            // personal counts and the qualified dependent count. Automatic counts one, a spouse on
            // joint returns, dependents, and special exemptions.
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                this.ustp.DependentExemptions = settings.UserExemptions.Dependent;
                this.ustp.SpecialExemptions = settings.UserExemptions.Special;
                this.ustp.PersonalExemptions = settings.UserExemptions.Personal;
                this.ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                retVal = settings.UserExemptions.Total;
            }
            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                retVal += this.ustp.SpecialExemptions = settings.UserExemptions.Special;
                retVal += this.ustp.PersonalExemptions = settings.UserExemptions.Personal;
                retVal += this.ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                retVal += this.ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
            }
            else // ExemptionCountMethod.AutomaticCalculation
            {
                retVal += 1;
                this.ustp.PersonalExemptions = 1;
                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    this.ustp.SpouseExemptions = 1;
                    retVal += 1;
                }      
                retVal += this.ustp.DependentExemptions = this.ustp.EffectiveDependentCount;
                retVal += this.ustp.SpecialExemptions = settings.UserExemptions.Special;
            }
            return retVal;
        }

        /// <summary>
        /// This method gets the taxes owed for the specified filing status and taxable income amount.
        /// </summary>
        /// <param name="filingStatus">
        /// The filing status to get taxes of.
        /// </param>
        /// <param name="amount">
        /// The taxable income to get taxes for.
        /// </param>
        /// <returns>
        /// The amount of taxes owed based on the filing status and taxable income of a taxpayer.
        /// </returns>
        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
        }

        /// <summary>
        /// This method calculates the itemized deductions on Schedule A.
        /// </summary>
        /// <returns>
        /// The itemized deductions for the form1040.
        /// </returns>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 f1040 = ustp.F1040;
            SchedA schedA = ustp.SchedA;

            if (schedA.Used)
            {
                schedA.Clear();
            }
            schedA.Used = true;
            FilingStatusData filingStatusData = Data.FilingStatusData[settings.FilingStatus];


            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
            schedA.line2 = ustp.Agi;

            //The medical deduction % doesn't change based on sstatus, so Single vs MFJ can be ignored as far as medical goes on F1040.
            //Ugly, but they changed the % two years ago, just for seniors.
            short taxpayerAge = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);
            if ((settings.FilingStatus == FilingStatus.MarriedFilingJoint) || (settings.FilingStatus == FilingStatus.MarriedFilingSeparate))
            {
                if (payer.TaxSpouse != null)
                {
                    taxpayerAge = Math.Max(taxpayerAge, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
                }
            }
            // For 2017 and earlier, a return where either spouse is 65 or older uses 7.5% of AGI
            // as the medical floor. Otherwise the current data value applies.
            decimal medicalPct = (taxpayerAge >= 65 && this.Year <= 2017) ? 0.075M : this.Data.MedicalDeductionCap;
            schedA.line3 = this.NotLessThanZero(schedA.line2 * medicalPct);
            schedA.line4 = this.NotLessThanZero(schedA.line1 - schedA.line3);

            decimal stateWithholding = 0.0M;
            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                string payerId = payer.Id;
                // Outside joint filing, the payer's own state liability is used when the state
                // package has one for this payer, otherwise the whole liability. The switch below
                // starts from this value.
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(payerId))
                {
                    stateWithholding = StateTaxPackage.PayerLiability[payerId];
                }
                else
                {
                    stateWithholding = StateTaxPackage.TaxLiability;
                }

                decimal stateTaxDeductionValue = stateWithholding;
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        stateWithholding = stateTaxDeductionValue < payer.CaStateSalesTaxPaid
                            ? payer.CaStateSalesTaxPaid
                            : stateTaxDeductionValue;
                        break;
                    case StateSalesTaxDeductionOption.Sales:
                        stateWithholding = payer.CaStateSalesTaxPaid;
                        break;
                    case StateSalesTaxDeductionOption.Income:
                        stateWithholding = stateTaxDeductionValue;
                        break;
                    default:
                        stateWithholding = stateTaxDeductionValue;
                        break;
                }
            }

            schedA.line5a = stateWithholding;
            schedA.line5b = payer.PropertyTax;
            schedA.line5c = 0.0M;
            schedA.line5d = schedA.line5a + schedA.line5b + schedA.line5c;
            schedA.line5e = schedA.line5d;
            schedA.line6 = 0.0M;
            schedA.line7 = schedA.line5e + schedA.line6;
            schedA.line8a = payer.DeductibleInterestExpense;
            schedA.line8b = 0.0M;
            schedA.line8c = 0.0M;
            schedA.line8d = 0.0M;
            schedA.line8e = schedA.line8a + schedA.line8b + schedA.line8c + schedA.line8d;
            schedA.line9 = 0.0M;
            schedA.line10 = schedA.line8e + schedA.line9;
            schedA.line11 = GetCharitableGiving(schedA);
            schedA.line12 = 0.0M;
            schedA.line13 = 0.0M;
            schedA.line14 = schedA.line11 + schedA.line12 + schedA.line13;
            schedA.line15 = 0.0M;
            schedA.line16 = 0.0M;

            decimal retAmount = 0.0M;
            // The itemized deduction limitation worksheet runs only when AGI exceeds the filing
            // status threshold. Below it, the plain Schedule A total is returned and the worksheet
            // is marked unused.
            if (f1040.line8b > filingStatusData.ItemDedThresh)
            {
                retAmount = this.calcItemizedDeductionWorksheet();
            }
            else
            {
                ustp.ItemDedWs.Used = false;
                retAmount = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            }
            // Line 17 always holds the unlimited sum, even when the worksheet returns a reduced
            // amount.
            schedA.line17 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);

            return retAmount;
        }

        protected virtual decimal GetCharitableGiving(SchedA schedA)
        {
            // Charitable gifts are capped at 50% of AGI, or 60% after 2017.
            decimal percentMaxGift = this.Year > 2017 ? .6M : .5M;
            return Math.Min(payer.CharitableContributions, ustp.Agi * percentMaxGift);          // GIVING_MAX_PERCENT
        }

        /// <summary>
        /// This method computes the taxable part of the social security benefits
        /// </summary>
        /// <returns></returns>
        private decimal calculateFicaWorksheet()
        {
            Form1040 f1040 = ustp.F1040;
            SSBeneWs ssBeneWs = ustp.SSBeneWs;
            Sched1 sched1 = ustp.Sched1;

            
            if (ssBeneWs.Used)
            {
                ssBeneWs.Clear();
            }
            ssBeneWs.Used = true;

            ssBeneWs.line1 = f1040.line5a;
            // No benefits means no taxable part. The worksheet is still marked used.
            if (ssBeneWs.line1 <= 0.0M)
            {
                return 0.0M;
            }

            ssBeneWs.line2 = ssBeneWs.line1 / 2.0M;
            ssBeneWs.line3 = f1040.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6, Form1040.L4b, Form1040.L4d) + sched1.SumRangeDec(Sched1.L1, Sched1.L8);
            ssBeneWs.line4 = f1040.line2a;
            ssBeneWs.line5 = ssBeneWs.line2 + ssBeneWs.line3 + ssBeneWs.line4;
            ssBeneWs.line6 = sched1.SumRangeDec(Sched1.L10, Sched1.L19) + payer.OtherAdjustmentsToIncome;
            if (ssBeneWs.line6 < ssBeneWs.line5)
            {
                ssBeneWs.line7 = ssBeneWs.line5 - ssBeneWs.line6;


                #region Another ssBeneWs Conditional Calculation
                FilingStatusData prop2 = Data.FilingStatusData[settings.FilingStatus];
                // Married filing separately while living with the spouse taxes 85% of the
                // provisional income directly, without the base amounts.
                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    ssBeneWs.line16 = ssBeneWs.line7 * 0.85M;
                }
                else
                {
                    ssBeneWs.line8 = prop2.FicaWkshtLine8;
                    // Provisional income within the first base amount leaves the benefits untaxed.
                    if (ssBeneWs.line8 > ssBeneWs.line7)
                    {
                        return 0.0M;
                    }

                    ssBeneWs.line9 = ssBeneWs.line7 - ssBeneWs.line8;
                    ssBeneWs.line10 = prop2.FicaWkshtLine10;
                    ssBeneWs.line11 = Math.Max(ssBeneWs.line9 - ssBeneWs.line10, 0.0M);
                    ssBeneWs.line12 = Math.Min(ssBeneWs.line10, ssBeneWs.line9);
                    ssBeneWs.line13 = ssBeneWs.line12 / 2.0M;
                    ssBeneWs.line14 = Math.Min(ssBeneWs.line2, ssBeneWs.line13);
                    ssBeneWs.line15 = ssBeneWs.line11 * 0.85M;
                    ssBeneWs.line16 = ssBeneWs.line14 + ssBeneWs.line15;
                }
                // The taxable part never exceeds 85% of the benefits.
                ssBeneWs.line17 = ssBeneWs.line1 * 0.85M;
                ssBeneWs.line18 = Math.Min(ssBeneWs.line16, ssBeneWs.line17);
                #endregion


            }

            return ssBeneWs.line18;
        }

        /// <summary>
        /// This method calcuates itemized deduction after qualification limits have been determined.
        /// </summary>
        /// <returns>itemized deduction</returns>
        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            FilingStatusData filingStatus = Data.FilingStatusData[settings.FilingStatus];
            ItemDedWs idw = ustp.ItemDedWs;
            SchedA schedA = ustp.SchedA;
            Form1040 f1040 = ustp.F1040;

            if (idw.Used)
            {
                idw.Clear();
            }

            // Only for 2017 and earlier is the worksheet marked used, although it still computes
            // the limit in later years.
            if (this.Year <= 2017)
            {
                idw.Used = true;
            }

            decimal retVal = 0.0M;
            /// L1Source = SchedA.sumL4L7L10L14L15L16
            retVal = idw.line1 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            /// L2Source = SchedA.sumL4L9L15
            idw.line2 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);

            // Only the deductions not named in line 2 can be reduced.
            if (idw.line2 < idw.line1)
            {
                idw.line3 = idw.line1 - idw.line2;
                idw.line4 = idw.line3 * 0.80M;
                // L5Source = F1040.line8b (ILine8b)
                idw.line5 = f1040.line8b;
                idw.line6 = filingStatus.ItemDedThresh;
                if (idw.line6 < idw.line5)
                {
                    idw.line7 = idw.line5 - idw.line6;
                    // The reduction is 3% of AGI over the threshold, but never more than 80% of
                    // the reducible deductions. For example, 100,000 over the threshold gives
                    // 3,000.
                    idw.line8 = idw.line7 * 0.03M;
                    idw.line9 = Math.Min(idw.line4, idw.line8);
                    // When AGI does not exceed the threshold, the unreduced line 1 total is
                    // returned.
                    retVal = idw.line10 = idw.line1 - idw.line9;
                }
            }
            return retVal;
        }


        /// <summary>
        /// This function calculates Schedule D (capital gains and losses) and selects the
        /// worksheet used to compute the tax.
        /// </summary>
        /// <returns>The net capital gain or the allowed capital loss</returns>
        private decimal calcForm1040SchedD()
        {
            FilingStatusData fsStatus = Data.FilingStatusData[settings.FilingStatus];
            SchedD schedD = ustp.SchedD;
            Form1040 f1040 = ustp.F1040;

            schedD.Clear();
            schedD.Used = true;

            schedD.line1a = payer.ShortTermCapitalGain;
            schedD.line5 = payer.ShortTermK1Gain;
            schedD.line6 = -payer.ShortTermLossCarryOver;
            schedD.line7 = schedD.SumRangeDec(SchedD.L1a, SchedD.L6);

            schedD.line8a = payer.LongTermCapitalGain;
            schedD.line12 = payer.LongTermK1Gain;
            schedD.line13 = payer.LongTermCapitalDistributions;
            schedD.line14 = -payer.LongTermLossCarryOver;
            schedD.line15 = schedD.SumRangeDec(SchedD.L8a, SchedD.L14);
            schedD.line16 = schedD.SumDec(SchedD.L7, SchedD.L15);

            // Only a net gain on both long-term and total can use a gain worksheet. Otherwise the
            // result falls through to the loss limit below.
            if (schedD.line16 > 0.0M)
            {
                //The following logic would help us determine from where actual calculation needs to be performed further
                // Qualified Dividends Capital Gain Worksheet OR Tax Schedule D Worksheet
                schedD.line17 = (schedD.line15 > 0.0M && schedD.line16 > 0.0M);
                if (schedD.line17)
                {
                    schedD.line18 = 0.0M;
                    schedD.line19 = payer.UnrecapturedSec1250Gain;
                    // Line 20 is true when there is no 28% gain and no section 1250 gain. In that
                    // case the simpler dividend worksheet is enough.
                    schedD.line20 = (schedD.line19 == 0.0M && schedD.line18 == 0.0M);
                    schedD.line21 = Math.Max(schedD.line16, -fsStatus.CapitalLossCap);
                    schedD.line22 = f1040.line3a > 0.0M;

                    this.ustp.TaxWorksheet = !schedD.line20 ? this.ustp.SchedDTaxWs : this.ustp.DivCgWs;
                    return schedD.line16;
                }
            }

            // A net loss is limited to the filing status loss cap. For example, a cap of 3,000
            // turns a 10,000 loss into −3,000. A net gain passes through unchanged.
            schedD.line21 = Math.Max(schedD.line16, -fsStatus.CapitalLossCap);
            schedD.line22 = f1040.line3a > 0.0M;
            // With a loss or a short-term-only gain, the dividend worksheet is used only when
            // there are qualified dividends.
            ustp.TaxWorksheet = schedD.line22 ? this.ustp.DivCgWs : null;
            return schedD.line21;
        }

        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            Bracket bracket0 = null;
            Bracket bracket1 = null;
            FilingStatusData fsdatum = Data.FilingStatusData[settings.FilingStatus];
            SchedD schedD = ustp.SchedD;
            SchedDTaxWs schedDTaxWs = this.ustp.SchedDTaxWs;

            schedDTaxWs.Clear();
            schedDTaxWs.Used = true;

            // Line 1 uses ustp.TaxableIncome, while the dividend worksheet uses F1040 line 11b
            // directly.
            schedDTaxWs.line1 = this.ustp.TaxableIncome;
            schedDTaxWs.line2 = this.ustp.F1040.line3a;
            schedDTaxWs.line3 = 0.0M;
            schedDTaxWs.line4 = 0.0M;
            schedDTaxWs.line5 = this.NotLessThanZero(schedDTaxWs.line4 - schedDTaxWs.line3);
            schedDTaxWs.line6 = this.NotLessThanZero(schedDTaxWs.line2 - schedDTaxWs.line5);
            // The preferential long-term gain is the smaller of the net long-term gain and the
            // total net gain. A short-term loss therefore reduces it.
            schedDTaxWs.line7 = Math.Min(schedD.line15, schedD.line16);
            schedDTaxWs.line8 = Math.Min(schedDTaxWs.line3, schedDTaxWs.line4);
            schedDTaxWs.line9 = Math.Max(0, schedDTaxWs.line7 - schedDTaxWs.line8);
            schedDTaxWs.line10 = schedDTaxWs.line6 + schedDTaxWs.line9;
            schedDTaxWs.line11 = schedD.line18 + schedD.line19;
            schedDTaxWs.line12 = Math.Min(schedDTaxWs.line9, schedDTaxWs.line11);
            schedDTaxWs.line13 = schedDTaxWs.line10 - schedDTaxWs.line12;
            schedDTaxWs.line14 = this.NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line13);
            schedDTaxWs.line15 = getBracket(0.15M);
            schedDTaxWs.line16 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line15);
            schedDTaxWs.line17 = Math.Min(schedDTaxWs.line14, schedDTaxWs.line16);
            schedDTaxWs.line18 = this.NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line10);
            schedDTaxWs.line19 = Math.Min(schedDTaxWs.line1, fsdatum.IncomeTaxSchedule.getBracket(0.33M).IncomeThreshold);
            schedDTaxWs.line20 = Math.Min(schedDTaxWs.line14, schedDTaxWs.line19);
            schedDTaxWs.line21 = Math.Max(schedDTaxWs.line18, schedDTaxWs.line20);
            schedDTaxWs.line22 = this.NotLessThanZero(schedDTaxWs.line16 - schedDTaxWs.line17);

            // If taxable income fits inside the 15% bracket, the 15%, 20%, 25% and 28% lines stay
            // unset and count as zero in line 45.
            if (schedDTaxWs.line1 != schedDTaxWs.line16)
            {
                schedDTaxWs.line23 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line13);
                schedDTaxWs.line24 = this.NotLessThanZero(schedDTaxWs.line22);
                schedDTaxWs.line25 = this.NotLessThanZero(schedDTaxWs.line23 - schedDTaxWs.line24);
                schedDTaxWs.line26 = getBracket(0.35M);
                schedDTaxWs.line27 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line26);
                schedDTaxWs.line28 = schedDTaxWs.line21 + schedDTaxWs.line22;
                schedDTaxWs.line29 = this.NotLessThanZero(schedDTaxWs.line27 - schedDTaxWs.line28);
                schedDTaxWs.line30 = Math.Min(schedDTaxWs.line25, schedDTaxWs.line29);
                schedDTaxWs.line31 = schedDTaxWs.line30 * 0.15M;
                schedDTaxWs.line32 = schedDTaxWs.line24 + schedDTaxWs.line30;

                // Lines 33 to 43 are reached only when the amounts taxed so far do not cover all
                // taxable income.
                if (schedDTaxWs.line1 != schedDTaxWs.line32)
                {
                    schedDTaxWs.line33 = this.NotLessThanZero(schedDTaxWs.line23 - schedDTaxWs.line32);
                    schedDTaxWs.line34 = schedDTaxWs.line33 * 0.2M;
                    if (schedD.line19 != 0M)
                    {

                        schedDTaxWs.line35 = Math.Min(schedDTaxWs.line9, schedD.line19);
                        schedDTaxWs.line36 = schedDTaxWs.line10 + schedDTaxWs.line21;
                        schedDTaxWs.line37 = schedDTaxWs.line1;
                        schedDTaxWs.line38 = this.NotLessThanZero(schedDTaxWs.line36 - schedDTaxWs.line37);
                        schedDTaxWs.line39 = this.NotLessThanZero(schedDTaxWs.line35 - schedDTaxWs.line38);
                        schedDTaxWs.line40 = schedDTaxWs.line39 * 0.25M;
                    }

                    if (schedD.line18 != 0M)
                    {
                        // Line 41 sums the parts taxed at other rates, and the remainder is the
                        // 28% gain.
                        schedDTaxWs.line41 = schedDTaxWs.SumDec(SchedDTaxWs.L21, SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L39);
                        /// max of line1 - line41 OR zero is taken for the calculation.
                        schedDTaxWs.line42 = this.NotLessThanZero(schedDTaxWs.line1 - schedDTaxWs.line41);
                        schedDTaxWs.line43 = schedDTaxWs.line42 * 0.28M;
                    }
                }
            }

            /// grabbing the total tax owed based on the line21 and filing status.
            /// setting the bracket associated with that value by setting it with the property being passed
            /// by reference
            schedDTaxWs.line44 = this.getTaxOwed(ustp.FilingStatus, schedDTaxWs.line21, out bracket0);
            /// The sum of lines 31, 34, 40, 43, and 44
            schedDTaxWs.line45 = schedDTaxWs.SumDec(SchedDTaxWs.L31, SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44);
            /// grabbing the other total tax owed based on the line1 value and filing status.
            schedDTaxWs.line46 = this.getTaxOwed(ustp.FilingStatus, schedDTaxWs.line1, out bracket1);

            // The worksheet tax is compared with the regular schedule tax on all taxable income,
            // and the smaller one is used. The bracket comes from whichever tax was chosen, so
            // IncomeTaxBracket matches line 12a.
            if (schedDTaxWs.line45 <= schedDTaxWs.line46)
            {
                bracket = bracket0;
                schedDTaxWs.line47 = schedDTaxWs.line45;
            }
            else
            {
                bracket = bracket1;
                schedDTaxWs.line47 = schedDTaxWs.line46;
            }
            return schedDTaxWs.line47;
        }
        # region Schedule D and Capital Gain Worksheets
        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            DivCgWs divCgWs = ustp.DivCgWs;
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;
            FilingStatusData fsdatum = Data.FilingStatusData[settings.FilingStatus];


            divCgWs.Clear();
            divCgWs.Used = true;

            divCgWs.line1 = f1040.line11b;
            divCgWs.line2 = f1040.line3a;
            // Without Schedule D, line 6 of Form 1040 is used directly; calcForm1040UpToAGI sets
            // it to zero when there is no gain.
            divCgWs.line3 = schedD.Used ? this.NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : f1040.line6;
            divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
            divCgWs.line5 = 0.0M;
            divCgWs.line6 = this.NotLessThanZero(divCgWs.line4 - divCgWs.line5);
            divCgWs.line7 = this.NotLessThanZero(divCgWs.line1 - divCgWs.line6);
            divCgWs.line8 = getBracket(0.15M);
            divCgWs.line9 = Math.Min(divCgWs.line8, divCgWs.line1);
            divCgWs.line10 = Math.Min(divCgWs.line7, divCgWs.line9);
            // Line 11 is the part of the qualified income that falls inside the 0% bracket.
            divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
            divCgWs.line12 = Math.Min(divCgWs.line1, divCgWs.line6);
            divCgWs.line13 = divCgWs.line11;
            divCgWs.line14 = divCgWs.line12 - divCgWs.line13;
            divCgWs.line15 = getBracket(0.35M);
            divCgWs.line16 = Math.Min(divCgWs.line1, divCgWs.line15);
            divCgWs.line17 = divCgWs.SumDec(DivCgWs.L7, DivCgWs.L11);
            divCgWs.line18 = this.NotLessThanZero(divCgWs.line16 - divCgWs.line17);
            divCgWs.line19 = Math.Min(divCgWs.line14, divCgWs.line18);
            divCgWs.line20 = divCgWs.line19 * 0.15M;
            divCgWs.line21 = divCgWs.line11 + divCgWs.line19;
            // Line 22 is the qualified income above the 35% bracket limit, taxed at 20%.
            divCgWs.line22 = divCgWs.line12 - divCgWs.line21;
            divCgWs.line23 = divCgWs.line22 * 0.2M;

            Bracket bracket2 = null;
            Bracket bracket3 = null;
            divCgWs.line24 = this.getTaxOwed(settings.FilingStatus, divCgWs.line7, out bracket2);
            divCgWs.line25 = divCgWs.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
            divCgWs.line26 = this.getTaxOwed(settings.FilingStatus, divCgWs.line1, out bracket3);

            // The bracket is taken from the regular schedule tax only when that tax is strictly
            // lower. A tie keeps the ordinary-income bracket from line 24.
            bracket = divCgWs.line26 < divCgWs.line25 ? bracket3 : bracket2;
            return divCgWs.line27 = Math.Min(divCgWs.line25, divCgWs.line26);
        }
        #endregion
        #region Extra Deductions: Standard, Personal QBID etc
        private decimal calcStandardDeduction()
        {
            var retVal = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;

            int numOfExemptions = 0;
            // The age and blindness box flags each add one extra standard deduction amount. The
            // married or unmarried rate is applied per box.
            numOfExemptions = ustp.F1040.line39aBox1_hide? numOfExemptions + 1: numOfExemptions;
            numOfExemptions = ustp.F1040.line39aBox2_hide ? numOfExemptions + 1 : numOfExemptions;
            numOfExemptions = ustp.F1040.line39aBox3_hide ? numOfExemptions + 1 : numOfExemptions;
            numOfExemptions = ustp.F1040.line39aBox4_hide ? numOfExemptions + 1 : numOfExemptions;

            if (numOfExemptions > 0)
            {
                if (this.settings.IsFilingAsMarried)
                {
                    retVal += Data.ElderlyBlindStdExemptionMarried * numOfExemptions;
                }
                else
                {
                    retVal += Data.ElderlyBlindStdExemptionUnmarried * numOfExemptions;    
                }
            }
            return retVal;
        }

        private decimal calcPersonalExemption()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            ExemptionPhaseoutWs epWs = ustp.ExemptionPhaseoutWs;

            epWs.Clear();
            // At or below the phase-out start, the full exemption count is used. Above it, the
            // worksheet phases out an amount based on the same count.
            epWs.line1 = ustp.Agi > fsData.ExemptionPhaseout;
            
            if (!epWs.line1)
            {
                return this.calculateNumberOfExemptions() * Data.PersonalExemption;
            }

            epWs.line2 = Data.PersonalExemption * this.calculateNumberOfExemptions();
            epWs.line3 = ustp.Agi;
            epWs.line4 = fsData.ExemptionPhaseout;
            epWs.line5 = epWs.line3 - epWs.line4;

            // Past these excess limits the exemption is fully phased out: 61,250 for married
            // filing separately, 122,500 for the other statuses.
            if (this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate &&
                    epWs.line5 > 61250.0M)
            {
                return 0.0M;
            }

            if (epWs.line5 > 122500.0M)
            {
                return 0.0M;
            }


            decimal roundOffConst = this.settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0M : 2500.0M;
            // Each started step of 2,500 (1,250 when married filing separately) removes 2%. For
            // example, an excess of 5,001 gives 3 steps, which is a 6% reduction.
            epWs.line6 = Math.Ceiling(epWs.line5/roundOffConst);
            /// a fixed multiplier 2/100
            epWs.line7 = epWs.line6 * 0.02M;
            epWs.line8 = epWs.line2 * epWs.line7;
            return epWs.line9 = epWs.line2 - epWs.line8;
        }

        #endregion

        #region Pub 972
        private decimal calcPub972()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Pub972 pub972 = ustp.Pub972;
            Form1040 f1040 = ustp.F1040;

            pub972.Clear();
            pub972.Used = true;
            ///<summary>line 1 is the upper bound for the ctc credit</summary>
            pub972.line1 = ((decimal)ustp.EffectiveCtcCount) * Data.CtcCredit;
            pub972.line2 = f1040.line8b;
            ///<summary>
            /// line 3 foreign earned income excluded - not implemented.
            /// </summary>
            pub972.line3 = 0.0M;
            pub972.line4 = pub972.line2 + pub972.line3;
            pub972.line5 = fsData.CtcPhaseout;
            // The credit drops by 5% of the AGI above the phase-out, rounded up to a whole 1,000.
            // For example, 1,001 over rounds to 2,000 and removes 100.
            if (pub972.line4 > pub972.line5)
            {
                /// rounds up the excess amount to the nearest $1000 amount after the set maximum for CTC.
                pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000M);
                /// Reduce the line by 5% of line6
                pub972.line7 = pub972.line6 * 0.05M;
            }
            else
            {
                pub972.line6 = 0.0M;
                pub972.line7 = 0.0M;
            }

            // Lines 8 to 13 are set only when credit remains after the phase-out; otherwise line
            // 13 keeps its cleared value.
            if (pub972.line1 > pub972.line7)
            {
                pub972.line8 = pub972.line1 - pub972.line7;
                pub972.line9 = f1040.line12b;
                pub972.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
                pub972.line11 = pub972.line10;
                pub972.line12 = pub972.line9 - pub972.line11;
                pub972.line13 = Math.Min(pub972.line12, pub972.line8);
            }
            return pub972.line13;
        }
        #endregion

        #region Six-Thousand-Two-Seventy-One 6251
        private bool EitherTaxPayerIsAge(int age)
        {
            ITaxPayer spouse = payer.TaxSpouse;
            // The spouse test is applied only on joint returns.
            return (this.payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age) ||
                (this.IncludeSpouse && !(spouse.GetAgeAsOf(LastDayOfTaxYear) < age));
        }

        /// <summary>
        /// Form 6251 calculates the AMT with the given parameters
        /// </summary>
        /// <returns></returns>
        private decimal calcForm6251()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form1040 f1040 = ustp.F1040;
            Form6251 f6251 = ustp.F6251;
            SchedA schedA = ustp.SchedA;
            Sched1 sched1 = ustp.Sched1;
            Sched2 sched2 = ustp.Sched2;
            SchedD schedD = ustp.SchedD;

            ///<summary>
            /// Remember the AMT is going to be the NEW version of the Alternative Tax, we do the Schedule D or Dividends and Capital Gains before we do the AMT test, so we know what the tax will be with capital gains.
            /// We don't do the AMT version first. The AMT amount does not matter directly.
            /// </summary>
            if (f6251.Used)
            {
                f6251.Clear();
            }
            f6251.Used = true;
            if (ustp.Itemized)
            {
                f6251.line2a = schedA.line7;
            }
            else
            {
                f6251.line2a = f1040.line9;
            }

            f6251.line1 = this.calcForm6251Line1();

            /// Negative of Sched1 line 1
            f6251.line2b = -sched1.line1;
            f6251.line2c = payer.AmtInvestmentInterestExpense;
            f6251.line2d = 0.0M;
            f6251.line2e = payer.OperatingLosses;
            f6251.line2f = 0.0M;
            f6251.line2g = payer.AmtPrivateActivityBondInterest;
            f6251.line2h = 0.0M;
            f6251.line2i = payer.AmtExcerciseOfIso;
            f6251.line2j = payer.AmtEstatesAndTrusts;
            f6251.line2k = 0.0M;
            f6251.line2l = payer.AmtPost1986Depreciation;
            f6251.line2m = payer.AmtPassiveActivities;
            f6251.line2n = 0.0M;
            f6251.line2o = 0.0M;
            f6251.line2p = 0.0M;
            f6251.line2q = 0.0M;
            f6251.line2r = payer.AmtResearchAndExperimentalCosts;
            f6251.line2s = 0.0M;
            f6251.line2t = 0.0M;
            f6251.line3 = payer.AmtOtherAdjustments;
            // The net operating loss deduction on line 2f is limited to 90% of the income before
            // it. The sum is taken while line 2f is still zero, so it does not include itself.
            decimal amt = f6251.SumRangeDec(Form6251.L1, Form6251.L3) + payer.DomesticProductionDed;
            f6251.line2f = -Math.Min((0.9M * amt), payer.AmtNetOperatingLossDeduction);
            // Line 4 is summed after line 2f is replaced, so the net operating loss limit is
            // included in AMT income.
            f6251.line4 = f6251.SumRangeDec(Form6251.L1, Form6251.L3);
            
            // For married filing separately above the ceiling, part of the exemption is added back
            // to line 4, limited to the exemption itself. For example, 20,000 over the ceiling
            // adds 5,000.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line4 > fsData.AmtCeiling)
            {
                f6251.line4 += Math.Min(fsData.AmtExemption, (f6251.line4 - fsData.AmtCeiling) * .25M);
            }

            /// Setting the final line5 based on the conditions
            f6251.line5 = f6251.line4 <= fsData.AmtPhaseoutStart ? fsData.AmtExemption : 
                this.calculateAmtExemptionWorkSheet();

            

            f6251.line6 = this.NotLessThanZero(f6251.line4 - f6251.line5);
            /// line5 is often > line4 in lower income scenarios, which results in line6 being zero.
            /// Line6 is the real final value used to compute the AMT, as the "AMT taxable income."
            /// When line6 is zero the AMT is not computed.
            if (f6251.line6 > 0.0M)
            {
                /// In the case of capital gains involved we have a different flow through calculation
                if (f1040.line3a > 0.0M || 
                    (schedD.line15 > 0.0M && schedD.line16 > 0.0M))
                {
                    f6251.line7 = this.calcForm6251PartIII();
                }
                else 
                {
                    f6251.line7 = calcAmtTax(f6251.line6); 
                }
                /**
                 * the federal tax credits that are taken on the 1040 are used to offset the AMT here.
                 * so you cannot apply them to both the Regular Tax and the AMT
                 */
                //line 8 of form6251 - AMT foreign tax credit
                f6251.line8 = payer.AmtForeignTaxCredit;
                f6251.line9 = f6251.line7 - f6251.line8;
                // Line 10 is the regular tax from line 12a. Schedule 2 line 2 is still zero at
                // this point, because it is set after calcForm6251 returns.
                f6251.line10 = f1040.line12a + sched2.line2;
                return f6251.line11 = this.NotLessThanZero(f6251.line9 - f6251.line10);
            }//if
            else
            {
                // When AMT taxable income is zero, the tax lines are zeroed so that a previous
                // run's values do not remain.
                return f6251.line11 = f6251.line9 = f6251.line7 = 0.0M;
            }//else
        }//function

        /// <summary>
        /// This method will calculates the AMT for Line 1 of Form 6251
        /// Form1040: Adjusted Gross Income minus the Deductions denoted by either itemization or Standard. 
        /// </summary>
        /// <returns>Line 1 value.</returns>
        private decimal calcForm6251Line1()
        {
            Form1040 c = ustp.F1040;

            // Normally line 1 is taxable income. When that is zero, the unclipped AGI minus
            // deductions is used instead, so a negative amount can reduce the AMT base.
            if (c.line11b > 0.0M)
            {
                return c.line11b;
            }

            return c.line8b - (c.line9 + c.line10);
        }

        /// <summary>
        /// This method will calculate the Alternative Minimum Tax.
        /// </summary>
        /// <param name="amtTaxableIncome">
        /// line 6 of 6251
        /// </param>
        /// <returns>
        /// The amount of alternative minmum tax.
        /// </returns>
        private decimal calcAmtTax(decimal amtTaxableIncome)
        {
            // fsData reads the current filing status from settings, so the AMT rate split follows
            // the same status as the rest of the return.
            decimal cap = fsData.AmtLine30Cap;
            decimal reduction = fsData.AmtLine30Reduction;
            // Above the cap, the 28% rate applies to the whole amount, and the reduction gives
            // back the 2% difference on the part under the cap. With a cap of 187,800 and a
            // reduction of 3,756, 200,000 is taxed as 56,000 − 3,756 = 52,244.
            if (amtTaxableIncome > cap)
            {
                return (amtTaxableIncome * .28M) - reduction;
            }
            return amtTaxableIncome * .26M;
        }

        /// <summary>
        /// Calculation for Sum AMT exemption Worksheet Line 6
        /// </summary>
        /// <returns></returns>
        protected decimal calculateAmtExemptionWorkSheet()
        {
            AMTexemptionWS AMTexemptionWS = ustp.AMTexemptionWS;
            AMTexemptionWS.Clear();
            // Above the AMT ceiling the exemption is fully phased out, so the worksheet is
            // cleared, left unused, and returns zero.
            if (ustp.F6251.line4 > fsData.AmtCeiling)
            {
                return 0.0M;
            }

            
            AMTexemptionWS.Used = true;
            AMTexemptionWS.line1 = fsData.AmtExemption;
            AMTexemptionWS.line2 = ustp.F6251.line4;
            AMTexemptionWS.line3 = fsData.AmtPhaseoutStart;
            AMTexemptionWS.line4 = this.NotLessThanZero(AMTexemptionWS.line2 - AMTexemptionWS.line3);
            // The exemption drops by 25 cents for each dollar above the phase-out start. For
            // example, 40,000 above the start removes 10,000 of exemption.
            AMTexemptionWS.line5 = AMTexemptionWS.line4 * 0.25M;
            return AMTexemptionWS.line6 = this.NotLessThanZero(AMTexemptionWS.line1 - AMTexemptionWS.line5);
        }

        /// <summary>Calculates Part III of Form 6251, the AMT for taxpayers with capital gains or qualified dividends.
        /// The smaller of the capital gains computation and the normal AMT is used.</summary>
        /// <returns>The amount of taxes to be paid.</returns>
        protected virtual decimal calcForm6251PartIII()
        {
            Form6251 f6251 = ustp.F6251;
            DivCgWs divCgWs = ustp.DivCgWs;
            SchedD schedD = ustp.SchedD;
            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;

            f6251.line12 = f6251.line6;
            // Part III takes its gain amounts from whichever regular tax worksheet was chosen.
            // Line 13 is the gain that gets preferential rates: DivCgWs line 6 or SchedDTaxWs line
            // 13.
            if (ustp.TaxWorksheet == divCgWs)
            {
                f6251.line13 = divCgWs.line6;
            }
            else if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f6251.line13 = schedDTaxWs.line13;
            }
            else
            {
                f6251.line13 = 0M;
            }

            f6251.line14 = schedD.line19;
            // Only on the Schedule D worksheet is the unrecaptured section 1250 gain added, and
            // the sum is capped at that worksheet's line 10.
            f6251.line15 = ustp.TaxWorksheet == schedDTaxWs ? Math.Min(f6251.line13 + f6251.line14, schedDTaxWs.line10) : f6251.line13;
            f6251.line16 = Math.Min(f6251.line12, f6251.line15);
            f6251.line17 = f6251.line12 - f6251.line16;
            f6251.line18 = this.calcAmtTax(f6251.line17);
            f6251.line19 = getBracket(0.15M);
            if (ustp.TaxWorksheet == divCgWs)
            {
                f6251.line20 = divCgWs.line7;
            }
            else if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f6251.line20 = schedDTaxWs.line14;
            }
            else
            {
                f6251.line20 = this.NotLessThanZero(ustp.F1040.line11b);
            }
            f6251.line21 = this.NotLessThanZero(f6251.line19 - f6251.line20);
            f6251.line22 = Math.Min(f6251.line12, f6251.line13);
            f6251.line23 = Math.Min(f6251.line21, f6251.line22);
            f6251.line24 = f6251.line22 - f6251.line23;
            f6251.line25 = getBracket(0.35M);

            f6251.line26 = f6251.line21;
            if (ustp.TaxWorksheet == divCgWs)
            {
                f6251.line27 = divCgWs.line7;
            }
            else if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f6251.line27 = schedDTaxWs.line19;
            }
            else
            {
                f6251.line27 = this.NotLessThanZero(ustp.F1040.line11b);
            }
            f6251.line28 = f6251.line26 + f6251.line27;
            f6251.line29 = this.NotLessThanZero(f6251.line25 - f6251.line28);
            f6251.line30 = Math.Min(f6251.line24, f6251.line29);
            f6251.line31 = f6251.line30 * 0.15M;
            f6251.line32 = f6251.line23 + f6251.line30;
            
            // If the 0% and 15% parts already account for all of line 12, the 20% and 25% lines
            // stay unset. The sum on line 38 then treats them as zero.
            if (f6251.line32 != f6251.line12)
            {
                f6251.line33 = f6251.line22 - f6251.line32;
                f6251.line34 = f6251.line33 * 0.2M;
                if (schedD.line19 != 0M)
                {
                    f6251.line35 = f6251.line17 + f6251.line32 + f6251.line33;
                    f6251.line36 = f6251.line12 - f6251.line35;
                    f6251.line37 = f6251.line36 * 0.25M;
                }
            }
            f6251.line38 = f6251.line18 + f6251.line31 + f6251.line34 + f6251.line37;
            f6251.line39 = this.calcAmtTax(f6251.line12);
            // The capital gains version is used only when it comes out lower than the flat AMT on
            // the whole of line 12.
            return f6251.line40 = Math.Min(f6251.line38, f6251.line39);
        }

        /// <summary>
        /// This method will get the upper income limit of the bracket with the given rate for the respective filing status.
        /// </summary>
        /// <param name="p">
        /// the tax rate of the bracket
        /// </param>
        /// <returns>
        /// the upper income limit of the bracket.
        /// </returns>
        private decimal getBracket(decimal p)
        {
            Dictionary<FilingStatus, Dictionary<decimal, decimal>> BRACKET = new Dictionary<FilingStatus, Dictionary<decimal, decimal>>{
			{	FilingStatus.MarriedFilingJoint,
				new Dictionary<decimal,decimal>{
					{0.15M, 77200M},
					{0.35M, 479000M}
				}
			},
			{	FilingStatus.Single,
				new Dictionary<decimal,decimal>{
					{0.15M, 38600M},
					{0.35M, 425800M}
				}
			},
			{	FilingStatus.MarriedFilingSeparate,
				new Dictionary<decimal,decimal>{
					{0.15M, 38600M},
					{0.35M, 239500M}
				}
			},
			{	FilingStatus.HeadOfHousehold,
				new Dictionary<decimal,decimal>{
					{0.15M, 51700M},
					{0.35M, 452400M}
				}
			},
			{	FilingStatus.SurvivingSpouse,
				new Dictionary<decimal,decimal>{
					{0.15M, 77200M},
					{0.35M, 479000M}
				}
			},
		};

            // Through 2017 the bracket limits come from the loaded tax schedule. Later years use
            // the fixed table above, keyed by filing status and rate. Asking for a rate other than
            // 0.15 or 0.35 throws KeyNotFoundException.
            TaxRateSchedule trs = Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule;
            if (this.Year <= 2017)
            {
                return trs.getBracketIncomeRange(p)[1];
            }
            return BRACKET[settings.FilingStatus][p];
        }
        #endregion


        private decimal calcForm2441()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form2441 f2441 = ustp.F2441;
            Form1040 f1040 = ustp.F1040;



            // Married filing separately while living with the spouse gets no credit. The form is
            // cleared so no earlier values remain.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                f2441.Clear();
                return 0.0M;
            }

            f2441.Used = true;
            long qualifiedChildren = ustp.EffectiveCccCount;     
            
            f2441.line2 = (int)qualifiedChildren;
            // Names are written only when annotation and QA debug mode are both on. Every id in
            // QualifiedCcdcChildIds must exist in payer.Dependents, or the lookup throws.
            if (this.AnnotationMode && west.Global.QaDebugMode)
            {
                string lineAnnotation = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    lineAnnotation = string.Format("Using user count for CCC of {0} qualifying dependents", qualifiedChildren);
                }
                else
                {
                    StringBuilder annotationBuilder = new StringBuilder("Children qualifying for CCC: ");
                    if(ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int count = 0;
                        foreach (string childId in ustp.QualifiedCcdcChildIds)
                        {
                            Child child = this.payer.Dependents[childId];
                            if (count > 0)
                            {
                                annotationBuilder.Append(", ");
                            }
                            annotationBuilder.Append(child.Name);
                            count++;
                        }
                    }
                    else
                    {
                        annotationBuilder.Append("None");
                    }
                    lineAnnotation = annotationBuilder.ToString();
                }
                ustp.Annotate(f2441.Lines[Form2441.L2], lineAnnotation); 
            }
            decimal expenses = this.CalcQualifiedChildCareExpenses(this.UsTaxPackage, this.payer, this.LastDayOfTaxYear);

            //Cannot be over $3000 for one qualified person, or $6000 for 2 or more.
            if (qualifiedChildren <= 0L)
            {
                f2441.line3 = 0.0M;
            }
            else if (qualifiedChildren == 1L)
            {
                f2441.line3 = Math.Min(expenses, Data.CccBase[0]);
            }
            else
            {
                f2441.line3 = Math.Min(expenses, Data.CccBase[1]);
            }

            f2441.line4 = this.NotLessThanZero(payer.PrimaryPayer.EarnedIncome);
            
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                f2441.line5 = this.NotLessThanZero(payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                // For non-joint returns, the payer's own earned income stands in for the spouse
                // line, so line 6 becomes the smaller of expenses and the payer's income.
                f2441.line5 = f2441.line4;
            }

            f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4), f2441.line5);

            f2441.line7 = ustp.Agi;
            f2441.line8 = Data.Cdcc.getRate(f2441.line7);
            f2441.line9 = f2441.line6 * f2441.line8;
            decimal f1040limit = f1040.line12b;
            decimal sched3limit = ustp.Sched3.line1;
            decimal sched3line10 = f1040limit - sched3limit;
            f2441.line10 = sched3line10;
            // When the tax limit is zero or less, no credit can be used. The result is set to zero
            // instead of a negative minimum.
            if (sched3line10 <= 0.0M)
            {
                if (this.AnnotationMode)
                {
                    ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                f2441.line11 = 0.0M;
            } 
            else
            {
                f2441.line11 = Math.Min(f2441.line9, f2441.line10);
            }
            return f2441.line11;
        }

        protected virtual decimal calcCtc()
        {
            FilingStatusData fsStatus = Data.FilingStatusData[settings.FilingStatus];
            CtcWs ctcWs = ustp.CtcWs;
            Form1040 f1040 = ustp.F1040;

            ctcWs.Clear();
            ctcWs.Used = true;

            ctcWs.line1 = this.ustp.EffectiveCtcCount * this.Data.CtcCredit;
            ctcWs.line2 = (this.ustp.EffectiveDependentCount - this.ustp.EffectiveCtcCount) * 500.0M;
            // For 2017 the 500 credit for other dependents is zeroed, and only qualifying children
            // count.
            if (Year == 2017 && ustp.EffectiveDependentCount - ustp.EffectiveCtcCount > 0)
            {
                ctcWs.line2 = 0.0M;
                if (AnnotationMode)
                {
                    ustp.Annotate(ctcWs[CtcWs.L2], "TCJA: child and family tax credit is not applicable in 2017.");
                }
            }
            ctcWs.line3 = ctcWs.line1 + ctcWs.line2;
            ctcWs.line4 = f1040.line8b;
            ctcWs.line5 = fsStatus.CtcPhaseout;
            // Lines 6 and 7 are set only above the phase-out. Otherwise line 7 keeps its cleared
            // value.
            if (ctcWs.line4 > ctcWs.line5)
            {
                ctcWs.line6 = west.util.Math.RoundUp(ctcWs.line4 - ctcWs.line5, 1000M);
                ctcWs.line7 = ctcWs.line6 * 0.05M;
            }
            ctcWs.line8 = this.NotLessThanZero(ctcWs.line3 - ctcWs.line7);
            ctcWs.line9 = f1040.line12b;
            ctcWs.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
            /// Rounded values are compared so that a small rounding difference between
            /// line9 and line10 does not appear as a tiny remaining amount.
            if (Math.Round(ctcWs.line9) == Math.Round(ctcWs.line10))
            {
                return 0.0M;
            }
            ctcWs.line11 = ctcWs.line9 - ctcWs.line10;
            // The credit is the smaller of the phased-out amount and the tax left after the
            // Schedule 3 credits.
            return ctcWs.line12 = Math.Min(ctcWs.line8, ctcWs.line11);
        }

        /// <summary>
        /// calculate Additional Child Tax Credit
        /// </summary>
        /// <returns>Additional Child Tax Credit</returns>
        protected virtual decimal calcForm8812()
        {
            FilingStatusData fsStatus = Data.FilingStatusData[settings.FilingStatus];
            Form8812 f8812 = ustp.F8812;
            Form1040 f1040 = ustp.F1040;
            Pub972 Pub972 = ustp.Pub972;
            CtcWs ctcWs = ustp.CtcWs;
            Sched2 sched2 = ustp.Sched2;
            Sched3 sched3 = ustp.Sched3;

            // The starting amount comes from Pub 972 when that was used, otherwise from the child
            // tax credit worksheet.
            if (Pub972.Used)
            {
                f8812.line1 = Pub972.line8;
            }
            else
            {
                f8812.line1 = ctcWs.line8;
            }
           
            f8812.Used = true;
            f8812.line2 = ustp.CTC;
            f8812.line3 = f8812.line1 - f8812.line2;
            if (f8812.line3 <= 0.0M)
            {
                f8812.line3 = 0.0M;
                return 0.0M;
            }

            // 2017 puts no separate per-child cap on the refundable part; the full credit per
            // child leaves line 5 at line 3.
            f8812.line4 = this.ustp.EffectiveCtcCount * this.Data.CtcCredit;
            if (f8812.line4 <= 0.0M)
            {
                return 0.0M;
            }


            f8812.line5 = Math.Min(f8812.line3, f8812.line4);
            decimal combatPay = payer.NonTaxableCombatPay;
            if (Pub972.Used)
            {
                f8812.line6a = this.calcPub972TaxableEarnedIncomeWs();
            }
            else if (ustp.EIC > 0.0M)
            {
                EicWsB eicBWs = ustp.EicWsB;
                EicQualWs eqWs = ustp.EicQualWs;
                /// Lines 4b and 5_1_9 are relative to whether Worksheet B is being used or not.
                decimal plainEarnedIncome = 0.0M;
                if (eicBWs.Used)
                {
                    plainEarnedIncome = eicBWs.line4b;
                }
                else
                {
                    plainEarnedIncome = eqWs.line5_1_9;
                }

                if (!this.settings.IncludeNonTaxableCombatPayForEic)
                {
                    plainEarnedIncome += combatPay;
                }
                f8812.line6a = plainEarnedIncome;
            }
            else if (payer.SelfEmployedIncome > 0.0M)
            {
                f8812.line6a = this.calcPub972TaxableEarnedIncomeWs();
            }
            else
            {
                decimal plainEarnedIncome = 0.0M;
                plainEarnedIncome = payer.TaxableWages;
                if (!this.settings.IncludeNonTaxableCombatPayForEic)
                {
                    plainEarnedIncome += combatPay;
                }
                f8812.line6a = plainEarnedIncome;
            }
            f8812.line6b = combatPay;

            decimal threshold = Data.CtcRefundThreshhold;
            
            // 15% of earned income above the refund threshold. For example, with a threshold of
            // 3,000, earned income of 13,000 gives 1,500.
            if (f8812.line6a > threshold)
            {
                f8812.line7 = f8812.line6a - threshold;
                f8812.line8 = f8812.line7 * 0.15M;
            }
            else
            {
                f8812.line7 = f8812.line8 = 0.0M;
            }
            
            // With fewer than three children, only the 15% earned income method applies.
            if (ustp.EffectiveCtcCount < 3)
            {
                if (f8812.line8 == 0.0M)
                {
                    return f8812.line15 = 0.0M;
                }

                return f8812.line15 = settings.IncludeRefundableCtc ? Math.Min(f8812.line8, f8812.line5) : 0.0M;
            }

            if (f8812.line8 >= f8812.line5)
            {
                return f8812.line15 = settings.IncludeRefundableCtc ? f8812.line5 : 0.0M;
            }

            // With three or more children, the excess of payroll and self-employment taxes over
            // the EIC can be used instead, if it is larger.
            f8812.line9 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
            f8812.line10 = ustp.Sched1.line14 + sched2.line5;
            f8812.line11 = f8812.line9 + f8812.line10;
            f8812.line12 = f1040.line18a + sched3.line11;
            f8812.line13 = this.NotLessThanZero(f8812.line11 - f8812.line12);
            f8812.line14 = Math.Max(f8812.line8, f8812.line13);
            // The three-child method is returned only when refundable child credit is enabled in
            // the settings.
            return f8812.line15 = settings.IncludeRefundableCtc ? Math.Min(f8812.line5, f8812.line14) : 0.0M;
        }

        /// <summary>
        /// Approximates the Pub972 taxable earned income ws for the CTC, since the entire datawork is not implemented and compensation share is not tracked.
        /// </summary>
        /// <returns>Altered income for the Child Tax Credit calculation.</returns>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal colBApproxCompensationPerPartner = 0.0M;
            decimal line1aFromF1040 = ustp.F1040.line1;
            decimal line1c = payer.NonTaxableCombatPay;
            decimal line4a = payer.SelfEmployedIncome; //aggregate value is used to get scope in web logic
            decimal line5 = line1aFromF1040 + line1c + line4a;
            if (line5 > 0.0M)
            {
                // Half of the self-employment tax is removed, as on the self-employment tax
                // deduction.
                decimal deductionSe = ustp.SelfEmploymentTax / 2;
                colBApproxCompensationPerPartner = line5 - deductionSe;
            }
            else
            {
                colBApproxCompensationPerPartner = 0.0M;
            }
            return colBApproxCompensationPerPartner;
        }

        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
{
    int highest = 0;
    foreach (int kids in Data.EicFormulas.Keys)
    {
        if (kids > highest)
        {
            highest = kids;
        }
    }
    // An exact match on the child count is used when there is one. A larger count uses the highest
    // key. A smaller count with no key gets a new default formula.
    if (Data.EicFormulas.ContainsKey(numberOfKids))
    {
        return Data.EicFormulas[numberOfKids];
    }
    else if (numberOfKids > highest)
    {
        return Data.EicFormulas[highest];
    }
    else
    {
        return new EarnedIncomeCreditFormula();
    }
}

/// <summary>
/// Calculate Schedule EIC. Not a US standard IRS form.
/// </summary>
/// <returns>
/// The amount of the earned income credit.
/// </returns>
protected virtual decimal calcSchedEic()
{
    EicQualWs eicQualWs = ustp.EicQualWs;
    Form1040 f1040 = ustp.F1040;
    decimal returnAmount = 0.0M;
    if (eicQualWs.Used)
    {
        eicQualWs.Clear();
    }

    eicQualWs.Used = true;


    decimal eicEarnedIncomeCap = getEicFormula(ustp.EffectiveEicCount).getEarnedIncomeCap(settings.FilingStatus);

    // AGI at or above the cap ends the check early. Only line1_1 is set, and the credit is zero.
    if (ustp.Agi >= eicEarnedIncomeCap)
    {
        eicQualWs.line1_1 = false;
        return returnAmount;
    }

    eicQualWs.line1_1 = true;
    eicQualWs.line1_2 = true; /** no dependents over 24 vs Sum EIC 1.b.1 : dependent age auto calculate */

    if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
    {
        eicQualWs.line1_3 = true; /** married filing separately does not qualify */
        return returnAmount;
    }

    eicQualWs.line1_3 = false;	/** not married filing separately */
    eicQualWs.line1_4 = false; /** false Number_of_Spouses_equal_1 including spouse in valid check*/
    eicQualWs.line1_5 = false;	/** use qualifying child	*/
    eicQualWs.line2_1 = f1040.line2b + f1040.line2a + f1040.line3b + this.NotLessThanZero(f1040.line6);
    // Investment income above the cap disqualifies the return. The assignment records the result
    // on line 2_2 inside the test.
    if (eicQualWs.line2_2 = (eicQualWs.line2_1 > this.Data.EicInvestCap)) /** Not 2 check */
    {
        return returnAmount;
    }

    eicQualWs.line2_3 = false;	/** Not 3 check */
    eicQualWs.line2_4 = false;	/** false = Clergy  | Not 4 check */

    if (ustp.EffectiveEicCount == 0)
    {
        eicQualWs.line3_1 = false;

        if (f1040.line8b < eicEarnedIncomeCap)		/** Not 5 check */
        {
            eicQualWs.line4_1 = true;
        }
        else		/** Not 5 check */
        {
            eicQualWs.line4_1 = false;
            return returnAmount;
        }


        int age = payer.GetAgeAsOf(LastDayOfTaxYear);
        // Without qualifying children, at least one spouse has to be 25 to 64 at year end.
        eicQualWs.line4_2 = 25 <= age && age < 65;

        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
        {
            int spouseAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
            eicQualWs.line4_2 |= 25 <= spouseAge && spouseAge < 65;
        }

        if (eicQualWs.line4_2 == false)/** 5 check */
        {
            return returnAmount;
        }

        eicQualWs.line4_3 = true;	/** 6 check */
        eicQualWs.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
        eicQualWs.line4_5 = false;	/**  |true = other qualifying person expk_child; false = not expk_child | Not 6 check */
        eicQualWs.line4_6 = false;		/** true = sum exclusive area x  |false = not x  | Not 6 check */
    }
    else
    {
        eicQualWs.line3_1 = true;	/** with EIC */
        eicQualWs.line3_2 = false;	/** 25 <= =<age< 65	| Not 5 check */
    }

    eicQualWs.line5_1 = false;	/** 7 check */
    eicQualWs.line5_1_9 = f1040.line1;
    if (settings.IncludeNonTaxableCombatPayForEic)
    {
        // Elected nontaxable combat pay counts as EIC earned income only; Form 1040 line 1 is
        // left as it is.
        eicQualWs.line5_1_9 += payer.NonTaxableCombatPay;
    }


    // Self-employment income sends the calculation to worksheet B, which returns directly and
    // leaves line6_1 unset.
    if (payer.SelfEmployedIncome > 0.0M)
    {
        eicQualWs.line5_2 = true;/** 8 check */
        return returnAmount = this.calcEicWorksheetB();
    }
    else if (eicQualWs.line5_1_9 < eicEarnedIncomeCap)
    {
        ///<summary>Income was already NTCPE if that belongs in EIC, if it isn't counted in calculations above, they are now counted</summary>
        /** with EIC */
        eicQualWs.line5_3 = true;
        returnAmount = this.calcEicWorksheetA();	/** 9 check */
    }
    else
    {
        eicQualWs.line5_3 = false;	/** 9 check */
        return returnAmount;
    }

    eicQualWs.line6_1 = false;	/** 10 check */

    return returnAmount;
}

/// <summary>
/// Calculates the EIC credit. not related to US standard IRS Forms
/// </summary>
/// <returns>
/// The amount of the EIC credit.
/// </returns>
protected virtual decimal calcEicWorksheetA()
{
    EicWsA eicWsA = ustp.EicWsA;
    Form1040 f1040 = ustp.F1040;
    if (eicWsA.Used)
    {
        eicWsA.Clear();
    }

    eicWsA.Used = true;

    decimal retVal = 0.0M;

    // Reference the object once.
    EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

    eicWsA.line1 = ustp.EicQualWs.line5_1_9;
    eicWsA.line2 = eicFormula.GetCredit(eicWsA.line1, settings.FilingStatus);
    if (eicWsA.line2 <= 0.0M)
    {
        return retVal;
    }

    eicWsA.line3 = f1040.line8b;
    // When earned income equals AGI, the credit on earned income is final and the phase-out check
    // is skipped.
    if (eicWsA.line1 == eicWsA.line3)
    {
        retVal = eicWsA.line6 = eicWsA.line2;
        return retVal;
    }

    decimal startPhaseout = eicFormula.StartPhaseOut(settings.FilingStatus);

    // Below the phase-out start, the earned income credit stands. Otherwise the smaller of the
    // credits on earned income and on AGI is used.
    if (eicWsA.line3 < startPhaseout)
    {
        eicWsA.line6 = eicWsA.line2;
    }
    else
    {
        eicWsA.line5 = eicFormula.GetCredit(eicWsA.line3, settings.FilingStatus);
        eicWsA.line6 = Math.Min(eicWsA.line5, eicWsA.line2);
    }
    return retVal = eicWsA.line6;
}

/// <summary>
/// Calculates the EIC credit. Not related to Federal Form
/// </summary>
/// <returns>
/// The amount of the EIC credit.
/// </returns>
protected virtual decimal calcEicWorksheetB()
{
    EicWsB eicWsB = ustp.EicWsB;
    Form1040 f1040 = ustp.F1040;
    if (eicWsB.Used)
    {
        eicWsB.Clear();
    }

    eicWsB.Used = true;
    decimal retVal = 0.0M;

    EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

    eicWsB.line1a = payer.SelfEmployedIncome;
    eicWsB.line1b = 0.0M;
    eicWsB.line1c = eicWsB.line1a + eicWsB.line1b;
    eicWsB.line1d = ustp.Sched1.line14;
    // Half of the self-employment tax from Schedule 1 line 14 is subtracted from self-employment
    // income.
    eicWsB.line1e = eicWsB.line1c - eicWsB.line1d;
    eicWsB.line2a = 0.0M;
    eicWsB.line2b = 0.0M;
    eicWsB.line2c = eicWsB.line2b + eicWsB.line2a;
    eicWsB.line4a = ustp.EicQualWs.line5_1_9;
    eicWsB.line4b = eicWsB.line1e + eicWsB.line2c + eicWsB.line3 + eicWsB.line4a;

    // Earned income of zero or less, or at or above the cap, disqualifies the return, and line 5
    // records this.
    if (eicWsB.line4b <= 0.0M || eicWsB.line4b >= eicFormula.getEarnedIncomeCap(settings.FilingStatus))
    {
        eicWsB.line5 = false;
        return retVal;
    }

    eicWsB.line5 = true;
    eicWsB.line6 = eicWsB.line4b;
    eicWsB.line7 = eicFormula.GetCredit(eicWsB.line6, settings.FilingStatus);
    if (eicWsB.line7 <= 0.0M)
    {
        return retVal = 0.0M;
    }

    eicWsB.line8 = f1040.line8b;
    if (eicWsB.line8 == eicWsB.line6)
    {
        retVal = eicWsB.line11 = eicWsB.line7;
    }
    else
    {
        decimal startPhaseout = eicFormula.StartPhaseOut(settings.FilingStatus);
        if (eicWsB.line8 < startPhaseout)
        {
            retVal = eicWsB.line11 = eicWsB.line7;
        }
        else
        {
            eicWsB.line10 = eicFormula.GetCredit(eicWsB.line8, settings.FilingStatus);
            retVal = eicWsB.line11 = Math.Min(eicWsB.line7, eicWsB.line10);
        }
    }

    return retVal;
}
        #endregion

        #region Private Methods

        /// <summary>
        /// This function loops through all the dependents in the payer and asks through 
        /// Dependent Quailifcation if minimum criteria exist to treat the Dependent as 
        /// dependent while creating object of it.
        /// </summary>
        private void qualifyDependents()
        {
            foreach (Child child in payer.Dependents.Values)
            {
                int childAge = child.GetAgeAsOf(LastDayOfTaxYear);

                // Omitted children and children whose age is negative as of year end are skipped.
                if (!child.Omit && childAge >= 0)
                {
                    DependentQualifications dependent = this.ustp.AddDependent(child.Id);
                    
                    IChildSettings childSetting = this.ChildSettings[child];
                    bool dependentEnabled = settings.ReceivesExemption(child);
                    // The custodian can claim the care credit and the EIC. The child tax credit
                    // also requires the exemption. A non-custodian with the exemption gets only
                    // the child tax credit and a dependent entry.
                    if (settings.IsCustodianOf(child))
                    {
                        dependent.Ccdc = resolveCreditOption(childSetting.EnableChildCareCredit, childAge <= USTaxCalculatorBase.MaxCdccAge);
                        dependent.Eic = resolveCreditOption(childSetting.EnableEarnedIncomeCredit, childAge <= USTaxCalculator2017.MaxEicAge);
                        dependent.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, childAge <= USTaxCalculator2017.MaxCtcAge) && dependentEnabled;
                        dependent.ExemptionRelease = !dependentEnabled;
                        dependent.Dependent = dependentEnabled;
                    }
                    else if (dependentEnabled)
                    {
                        dependent.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, childAge <= USTaxCalculator2017.MaxCtcAge);
                        dependent.Dependent = true;
                        dependent.ExemptionRelease = true;
                    }
                }
            }
        }

        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            // PREFER and FORBID override the age test. Any other mode uses the automatic age-based
            // answer.
            switch (option)
            {
                case CreditQualificationMode.Qualify:
                    return true;
                case CreditQualificationMode.Exclude:
                    return false;
                default:
                    return autoAnswer;

            }
        }

        /// <summary>
        /// This function determines the actual dependent count after considering criteria for CC and CTC.
        /// </summary>
        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
            // −1 means no override. The user counts apply only when the counting is not automatic.
            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;

            if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
            {
                // The user's CTC and CCC child counts cannot exceed the user's dependent count.
                this.ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                this.ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                this.ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }

            // If the count is auto-qualified it cascades to all other credit determinations.
            // If the user chooses to use custom exemption count we will not cascade the count 
            // to override other qualification factors like not being a custodian, which
            // would cause the child to not qualify for the CC childcare credit.

            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                this.ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                this.ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }

        }        

        #endregion

        #region W4 Calculator Code Dependencies

        #region Public Properties
  public virtual decimal PersonalExemtpion
    {
        get
        {
            // When the year's data has no personal exemption, the current tax data value is used
            // instead.
            return Data.PersonalExemption != 0.0M ? Data.PersonalExemption : TaxData.GetInstance().PersonalExemption;
        }
    }

#endregion
/**
 * Calculates the withholding allowances and the monthly withholding needed to reach the target annual income tax.
 */
public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
        decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
{
    WithholdingDetails w4Details = new WithholdingDetails();
    bool isFilingAsMarried = pSettings.IsFilingAsMarried;

    w4Details.WithholdingAllowance = 0.00M;
    w4Details.WithholdingAllowanceCount = 0;
    w4Details.Withholding = 0.00M;

    /* monthly taxable wages */
    decimal taxableWages = p.TaxableWages / 12.00M;

    /* monthly federal tax target */
    decimal finalFedTaxAmount = Math.Max((targetAnnualIncomeTax + ((TaxPackage2017)(fedTaxPkg)).EIC) / 12.0M, 0.0M);

    /* withholding table for the marital status */ 
    TaxRateSchedule amountToWithholdTable = Data.WithholdingTables[(isFilingAsMarried) ? MaritalStatus.Married : MaritalStatus.Unmarried];

    Bracket bracket = null;
    w4Details.Aeic = 0.00M;
    if( taxableWages > 0.0M)
        {
            /*
            * monthly amount of one withholding allowance
            */
            w4Details.WithholdingAllowance = PersonalExemtpion / 12.0M;
            w4Details.Withholding = amountToWithholdTable.getTax(taxableWages, out bracket);

            /* add allowances until the withholding no longer exceeds the target
             */
            while (w4Details.Withholding - finalFedTaxAmount > 0)
            {
                  w4Details.WithholdingAllowanceCount = w4Details.WithholdingAllowanceCount + 1;
                  decimal adjustedFedTaxAmount = taxableWages - (w4Details.WithholdingAllowanceCount * w4Details.WithholdingAllowance);
                  w4Details.Withholding = amountToWithholdTable.getTax(adjustedFedTaxAmount, out bracket);
            }
            if (w4Details.WithholdingAllowanceCount > 0)
            {
                  w4Details.WithholdingAllowanceCount = w4Details.WithholdingAllowanceCount - 1;
                  decimal finalTaxableWages = taxableWages - (w4Details.WithholdingAllowanceCount * w4Details.WithholdingAllowance);
                  w4Details.Withholding = amountToWithholdTable.getTax(finalTaxableWages, out bracket);
            }

        } // end if
        else
        {
            w4Details.Withholding = amountToWithholdTable.getTax(taxableWages, out bracket);
        }
		
		//Setting the Estimated taxes required only if Withholding allowance count is 0
        w4Details.EstimatedTaxes = w4Details.WithholdingAllowanceCount == 0 ? Math.Max(finalFedTaxAmount - w4Details.Withholding, 0.0M) : 0.0M; 
		
        // The advance EIC is computed only for years before 2011.
        if (((IUsTaxSettings)pSettings).IncludeAeic &&
            ((TaxPackage2017)fedTaxPkg).EIC > 0.0M && Year < 2011)
        {
            MaritalStatus status = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
                ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ?
                MaritalStatus.Unmarried : MaritalStatus.Married;
            w4Details.Aeic = Data.AeicFormulas[status].GetCredit(taxableWages);
        }
        else
        {
            w4Details.Aeic = 0.0M;
        }

        populateW4();
        return w4Details;
    }
  /// <summary>
  /// this function extracts data from tax classes, converts it and populates
  /// data back into W4 Worksheet and Deduction and Adjustment Form
  /// </summary>
  private void populateW4()
  {
    Form2017W4 f2017W4 = this.ustp.FW4;
    AllowancesWs allowancesWorksheet = this.ustp.AllowancesWs;
    DedAndAdjWs dedAndAdjWs = this.ustp.DedAndAdjWs;
    dedAndAdjWs.Clear();
    dedAndAdjWs.Used = false;
    allowancesWorksheet.Clear();
    allowancesWorksheet.Used = false;

    allowancesWorksheet.lineA = 1;
    allowancesWorksheet.lineB = (!settings.IsFilingAsMarried || (this.payer.TaxSpouse != null &&
        this.payer.TaxSpouse.Wages < 1500M)) ? 1 : 0; /** Single | spouse wages < 1500 */
    allowancesWorksheet.lineC = (settings.IsFilingAsMarried) ? 1 : 0; /** 0: Unmarried | 1: Married */

    allowancesWorksheet.lineD = this.ustp.EffectiveDependentCount;
    allowancesWorksheet.lineE = (settings.FilingStatus == FilingStatus.HeadOfHousehold) ? 1 : 0;
    allowancesWorksheet.lineF = ((this.ustp.F2441.line3 > 2000M) ? 1 : 0);

    decimal lowerIncome = (settings.IsFilingAsMarried) ? 100000.0M : 70000.0M;
    decimal higherIncome = (settings.IsFilingAsMarried) ? 119000.0M : 84000.0M;
    int creditMultiplier = 0;
    /** Adjusted Condition of AGI Based on income not filing status */
    if (this.payer.GrossNonsupportTaxableIncome < lowerIncome)
    {
      creditMultiplier = 2;
    }
    else if (this.payer.GrossNonsupportTaxableIncome < higherIncome)
    {
      creditMultiplier = 1;
    }

    allowancesWorksheet.lineG = this.ustp.QualifiedCtcCount * creditMultiplier;
    allowancesWorksheet.lineH = allowancesWorksheet.SumRangeInt(AllowancesWs.LA, AllowancesWs.LG, true);

    /// used to compute the DEDUCTIONS which are adjusted within it
    dedAndAdjWs.line1 = this.ustp.ItemizedDeduction *
        ((settings.IsMfj) ? base.PayersProrataShareofTaxableIncome() : 1M);
    dedAndAdjWs.line2 = this.ustp.StandardDeduction;

    dedAndAdjWs.line3 = this.NotLessThanZero((dedAndAdjWs.line1) - (dedAndAdjWs.line2));
    dedAndAdjWs.line4 = this.ustp.F1040.line8a;
    dedAndAdjWs.line5 = dedAndAdjWs.SumDec(DedAndAdjWs.L3, DedAndAdjWs.L4);
    dedAndAdjWs.line6 = this.payer.GrossNonWageTaxableIncome;
    dedAndAdjWs.line7 = this.NotLessThanZero(dedAndAdjWs.line5 - dedAndAdjWs.line6);
    // Each full personal exemption amount gives one allowance. The cast truncates, so 7,900 over a
    // 4,050 exemption gives 1.
    dedAndAdjWs.line8 = (int)(dedAndAdjWs.line7 / this.PersonalExemtpion);
    dedAndAdjWs.line9 = allowancesWorksheet.lineH; /** allowancesWorksheet.lineH < A+B+C+D+E+F+G > */
    dedAndAdjWs.line10 = dedAndAdjWs.line8 + dedAndAdjWs.line9;
  }
#endregion


        /// <summary>
        /// This method will round off the line values of the form if it is a Form1040. 
        /// </summary>
        /// <param name="cTaxForm">
        /// a form instance to round off. 
        /// </param>
        protected void RoundOffToNearestValue(CTaxForm cTaxForm)
        {
            Form1040 f1040 = (cTaxForm as Form1040);
            if (f1040 != null)
            {
                this.ProcessForm1040LinesForRoundingOff(f1040);
            }
        }

        /// <summary>
        /// This funciton will update the Form1040 by rounding off the line values.
        /// </summary>
        /// <param name="mForm1040"></param>
        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            // Only lines whose boxed value is a System.Decimal are rounded, so flag and count
            // lines such as the hidden filing status string or the dependent counts keep their
            // values. The type is compared by its full name string.
            mForm1040.Lines.Where(line => line.Value.GetType().ToString() == "System.Decimal")
            .ToList().ForEach(line =>
            {
                line.Value = this.MakeRoundOf((decimal)line.Value);
            });
        }
    }
}
