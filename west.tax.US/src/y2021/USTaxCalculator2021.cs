/*
 * Computes the federal return for one tax year by filling a TaxPackage2021 that lives inside the
 * shared MasterTaxPackage. On construction, form description texts are rewritten: single
 * space-separated words at fixed positions are replaced with the year or with dollar limits read
 * from the TaxData singleton. Calculate then creates a fresh package and works out payroll and
 * self-employment taxes, per partner under joint filing and once for the payer otherwise. It then
 * qualifies and counts dependents, fills Form 1040 and rounds it. Schedule 2 relies on Forms 6251,
 * 8959 and 8960, and reads their filled lines and Used flags right after computing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using west;
using west.support;
using static System.Decimal;
using static System.Net.Mime.MediaTypeNames;

namespace west.tax.us.y2021
{
	[TaxCalculator(Jurisdiction.US, 2021)]
	public partial class USTaxCalculator2021 : USTaxCalculatorBase
	{
        private decimal ModifiedAGIUnemploymentExclusion;

        /// <summary>
        /// Builds empty payer, settings and child-settings objects with no state calculator, then
        /// chains to the five-argument constructor, whose body runs the same three setup calls
        /// before this body runs them again.
        /// </summary>
        public USTaxCalculator2021() : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(),
            new Dictionary<Child, IChildSettings>(), null) {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// Passes a fixed year of 2021 to the base class, then rewrites the description words using
        /// values from Data.
        /// </summary>
        public USTaxCalculator2021(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : 
            base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2021) {
                SetQBIDThreshold();
                SetLabelDescriptionAsPerYear();
                SetYearInLabelDescription();
        }

        /// <summary>
        /// Takes the year from the caller, so the Year-based labels and the Year &gt;= 2018 check
        /// in calculateMedicareFromNII follow that value while Data stays the same singleton.
        /// </summary>
        public USTaxCalculator2021(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : 
            base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year) {
                SetQBIDThreshold();
                SetLabelDescriptionAsPerYear();
                SetYearInLabelDescription();
        }

        void SetQBIDThreshold ()
        {
            // Uses the married-filing-separately threshold from the tax data as the QBI threshold.
            QualifiedBusinessIncomeDeduction.QBIDThresh = Data.QbiThresholdMFS;
        }

        private void SetLabelDescriptionAsPerYear ()
        {
            // Each setter below replaces words at fixed positions in a form description, so
            // editing a description text shifts which word gets replaced.
            SetDividendCaptailGainLabels();
            SetForm6251Labels();
            SetEICWSLabels();
            SetFormSchedALabels();
            SetFormAMTexemptionWSLabels();
            SetFormSchedDWSLabels();
            SetFormStudentLoanInterestWS();
        }

        void SetFormStudentLoanInterestWS ()
        {
            // Both amounts go into the same description: word 16 gets the single-filer limit and
            // word 20 the joint limit.
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }

        void SetFormSchedDWSLabels ()
        {
            SetLabels(ref SchedDTaxWs.Descr[14], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);

            // Shows the income threshold of the bracket that getBracket returns for a 0.32 rate,
            // looked up separately for each filing status.
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.Single]
                .IncomeTaxSchedule.getBracket(0.32M).IncomeThreshold.ToString("C0"), 7);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.MarriedFilingJoint]
                .IncomeTaxSchedule.getBracket(0.32M).IncomeThreshold.ToString("C0"), 14);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.HeadOfHousehold]
                .IncomeTaxSchedule.getBracket(0.32M).IncomeThreshold.ToString("C0"), 23);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
        }

        void SetEICWSLabels ()
        {
            SetLabels(ref EicQualWs.Descr[6], Data.EicInvestCap.ToString("C0"), 6);

            SetLabels(ref EicQualWs.Descr[12], getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            // The replacement carries its own leading parenthesis, because SetLabels swaps whole
            // words, punctuation included.
            SetLabels(ref EicQualWs.Descr[12], "(" + getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }

        void SetDividendCaptailGainLabels ()
        {
            SetLabels(ref DivCgWs.Descr[7], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[7], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref DivCgWs.Descr[7], Data.HOHMax0RateCapitalGains.ToString("C0"), 16);
            SetLabels(ref DivCgWs.Descr[14], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[14], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref DivCgWs.Descr[14], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref DivCgWs.Descr[14], Data.HOHMax15RateCapitalGains.ToString("C0"), 17);
        }

        void SetForm6251Labels ()
        {
            // C0 formats a currency amount without decimals in the current culture. Any appended
            // comma or leading parenthesis becomes part of the word that replaces the old one.
            SetLabels(ref Form6251.Descr[Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0")+",", 19 );
            SetLabels(ref Form6251.Descr[Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            SetLabels(ref Form6251.Descr[Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 85);
            SetLabels(ref Form6251.Descr[Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            SetLabels(ref Form6251.Descr[Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 106);
            SetLabels(ref Form6251.Descr[Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.MFJMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.SingleMax0RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[Form6251.L19], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[Form6251.L25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
            SetLabels(ref Form6251.Descr[Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);
        }

        void SetFormAMTexemptionWSLabels ()
        {
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);
        }

        void SetYearInLabelDescription ()
        {
            SetForm1040Labels();
            SetForm2441Labels();
            SetFormEicQualWsLabels();
            SetFormStuLoanIntDedWS();
        }

        void SetFormStuLoanIntDedWS()
        { 
            SetLabels(ref FedStudentLoanDeductionWs.Descr[0], Year.ToString(), 7);
        }

        void SetFormEicQualWsLabels()
        {
            // Year is wrapped in parentheses and a question mark, since the whole word,
            // punctuation and all, is overwritten.
            SetLabels(ref EicQualWs.Descr[6], "("+Year+")?", 7);
            SetLabels(ref EicQualWs.Descr[14], Year + "?", 17);
        }

        void SetForm1040Labels()
        {
            SetLabels(ref Form1040.Descr[51], Year.ToString(), 9);
        }

        void SetFormSchedALabels()
        {    
            // With a cap of 0.1, word 4 becomes "10.0%" and word 5 becomes "(0.1)".
            SetLabels(ref SchedA.Descr[2], $"{(Data.MedicalDeductionCap*100):0.0}%", 4);
            SetLabels(ref SchedA.Descr[2], $"({Data.MedicalDeductionCap.ToString()})", 5);
        }

        void SetForm2441Labels ()
        {
            SetLabels(ref Form2441.Descr[8], Year.ToString(), 7);
            // This description mentions both the prior and the current year, so Year-1 fills word
            // 13 and Year, followed by a comma, fills word 16.
            SetLabels(ref Form2441.Descr[15], (Year-1).ToString(), 13);
            SetLabels(ref Form2441.Descr[15], Year+",", 16);
            SetLabels(ref Form2441.Descr[18], Year+"...", 11);
            SetLabels(ref Form2441.Descr[19], (Year-1).ToString(), 9);
            SetLabels(ref Form2441.Descr[19], Year.ToString(), 13);
            SetLabels(ref Form2441.Descr[20], Year+".", 11);
            SetLabels(ref Form2441.Descr[22], Year.ToString(), 9);
        }

        /// <summary>
        /// Replaces one word of a description in place. For example, "Enter 0 here" with index 1
        /// and content "$5" becomes "Enter $5 here".
        /// </summary>
        void SetLabels(ref string description, string content, int index)
        {
            // Splitting on single spaces keeps empty entries, so two spaces in a row add an empty
            // word that still counts toward index.
            string[] arrStr = description.Split(' ');
            // An index past the last word throws IndexOutOfRangeException, and that happens during
            // construction.
            arrStr[index] = content;    
            description = string.Join(" ", arrStr);
        }

        /// <summary>
        /// Every calculator instance reads the same TaxData instance.
        /// </summary>
        public static ITaxData TaxDataClass { get { return TaxData.GetInstance(); } }
        /// <summary>
        /// Virtual, so a subclass can supply other tax tables; every label setter and calculation
        /// here reads through this property.
        /// </summary>
        public virtual ITaxData Data { get{ return TaxDataClass; }  }

        public override TaxPackage CreateTaxPackage() { return new TaxPackage2021(); }

        /// <summary>
        /// Looks up the per-status data on each access, so a change of filing status in settings
        /// takes effect at once.
        /// </summary>
        public FilingStatusData fsData { get { return Data.FilingStatusData[settings.FilingStatus]; } }

        /// <summary>
        /// The cast holds for the package from CreateTaxPackage, which Calculate stores first. Any
        /// other package type there makes it throw.
        /// </summary>
        public TaxPackage2021 UsTaxPackage { get { return (TaxPackage2021)mMasterTp.UsTaxPackage; } }
        public TaxPackage2021 ustp { get { return UsTaxPackage;  } }


        public TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
        public TaxPackage statetp { get { return StateTaxPackage;} }


        /// <summary>
        /// Settings is cast to the US interface on every access.
        /// </summary>
        public IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings) Settings; } }
        public IUsTaxSettings settings { get { return UsTaxSettings;  } }
        public ITaxPayer payer {  get { return Payer; } }
        public TaxPayerBase currentPartner { get; set; }


        public override MasterTaxPackage Calculate ()
        {
            // A new package on every call keeps figures from an earlier run out of this one; every
            // step below writes into it through ustp.
            mMasterTp.UsTaxPackage = CreateTaxPackage();
        
            // For joint filers each partner gets their own wage base and payroll totals, stored in
            // separate sections of the package.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                // Calculate Payroll taxes, etc for main payer
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
            
                // Calculate Payroll taxes, etc for tax spouse
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            } else
            {
                // Other statuses run the whole payer object once, against the primary payroll
                // section.
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
            }

            // Qualify Dependents that are filed with the tax return
            qualifyDependents();

            // Calculate the number of dependents that were qualified
            determineDependentCount();

            calcForm1040();
            // Rounding comes after the whole 1040 is filled, so the intermediate lines keep full
            // precision while they are computed.
            RoundOffToNearestValue(ustp.F1040);

            return mMasterTp;
        }
    
        /// <summary>
        /// Fills one payroll section with Social Security, self-employment tax and regular
        /// Medicare. The wage base left over from wages is what limits the self-employment tax.
        /// </summary>
        protected void calculatePayrollAndSeTaxes (ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            IUsTaxSettings usSettings = settings;
            // For joint filers in this mode, each partner's own settings decide which taxes are
            // included.
            if (settings.IsMfjIn)
                usSettings = (settings as MfjTaxSettings).GetPartnerSettings(p as Partner);

            decimal wages = p.PayrollTaxableWages;
            decimal hsaWorkingCondDed = p.HealthSavingsAccountDeduction;
            decimal ficaBasis = Data.FicaBasis;

            // SetBasis starts at the full wage base and ends as the part still open to
            // self-employment tax once wages are counted.
            pseTaxes.SetBasis = Data.FicaBasis;
            if (usSettings.IncludeSocialSecurity && wages > 0)
            {
                // With a basis of 100,000 and wages of 60,000, Social Security is taxed on wages
                // less the HSA deduction, and 40,000 of the basis is left. With wages of 120,000
                // the tax is capped at the basis and nothing is left.
                if (wages <= ficaBasis)
                {
                    // The HSA deduction is subtracted from the taxed wages, but SetBasis is
                    // reduced by the gross wages.
                    pseTaxes.SocialSecurity = (wages - hsaWorkingCondDed) * Data.FicaRate;
                    pseTaxes.SetBasis = ficaBasis - wages;
                }
                else
                {
                    pseTaxes.SocialSecurity = ficaBasis * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0;
            }
        
            // Royalty income subject to SE tax is added to self-employment income before the net
            // multiplier is applied.
            decimal netSE = getSEincome(p) * Data.SelfEmpNetMult;

            // When SE income exceeds the floor amount then compute the self employment tax
            // due
            bool includeSet = usSettings.IncludeSet && netSE > Data.SelfEmpFloor;

            if (includeSet)
            {
                // Only the basis left over is taxed. With 40,000 left and netSE of 50,000, the tax
                // is the rate times 40,000.
                pseTaxes.SeTax = (netSE <= pseTaxes.SetBasis) ? Data.SelfEmpRate * netSE : Data.SelfEmpRate * pseTaxes.SetBasis;
            }
            else
            {
                pseTaxes.SeTax = 0;
            }

            // Compute medicare liability
            if (usSettings.IncludeMedicare)
            {
                // Wage Medicare has no cap and also excludes the HSA deduction.
                pseTaxes.MedicareDueToWages = wages > 0 ? (Data.MedicareWageRate * (wages-hsaWorkingCondDed)) : 0;
                // SE Medicare applies only when SE tax itself was included, so income at or below
                // the floor owes neither.
                pseTaxes.MedicareDueToSe = includeSet && netSE > 0 ? Data.MedicareSelfEmpRate * netSE : 0;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }

        /// <summary>
        /// True only for married filing jointly; it decides whether the spouse's income and payroll
        /// section take part.
        /// </summary>
        private bool IncludeSpouse { get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; } }
    
 
        /// <summary>
        /// Computes the extra Medicare tax on combined wages and self-employment income above one
        /// threshold, then splits it between partners in proportion to their income.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            PayrollAndSETaxes primaryPayroll = ustp.PayrollSeTaxes;
            ITaxPayer primaryPayer = payer.PrimaryPayer;
            ITaxPayer spousePayer = (IncludeSpouse) ? payer.TaxSpouse : null;

            decimal additionalMedicare = 0.0m;

            var medicareBracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            if (medicareBracket != null && settings.IncludeMedicare)
            {
                decimal primaryPayerProrate = 1.0m;
                decimal medicareThreshold = medicareBracket.IncomeThreshold;

                // Add primary payer medicare income
                decimal primaryMedicareIncome = settings.IncludeSet ? Math.Max(primaryPayer.SelfEmployedIncome, 0.0m) : 0.0m;

                // If MFJ then compute the prorate rate on the primaries' income
                decimal primaryMedicareSubject = Math.Max(primaryPayer.Wages, 0.0m) + primaryMedicareIncome;
                decimal spouseMedicareSubject = 0.0m;

                if (IncludeSpouse)
                {
                    decimal spouseMedicareIncome = settings.IncludeSet ? Math.Max(spousePayer.SelfEmployedIncome, 0.0m) : 0.0m;
                    spouseMedicareSubject = Math.Max(spousePayer.Wages, 0.0m) + spouseMedicareIncome;
                    // When both amounts are zero the share stays 1, which avoids dividing by zero.
                    if (primaryMedicareSubject != 0.0m || spouseMedicareSubject != 0.0m)
                    {
                        // With primary income of 300, spouse income of 100 and a threshold of 250,
                        // tax is charged on 150, and the primary partner's share is 0.75.
                        primaryPayerProrate = primaryMedicareSubject / (primaryMedicareSubject + spouseMedicareSubject);
                    }
                }

                // Determine the additional medicare tax
                additionalMedicare = Math.Max((primaryMedicareSubject + spouseMedicareSubject) - medicareThreshold, 0) * medicareBracket.TaxRate;

                // Apply to primary
                primaryPayroll.AdditionalMedicare = additionalMedicare * primaryPayerProrate;

                // Apply to spouse
                if (IncludeSpouse && spousePayer != null)
                {
                    // The spouse gets the remainder rather than a separate product, so the two
                    // shares always add up to the total.
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedicare - primaryPayroll.AdditionalMedicare;
                }
                
            }

            return additionalMedicare;
        }
        
        /// <summary>
        /// Clearing first means that when Medicare is excluded, the form is returned empty with a
        /// zero result.
        /// </summary>
        protected decimal calculateAdditionalMedicare () { // per Form 8959
           
            Form8959 F8959 = ustp.F8959;
            FilingStatusData fsData = (this.Data.FilingStatusData)[ustp.FilingStatus];

            F8959.Clear();

            if (!settings.IncludeMedicare) { return 0.0M; }

            F8959.line1 = NotLessThanZero(payer.Wages);
            F8959.line2 = 0.0M;
            F8959.line3 = 0.0M;
            F8959.line4 = F8959.SumRangeDec(Form8959.L1, Form8959.L3);

            F8959.line5 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            F8959.line6 = NotLessThanZero(F8959.line4 - F8959.line5);
            F8959.line7 = F8959.line6 * fsData.AdditionalMedicareBracket.TaxRate;
            
            // Self-employment income is counted after the same net multiplier used for SE tax.
            F8959.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);
           
            F8959.line9 = fsData.AdditionalMedicareBracket.IncomeThreshold;
            
            F8959.line10 = F8959.line4;
            
            // Wages use up the threshold first. With a threshold of 200, wages of 150 and net SE
            // income of 100, 50 of the threshold is left, so 50 of the SE income is taxed.
            F8959.line11 = NotLessThanZero(F8959.line9 - F8959.line10);
            F8959.line12 = NotLessThanZero(F8959.line8 - F8959.line11);
            F8959.line13 = F8959.line12 * fsData.AdditionalMedicareBracket.TaxRate;
            
            F8959.line18 = F8959.line7 + F8959.line13 + F8959.line17;

            F8959.line19 = 0.0M;
            F8959.line20 = F8959.line1;
            F8959.line21 = F8959.line20 * Data.MedicareWageRate;
            F8959.line22 = NotLessThanZero(F8959.line19 - F8959.line21);
            F8959.line23 = 0.0M;
            F8959.line24 = F8959.line22 + F8959.line23;
           
            F8959.Used = (F8959.line18 > 0.0M) || F8959.line24 > 0.0M;

            return F8959.line18;
        }

        private decimal getSEincome(ITaxPayer payer)
        {
            return (payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable);
        }
    
        protected decimal calculateMedicareFromNII ()
        {
            Form8960 F8960 = ustp.F8960;
            FilingStatusData fsData = (this.Data.FilingStatusData)[ustp.FilingStatus];

            F8960.Clear();

            if (!settings.IncludeMedicare) { return 0.0M; }

            F8960.line1 = ustp.F1040.line2b;
            F8960.line2 = ustp.F1040.line3b;
            F8960.line3 = payer.IraDistributions + payer.PensionDistributions;

            F8960.line4a = ustp.Sched1.line5;
            F8960.line4b = - (payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
            F8960.line4c = F8960.line4a + F8960.line4b;

            F8960.line5a = ustp.F1040.line6 + ustp.Sched1.line4;
            F8960.line5b = 0.0M;
            F8960.line5c = 0.0M;
            F8960.line5d = F8960.SumRangeDec(Form8960.L5a, Form8960.L5c);

            F8960.line6 = 0.0M;
            F8960.line7 = 0.0M;
            F8960.line8 = F8960.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
            F8960.line9a = 0.0M;

            F8960.line9b = getStateInvTaxDeduction ();
            if (Year >= 2018)
            {
                // new for tax year 2018--ten grand cap on state / local income tax
                decimal cap = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000M : 10000M;
                // Married filing separately gets half the cap of every other status.
                F8960.line9b = Math.Min(cap, F8960.line9b);
            }

            F8960.line9c = 0.0M;
            F8960.line9d = F8960.SumRangeDec(Form8960.L9a, Form8960.L9c);

            F8960.line10 = 0.0M;

            F8960.line11 = F8960.SumDec (Form8960.L9d, Form8960.L10);

            F8960.line12 = NotLessThanZero(F8960.line8 - F8960.line11);

            F8960.line13 = ustp.Agi;

            F8960.line14 = fsData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;

            F8960.line15 = NotLessThanZero(F8960.line13 - F8960.line14);

            // Tax applies to the lesser of the net investment income and the AGI above the
            // threshold. For example, with NII of 30 and excess AGI of 20, it applies to 20.
            if (settings.UseCalculatedNII)
            {
                F8960.line16 = Math.Min(F8960.line12, F8960.line15);
            }
            else
            {
                F8960.line16 = settings.CustomNiiBasis;
                if (AnnotationMode)
                    ustp.Annotate(F8960[Form8960.L16], string.Format("Custom NII tax basis enabled in tax settings."));
            }

            F8960.line17 = F8960.line16 * fsData.UnearnedIncomeMedicareContributionBracket.TaxRate;

            F8960.line18a = 0.0M;
            F8960.line18b = 0.0M;
            F8960.line18c = 0.0M;

            F8960.line19a = 0.0M;
            F8960.line19b = 0.0M;
            F8960.line19c = 0.0M;

            F8960.line20 = 0.0M;

            F8960.line21 = 0.0M;

            // Used depends only on whether there is tax owed.
            F8960.Used = F8960.line17 > 0.0M;

            return F8960.line17;
        }
    
        private decimal getStateInvTaxDeduction()
        {
            try
            {
                return ustp.F8960.line8 * (base.MasterTaxPackage.StateTaxPackage.IncomeTax / ustp.F1040.line11b);
            }
            catch (DivideByZeroException)
            {
                return 0.0m;
            }
            catch (NullReferenceException)
            {
                return 0.0m;
            }
        }


        private decimal getItemizedPhaseoutRate ()
        {
            if (ustp.ItemDedWs.line1 != 0.0m)
            {
                return ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1;
            }
            else
            {
                return 1.0m; 
            }
        }


        /// <summary>
        /// Compute the Self Employment deduction
        /// </summary>
        /// <returns></returns>
        private decimal calculateSeTaxDeduction()
        {
            // Half of the combined self-employment tax from both payroll sections.
            return (
                ustp.PayrollSeTaxes.SelfEmploymentTaxes +
                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes
                ) / 2;
        }
    
        private void calcForm1040Sched2()
        {
            Sched2 S2 = ustp.Sched2;
        
            S2.line1 = calcForm6251();
            S2.line2 = 0.0M;
            S2.line3 = S2.line1 + S2.line2;
            S2.line4 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            S2.line5 = 0.0M;
            S2.line5a = false;
            S2.line5b = false;
            S2.line6 = 0.0M;

            S2.line7a = 0.0M;
            S2.line7b = 0.0M;

            // Both form calculations must run before the two Used flags are read, because each
            // call clears its form and then sets its flag.
            S2.line8 = calculateAdditionalMedicare() + calculateMedicareFromNII();
            S2.line8a = ustp.F8959.Used;
            S2.line8b = ustp.F8960.Used;
            S2.line8c = false;
            S2.line9 = "";

            S2.line10 = S2.line4 + S2.line5 + S2.line6 + S2.line7a + S2.line7b + S2.line8;
        
            // Marks the schedule used when AMT, either Medicare tax, self-employment income or
            // royalty income is nonzero. It is never set to false here.
            if ((ustp.F6251.line11 != 0.0M) || (ustp.F8959.line18 != 0.0M) || (ustp.F8960.line17 != 0.0M) || Payer.SelfEmployedIncome != 0.0M || payer.RoyaltiesEtcIncome != 0.0M)
            {
                S2.Used = true;
            }
        }
    
    }
}
