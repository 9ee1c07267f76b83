/*
 * Computes a federal return for one payer, or for both spouses when filing jointly, into a
 * TaxPackage2022 held by the master package. It fills Form 1040 and its schedules, worksheets and
 * credit forms from payer data and the TaxData singleton. The constructors rewrite fixed words in
 * stored form descriptions so the printed text carries year-specific amounts. Calculate runs
 * payroll and self-employment taxes per person, qualifies and counts dependents, then calls
 * calcForm1040, which works through income up to AGI, an optional state run, deductions, QBI,
 * regular tax, Schedules 2 and 3, credits and payments, and finally rounds Form 1040. Most steps
 * read lines that earlier steps wrote on shared form objects, so call order matters throughout.
 * CalculateOptimalWithholding separately searches for a withholding allowance count and fills the
 * W-4 worksheets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using west.tax;
using west.support;

namespace west.tax.us.y2022
{
    /// <summary>
    /// Tags the class with the US jurisdiction and the year 2022 through the TaxCalculator
    /// attribute.
    /// </summary>
    [TaxCalculator(Jurisdiction.US, 2022)]
    public class USTaxCalculator2022 : USTaxCalculatorBase
    {
        /// <summary>
        /// Income figure tested by AdjustUnemploymentIncomeFor2020: the unemployment exclusion is
        /// granted only while this value is below 150,000.
        /// </summary>
        private decimal ModifiedAGIUnemploymentExclusion;

        /// <summary>
        /// Chains to the full constructor with a fresh master package, payer and US settings, an
        /// empty child-settings map and no state calculator. The chained constructor already runs
        /// the three setup calls, so they run twice here. SetLabels writes the same word at the
        /// same position each time, so the second pass leaves the text unchanged.
        /// </summary>
        public USTaxCalculator2022() : this(new MasterTaxPackage(), new TaxPayerBase(), new UsTaxSettings(), new Dictionary<Child, IChildSettings>(), null) 
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();
        }

        /// <summary>
        /// Main constructor. It fixes the year passed to the base at 2022, then sets the shared QBI
        /// threshold and rewrites the form label text from the tax data.
        /// </summary>
        public USTaxCalculator2022(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) :
            base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2022)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();

        }

        /// <summary>
        /// Same as the main constructor, but the caller chooses the year. That value feeds every
        /// Year-based branch here, including the SALT and investment-expense caps, the medical
        /// floor age rule, the tuition deduction and the label years.
        /// </summary>
        public USTaxCalculator2022(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) :
            base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            SetQBIDThreshold();
            SetLabelDescriptionAsPerYear();
            SetYearInLabelDescription();

        }


        /// <summary>
        /// QBIDThresh is set through the QualifiedBusinessIncomeDeduction type rather than an
        /// instance, so every worksheet sees the same value. Each new calculator overwrites it with
        /// the married-filing-separately threshold from the current tax data.
        /// </summary>
        private void SetQBIDThreshold()
        {
            QualifiedBusinessIncomeDeduction.QBIDThresh = Data.QbiThresholdMFS;
        }

        /// <summary>
        /// Replaces single words in stored worksheet descriptions with dollar figures from Data, so
        /// printed instructions match the data in use. Each helper relies on fixed word positions
        /// within those descriptions.
        /// </summary>
        private void SetLabelDescriptionAsPerYear()
        {
            SetDividendCaptailGainLabels();
            SetForm6251Labels();
            SetEICWSLabels();
            SetFormSchedALabels();
            SetFormAMTexemptionWSLabels();
            SetFormSchedDWSLabels();
            SetFormStudentLoanInterestWS();
        }

       

        /// <summary>
        /// Two words of the same description entry are replaced: the single-filer and the
        /// joint-filer income threshold of the student loan interest worksheet.
        /// </summary>
        private void SetFormStudentLoanInterestWS()
        {
            // ToString("C0") formats as whole currency in the current culture; for example, 70000
            // becomes "$70,000" under en-US. The result must contain no spaces, or the next
            // SetLabels call on this entry would count its pieces as extra words.
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedSingle.ToString("C0"), 16);
            SetLabels(ref FedStudentLoanDeductionWs.Descr[4], Data.StuLoanIntDedMFJ.ToString("C0"), 20);
        }

      
        /// <summary>
        /// Fills the Schedule D tax worksheet text with the 0% and 15% rate maximums and the start
        /// of the 32% bracket for single, joint and head-of-household filers. The word indexes must
        /// match the exact wording of entries 14, 18 and 25.
        /// </summary>
        private void SetFormSchedDWSLabels()
        {
            SetLabels(ref SchedDTaxWs.Descr[14], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref SchedDTaxWs.Descr[14], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);

            // getBracket(0.32m).IncomeThreshold is the taxable income at which the 32% rate begins
            // in that filing status's rate schedule.
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.Single].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 7);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 14);
            SetLabels(ref SchedDTaxWs.Descr[18], Data.FilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule.getBracket(0.32m).IncomeThreshold.ToString("C0"), 23);

            SetLabels(ref SchedDTaxWs.Descr[25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref SchedDTaxWs.Descr[25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);
        }

        /// <summary>
        /// EIC qualification text. Entry 6 receives the investment income limit, and entry 12
        /// receives the earned income caps of the zero-child formula for separate and joint filing.
        /// </summary>
        private void SetEICWSLabels()
        {
            SetLabels(ref EicQualWs.Descr[6], Data.EicInvestCap.ToString("C0"), 6);
            SetLabels(ref EicQualWs.Descr[12], getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingSeparate).ToString("C0"), 12);
            // The "(" prefix restores the opening parenthesis that the replaced word carried,
            // because SetLabels replaces the whole word.
            SetLabels(ref EicQualWs.Descr[12], "(" + getEicFormula(0).getEarnedIncomeCap(FilingStatus.MarriedFilingJoint).ToString("C0"), 13);
        }

        /// <summary>
        /// Writes the same 0% and 15% maximums as the Schedule D worksheet into the qualified
        /// dividend and capital gain worksheet text, at that text's own word positions.
        /// </summary>
        private void SetDividendCaptailGainLabels()
        {
            SetLabels(ref DivCgWs.Descr[7], Data.SingleMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[7], Data.MFJMax0RateCapitalGains.ToString("C0"), 8);
            SetLabels(ref DivCgWs.Descr[7], Data.HOHMax0RateCapitalGains.ToString("C0"), 16);

            SetLabels(ref DivCgWs.Descr[14], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref DivCgWs.Descr[14], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref DivCgWs.Descr[14], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref DivCgWs.Descr[14], Data.HOHMax15RateCapitalGains.ToString("C0"), 17);
        }

        /// <summary>
        /// Form 6251 text. It inserts the separate-filer ceiling, the 26%/28% split point
        /// (AmtLine30Cap) and the amount subtracted in the 28% formula (AmtLine30Reduction) into
        /// several lines, each at its own word positions. The separate-filer figure is opened with
        /// a parenthesis.
        /// </summary>
        private void SetForm6251Labels()
        {
            // The trailing comma keeps the punctuation that followed the replaced word.
            SetLabels(ref Form6251.Descr[(int)Form6251.L4], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtCeiling.ToString("C0") + ",", 19);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 82);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 85);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 105);
            SetLabels(ref Form6251.Descr[(int)Form6251.L7], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 106);

            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L18], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);

            // Here the joint figure goes first (index 1), while the other worksheets put the
            // single figure first; this follows the wording order of this description.
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.MFJMax0RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.SingleMax0RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L19], Data.HOHMax0RateCapitalGains.ToString("C0"), 17);

            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.SingleMax15RateCapitalGains.ToString("C0"), 1);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.MFSMax15RateCapitalGains.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.MFJMax15RateCapitalGains.ToString("C0"), 9);
            SetLabels(ref Form6251.Descr[(int)Form6251.L25], Data.HOHMax15RateCapitalGains.ToString("C0"), 18);

            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Cap.ToString("C0"), 4);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Cap.ToString("C0"), 7);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], Data.FilingStatusData[FilingStatus.Single].AmtLine30Reduction.ToString("C0"), 27);
            SetLabels(ref Form6251.Descr[(int)Form6251.L39], "(" + Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtLine30Reduction.ToString("C0"), 28);

        }

        /// <summary>
        /// AMT exemption worksheet text: the exemption amounts and phase-out starting points for
        /// single, joint and separate filers.
        /// </summary>
        private void SetFormAMTexemptionWSLabels()
        {
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.Single].AmtExemption.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtExemption.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[0], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtExemption.ToString("C0"), 16);

            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.Single].AmtPhaseoutStart.ToString("C0"), 1);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingJoint].AmtPhaseoutStart.ToString("C0"), 8);
            SetLabels(ref AMTexemptionWS.Descr[2], Data.FilingStatusData[FilingStatus.MarriedFilingSeparate].AmtPhaseoutStart.ToString("C0"), 16);
        }

        /// <summary>
        /// Inserts the tax year, and the prior year where the text refers to it, into descriptions
        /// on Form 1040, Form 2441, the EIC qualification worksheet and the student loan worksheet.
        /// </summary>
        private void SetYearInLabelDescription()
        {
            SetForm1040Labels();
            SetForm2441Labels();
            SetFormEicQualWsLabels();
            SetFormStuLoanIntDedWS();
        }

        private void SetFormStuLoanIntDedWS()
        {
            SetLabels(ref FedStudentLoanDeductionWs.Descr[0], Year.ToString(), 7);
        }

        private void SetFormEicQualWsLabels()
        {
            // Produces words such as "(2022)?" and "2022?", so the punctuation around the year
            // survives the replacement.
            SetLabels(ref EicQualWs.Descr[6], "(" + Year + ")?", 7);
            SetLabels(ref EicQualWs.Descr[14], Year + "?", 17);
        }

        private void SetForm1040Labels()
        {
            SetLabels(ref Form1040.Descr[51], Year.ToString(), 9);
        }

        private void SetFormSchedALabels()
        {
            // Shows the medical deduction floor two ways. As a percentage with one decimal, a cap
            // of 0.075 gives "7.5%"; as the raw decimal in parentheses, it gives "(0.075)".
            SetLabels(ref SchedA.Descr[2], String.Format("{0:0.0}%", Data.MedicalDeductionCap * 100), 4);
            SetLabels(ref SchedA.Descr[2], String.Format("({0})", Data.MedicalDeductionCap.ToString()), 5);
        }

        private void SetForm2441Labels()
        {
            SetLabels(ref Form2441.Descr[8], Year.ToString(), 7);
            // The Form 2441 text mentions both the prior year and the tax year. With Year 2022,
            // this writes "2021" at word 13 and "2022," at word 16.
            SetLabels(ref Form2441.Descr[15], (Year - 1).ToString(), 13);
            SetLabels(ref Form2441.Descr[15], Year + ",", 16);
            SetLabels(ref Form2441.Descr[18], Year + "...", 11);
            SetLabels(ref Form2441.Descr[19], (Year - 1).ToString(), 9);
            SetLabels(ref Form2441.Descr[19], Year.ToString(), 13);
            SetLabels(ref Form2441.Descr[20], Year + ".", 11);
            SetLabels(ref Form2441.Descr[22], Year.ToString(), 9);
        }

        /// <summary>
        /// Splits on single spaces, replaces one word and joins the words back with single spaces.
        /// Adjacent spaces yield empty words that still count toward index, and an index past the
        /// last word throws IndexOutOfRangeException. The ref parameter lets the caller's array
        /// slot receive the new string, since strings are immutable.
        /// </summary>
        private void SetLabels(ref string description, string content, int index)
        {
            string[] words = description.Split(' ');
            words[index] = content;
            description = String.Join(" ", words);
        }
        /// <summary>
        /// Returns the TaxData singleton, so every calculator instance reads the same tax figures.
        /// </summary>
        public static ITaxData TaxDataClass
        {
            get { return TaxData.GetInstance(); }
        }

        /// <summary>
        /// Virtual, so a subclass can supply other figures. The constructors already read Data, and
        /// C# dispatches those calls to an override before the subclass constructor body has run.
        /// </summary>
        public virtual ITaxData Data
        {
            get { return TaxDataClass; }
        }

        /// <summary>
        /// Calculate installs a fresh package from this method on every run, so US results never
        /// mix with a previous calculation's lines.
        /// </summary>
        public override TaxPackage CreateTaxPackage()
        {
            return new TaxPackage2022();
        }

        /// <summary>
        /// Filing-status table for the current settings; a status missing from FilingStatusData
        /// throws from the dictionary lookup.
        /// </summary>
        public FilingStatusData fsData { get { return Data.FilingStatusData[settings.FilingStatus]; } }
        /// <summary>
        /// Casts the master package's US package. Calculate puts a TaxPackage2022 there first; any
        /// other package type would raise InvalidCastException.
        /// </summary>
        public new TaxPackage2022 UsTaxPackage { get { return (TaxPackage2022)mMasterTp.UsTaxPackage; } }
        public TaxPackage2022 ustp { get { return UsTaxPackage; } }
        public new TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
        public TaxPackage statetp { get { return StateTaxPackage; } }
        /// <summary>
        /// Casts the base settings to the US interface. The lowercase aliases nearby are short
        /// names used throughout the calculations.
        /// </summary>
        public new IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings)base.Settings; } }
        public IUsTaxSettings settings { get { return UsTaxSettings; } }
        public ITaxPayer payer { get { return Payer; } }
        /// <summary>
        /// Both age limits are compared with &lt;= against age on the last day of the tax year. A
        /// child who is 18 at year end still qualifies for EIC, and 16 is the last qualifying age
        /// for CTC.
        /// </summary>
        protected static readonly int MaxEicAge = 18;
        protected static readonly int MaxCtcAge = 16;
        public TaxPayerBase currentPartner { get; set; }

        /// <summary>
        /// Order matters here. Payroll taxes must exist before Form 1040, because Schedule 2 and
        /// the SE tax deduction read them. Dependent qualification and counts must exist before the
        /// credits use the effective counts.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {

            // Replaces any earlier US package, so lines from a previous run cannot leak into this
            // one.
            mMasterTp.UsTaxPackage = CreateTaxPackage();

            // Joint filers get a separate computation per spouse, so each spouse has a separate
            // Social Security wage base. Other statuses treat the whole payer object as one
            // person.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
            }
            else
            {
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
            }

            // Builds a qualification record per child; determineDependentCount then applies user
            // overrides to the resulting counts.
            qualifyDependents();
            determineDependentCount();
            calcForm1040();
            // Rounds every decimal line on Form 1040 after all calculations, so the intermediate
            // forms work with unrounded values.
            RoundOffToNearestValue(ustp.F1040);
            return mMasterTp;
        }

        /// <summary>
        /// Computes Social Security, SE tax and Medicare on one person's wages and SE income. The
        /// remaining wage base (SetBasis) links the two parts: wages use the base first, and SE tax
        /// can use only what is left. Example with a base of 100,000: wages of 60,000 leave
        /// SetBasis at 40,000, so net SE earnings of 50,000 are taxed only on 40,000.
        /// </summary>
        protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
        {
            IUsTaxSettings pSettings = settings;
            if (settings.IsMfjIn)
            {
                // When settings.IsMfjIn is set, each partner uses that partner's own settings. The
                // cast throws if settings are not MfjTaxSettings, and p as Partner yields null
                // when p is not a Partner.
                pSettings = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            }

            decimal wages = p.PayrollTaxableWages;
            decimal hsaDed = p.HealthSavingsAccountDeduction;
            decimal ficaBasis = Data.FicaBasis;

            // Starts from the full base, so a person with no wages, or with Social Security
            // excluded, can apply the whole base to SE tax.
            pseTaxes.SetBasis = Data.FicaBasis;

            if (pSettings.IncludeSocialSecurity && wages > 0)
            {
                if (wages <= ficaBasis)
                {
                    // The HSA deduction is subtracted from wages before the rate applies, but the
                    // base consumed is the full wage amount.
                    pseTaxes.SocialSecurity = ((wages - hsaDed) * Data.FicaRate);
                    pseTaxes.SetBasis = ficaBasis - wages;
                }

                else
                {
                    // When wages exceed the base, tax is on the base less the HSA deduction, and
                    // no base remains for SE tax.
                    pseTaxes.SocialSecurity = ((ficaBasis - hsaDed) * Data.FicaRate);
                    pseTaxes.SetBasis = 0m;
                }
            }
            else
                pseTaxes.SocialSecurity = 0m;

            // Net SE earnings are SE income times SelfEmpNetMult. SE tax applies only when they
            // strictly exceed SelfEmpFloor and the settings include SE tax.
            decimal netSE = getSEincome(p) * Data.SelfEmpNetMult;
            bool include_se = pSettings.IncludeSet && netSE > Data.SelfEmpFloor;

            if (include_se)
            {
                // Uses the smaller of net SE earnings and the remaining base, so wages that used
                // up the whole base leave SE tax at zero.
                pseTaxes.SeTax = netSE <= pseTaxes.SetBasis ?
                    Data.SelfEmpRate * netSE :
                    Data.SelfEmpRate * pseTaxes.SetBasis;
            }

            else
                pseTaxes.SeTax = 0m;

            if (pSettings.IncludeMedicare)
            {
                // Medicare has no base limit: wages less the HSA deduction, and all net SE
                // earnings when SE tax applies, are taxed at their rates.
                pseTaxes.MedicareDueToWages = wages > 0 ? Data.MedicareWageRate * (wages - hsaDed) : 0m;
                pseTaxes.MedicareDueToSe = include_se && netSE > 0 ? (Data.MedicareSelfEmpRate * netSE) : 0m;
            }

            else
            {
                pseTaxes.MedicareDueToWages = 0m;
                pseTaxes.MedicareDueToSe = 0m;
            }

        }

        /// <summary>
        /// True only for joint filers; other married statuses are computed for the payer alone.
        /// </summary>
        private bool IncludeSpouse
        {
            get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; }
        }

        /// <summary>
        /// Computes additional Medicare tax on combined wages and SE income above the status
        /// threshold, then splits it between spouses by each one's share of the combined total.
        /// Example: primary 200,000, spouse 100,000 and a threshold of 250,000 give 50,000 times
        /// the rate, with two thirds booked to the primary and the rest to the spouse. Returns the
        /// full combined amount.
        /// </summary>
        protected decimal calculateAdditionalMedicareTaxes()
        {
            PayrollAndSETaxes pseTaxes = ustp.PayrollSeTaxes;
            ITaxPayer prim = payer.PrimaryPayer;
            ITaxPayer spouse = IncludeSpouse ? payer.TaxSpouse : null;

            decimal additionalMedTax = 0.0m;

            // A missing bracket for the filing status, or Medicare excluded in settings, means no
            // additional tax. The method then returns zero and leaves both packages' fields
            // untouched.
            Bracket br = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
            if (br != null && settings.IncludeMedicare)
            {
                decimal spPct = 1.0m; //share of the tax that's due to the primary payer

                decimal threshold = br.IncomeThreshold;

                // Negative SE income is floored at zero, so a loss cannot reduce the wage amount
                // counted toward the threshold.
                decimal prSE = (settings.IncludeSet ? Math.Max(prim.SelfEmployedIncome, 0.0m) : 0.0m);
                decimal prSW = Math.Max(prim.Wages, 0.0m) + prSE;

                // - SPOUSE-ONLY - //

                decimal spSW = 0.0m;

                if (IncludeSpouse)
                {
                    decimal spSE = (settings.IncludeSet ? Math.Max(spouse.SelfEmployedIncome, 0.0m) : 0.0m);
                    spSW = Math.Max(spouse.Wages, 0.0m) + spSE;

                    // With both amounts zero, the primary keeps a share of 1, which avoids
                    // dividing by zero; the tax is zero in that case anyway.
                    if (prSW != 0.0m || spSW != 0.0m)
                        spPct = prSW / (prSW + spSW);
                }

                additionalMedTax = Math.Max(prSW + spSW - threshold, 0.0m) * br.TaxRate;
                pseTaxes.AdditionalMedicare = additionalMedTax * spPct;

                // The spouse's part is taken as the remainder, so the two shares always add up
                // exactly to the total.
                if (IncludeSpouse && spouse != null)
                    ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedTax - pseTaxes.AdditionalMedicare;
            }

            return additionalMedTax;
        }

        protected decimal calculateAdditionalMedicare()
        {
            Form8959 f = ustp.F8959;

            FilingStatusData fsData = Data.FilingStatusData[ustp.FilingStatus];

            // Clears the form before the Medicare check, so a disabled setting leaves an empty,
            // unused form.
            f.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0.0m;
            }

            //line 1
            f.line1 = NotLessThanZero(payer.Wages);

            //line 2
            f.line2 = 0.0m; //Railroad retirement compensation

            //line 3
            f.line3 = 0.0m; //Addl Medicare Tax on wages paid with respect to tier 1 RRTA

            //line 4
            f.line4 = f.SumRangeDec(Form8959.L1, Form8959.L3);

            //line 5
            f.line5 = fsData.AdditionalMedicareBracket.IncomeThreshold;

            //line 6
            f.line6 = NotLessThanZero(f.line4 - f.line5);

            //line 7
            f.line7 = f.line6 * fsData.AdditionalMedicareBracket.TaxRate;

            //line 8
            f.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);

            //line 9
            f.line9 = fsData.AdditionalMedicareBracket.IncomeThreshold;

            //line 10
            f.line10 = f.line4;

            //line 11
            f.line11 = NotLessThanZero(f.line9 - f.line10);

            //line 12
            f.line12 = NotLessThanZero(f.line8 - f.line11);

            //line 13
            f.line13 = f.line12 * fsData.AdditionalMedicareBracket.TaxRate;

            //line 18
            f.line18 = f.line7 + f.line13 + f.line17;

            //Wages paid with respect to tier 1 RRTA
            //line 19
            f.line19 = 0.0m;

            //line 20
            f.line20 = f.line1;

            //line 21
            f.line21 = f.line20 * Data.MedicareWageRate;

            //line 22
            f.line22 = NotLessThanZero(f.line19 - f.line21);

            //line 23
            f.line23 = 0.0m;

            //line 24
            f.line24 = f.line22 + f.line23;


            f.Used = f.line18 > 0.0m || f.line24 > 0.0m;

            return f.line18;
        }

        /// <summary>
        /// Combines SE income with the SE-taxable part of royalties. Callers multiply the result by
        /// SelfEmpNetMult to get net earnings.
        /// </summary>
        private decimal getSEincome(ITaxPayer payer)
        {
            //Sum of SchedC and SchedF taxable inc and qualified RRE - C lines 31 & 37 & E line 41
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }

        /// <summary>
        /// Fills Form 8960 and returns the net investment income tax. Investment income comes from
        /// Form 1040 interest, dividends and gains, Schedule 1 rental income and other gains, and
        /// IRA and pension distributions, so this must run after those lines exist. The taxed
        /// amount is the smaller of net investment income and AGI above the status threshold,
        /// unless a custom basis is set.
        /// </summary>
        protected decimal calculateMedicareFromNII()
        {
            Form8960 f = ustp.F8960;
            FilingStatusData fsData = Data.FilingStatusData[ustp.FilingStatus];

            // Clears first, so a disabled Medicare setting yields an empty form.
            f.Clear();

            if (!settings.IncludeMedicare)
            {
                return 0.0m;
            }

            //line 1
            f.line1 = ustp.F1040.line2b;

            //line 2
            f.line2 = ustp.F1040.line3b;

            //line 3
            f.line3 = payer.IraDistributions + payer.PensionDistributions;

            //line 4a
            f.line4a = ustp.Sched1.line5; // SchE deductible rental income

            //line 4b
            f.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);

            //line 4c
            f.line4c = f.line4a + f.line4b;

            //line 5a
            f.line5a = ustp.F1040.line6 + ustp.Sched1.line4;

            //line 5b
            f.line5b = 0.0m;

            //line 5c
            f.line5c = 0.0m;

            //line 5d
            f.line5d = f.SumRangeDec(Form8960.L5a, Form8960.L5c);

            //line 6
            f.line6 = 0.0m;

            //line 7
            f.line7 = 0.0m;

            //line 8
            f.line8 = f.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);

            //line 9a
            f.line9a = 0.0m;

            //line 9b
            f.line9b = getStateInvTaxDeduction();
            if (Year >= 2018)
            {
                decimal invExpmntLimit = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 5000 : 10000;
                f.line9b = Math.Min(invExpmntLimit, f.line9b);
            }

            //line 9c
            f.line9c = 0.0m;

            //line 9d
            f.line9d = f.SumRangeDec(Form8960.L9a, Form8960.L9c);

            //line 10
            f.line10 = 0.0m;

            //line 11
            f.line11 = f.SumDec(Form8960.L9d, Form8960.L10);

            //line 12
            f.line12 = NotLessThanZero(f.line8 - f.line11);

            //line 13
            f.line13 = ustp.Agi;

            //line 14
            f.line14 = fsData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;

            //line 15
            f.line15 = NotLessThanZero(f.line13 - f.line14);

            //line 16
            if (settings.UseCalculatedNII)
            {
                // Example: net investment income of 30,000 and AGI 20,000 over the threshold give
                // a base of 20,000.
                f.line16 = Math.Min(f.line12, f.line15);
            }
            else
            {
                // The user-supplied basis replaces the computed minimum entirely, even when the
                // computed amount would have been zero.
                f.line16 = settings.CustomNiiBasis;

                if (AnnotationMode)
                {
                    ustp.Annotate(f[Form8960.L16], String.Format("Custom NII tax basis enabled in tax settings."));
                }
            }

            //line 17
            f.line17 = f.line16 * fsData.UnearnedIncomeMedicareContributionBracket.TaxRate;

            //line 18
            f.line18a = 0.0m;
            f.line18b = 0.0m;
            f.line18c = 0.0m;

            //line 19
            f.line19a = 0.0m;
            f.line19b = 0.0m;
            f.line19c = 0.0m;

            //line 20
            f.line20 = 0.0m;

            //line 21
            f.line21 = 0.0m; 

            // The form counts as used only when the tax is positive; Schedule 2 reports this flag.
            f.Used = f.line17 > 0m;

            return f.line17;
        }

        private decimal getStateInvTaxDeduction()
        {
            try
            {
                
                var _8960Line8 = ustp.F8960.line8;
                var stateIncomeTax = MasterTaxPackage.StateTaxPackage.IncomeTax;
                var _1040Line11b = ustp.F1040.line11b;
                var result = (_8960Line8  * (stateIncomeTax / _1040Line11b));
                return result;

            }
            catch (DivideByZeroException)
            {
                // Zero taxable income makes the decimal division throw DivideByZeroException, and
                // the deduction is then zero.
                return 0;
            }
            catch (NullReferenceException)
            {

                // A missing state package leads to a null reference, which is also treated as no
                // deduction.
                return 0;
            }
            
        }

        /// <summary>
        /// Ratio of allowed to total itemized deductions from the itemized worksheet; a zero total
        /// returns 1, meaning no reduction.
        /// </summary>
        private decimal getItemizedPhaseoutRate()
        {
            if (ustp.ItemDedWs.line1 != 0)
            {
                return ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1;
            }

            return 1.0m;
        }

        /// <summary>
        /// Half of the combined SE tax of both people, which becomes the Schedule 1 adjustment.
        /// </summary>
        private decimal calculateSeTaxDeduction()
        {
            return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
        }

        private void calcForm1040Sched2()
        {
            Sched2 f = ustp.Sched2;

            // calcForm6251 fills the whole AMT form and returns only the excess over regular tax.
            f.line1 = calcForm6251();
            f.line2 = 0.0m;
            f.line3 = f.line1 + f.line2;

            f.line4 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
            f.line5 = 0.0m;
            f.line5a = false;
            f.line5b = false;
            f.line6 = 0.0m;
            f.line7a = 0.0m;
            f.line7b = 0.0m;
            // Computes Forms 8959 and 8960 here. Their Used flags are read on the next lines, so
            // these calls must come first.
            f.line8 = this.calculateAdditionalMedicare() + this.calculateMedicareFromNII();
            f.line8a = ustp.F8959.Used;
            f.line8b = ustp.F8960.Used;
            f.line8c = false;
            f.line9 = "";
            f.line10 = f.line4 + f.line5 + f.line6 + f.line7a + f.line7b + f.line8;

            // Marks the schedule used when any of its taxes is nonzero or the payer has SE or
            // royalty income, even if the resulting tax is zero.
            if ((ustp.F6251.line11 != 0) || 
                (ustp.F8959.line18 != 0) || 
                (ustp.F8960.line17 != 0) ||
                (base.Payer.SelfEmployedIncome != 0) || 
                (payer.RoyaltiesEtcIncome != 0))
            {
                f.Used = true;
            }
        }

        private void calcForm1040Sched3()
        {
            Sched3 f = ustp.Sched3;
            // Declared dynamic because the factory returns one of two different form types; member
            // names are resolved at run time, and a missing member throws a binder exception.
            dynamic form2441 = Form2441Factory();

            f.line1 = 0.0m;

            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
            {
                f.line2 = calcForm2441();
            } 
            else
            {
                f.line2 = 0m;
            }

            f.line3 = 0.0m;
            f.line4 = 0.0m;
            f.line5 = 0.0m;
            f.line6 = 0.0m;
            f.line6a = false;
            f.line6b = false;
            f.line6c = "";
            f.line7 = f.line1 + f.line2 + f.line3 + f.line4 + f.line5 + f.line6;

            if (IsPartOfRescuePlan)
            {
                f.line8 = form2441.line11a;
            }
            else
            {
                f.line8 = 0.0m;
            }

            f.line9 = 0.0m;
            f.line10 = 0.0m;
            f.line11 = 0.0m;
            f.line12 = 0.0m;
            f.line13 = 0.0m;

            f.line13a = false;
            f.line13b = false;
            f.line13c = false;
            f.line13d = "";

            f.line14 = f.line8 + f.line9 + f.line10 + f.line11 + f.line12 + f.line13;

            // Marks the schedule used when the child care form shows a credit or Form 8917 shows a
            // tuition deduction.
            if ((form2441.line11 > 0) || ((ustp.F8917.line6 > 0)))
            {
                f.Used = true;
            }
        }

        /// <summary>
        /// Builds the whole Form 1040 in this order: income to AGI, age and blindness boxes, an
        /// optional state run, deductions, QBI, taxable income, regular tax via the worksheet
        /// chosen during Schedule D, Schedule 2, Schedule 3, the child tax credit, total tax, then
        /// refundable credits and payments.
        /// </summary>
        private void calcForm1040()
        {
            Form1040 f1040 = ustp.F1040;

            SchedD schedD = ustp.SchedD;

            if (f1040.Used)
            {
                f1040.Clear();
            }

            f1040.Used = true;

            ustp.FilingStatus = settings.FilingStatus;

            calcForm1040UpToAGI();

            // 65-or-older check boxes use the age as of the first day after the tax year
            DateTime bDateAnchor = new DateTime((Year + 1), 1, 1);

            // Age 65 is tested as of January 1 of the following year, so a person turning 65 on
            // that day counts for this year.
            if (payer.GetAgeAsOf(bDateAnchor) >= 65)
            {
                // calcStandardDeduction counts these _hide flags to add the extra amounts, so they
                // must be set before the deduction is computed.
                f1040.line39aBox1_hide = true;
            }

            if (payer.Blind)
            {
                f1040.line39aBox2_hide = true;
            }

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ITaxPayer spouse = payer.TaxSpouse;
                if (spouse.GetAgeAsOf(bDateAnchor) >= 65)
                {
                    f1040.line39aBox3_hide = true;
                }

                if (spouse.Blind)
                {
                    f1040.line39aBox4_hide = true;
                }
            }

            f1040.lineSpouseDualStatus_hide = false;


            if (mStateTaxCalculator != null)
            {
                // skip the following if the state tax calculator has been replaced with a state tax package
                if (base.MasterTaxPackage.StateTaxPackage == null)
                {
                    // The state calculator needs federal figures, so Schedule A and the child care
                    // credit are computed beforehand. Both are computed again later in the federal
                    // flow.
                    base.MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
                     
                    // pre-calcs 
                    bool keepAnnotation = AnnotationMode;
                    // try/finally restores the annotation flag even when a pre-calculation throws.
                    // The pre-runs add no notes, and annotations stay on for the later steps.
                    try
                    {
                        AnnotationMode = false;
                        calcForm1040SchedA();
                        if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
                    }
                    finally
                    {
                        AnnotationMode = keepAnnotation;
                    }
                    // Runs the state calculation into the package created above; Schedule A then
                    // reads its liability.
                    mStateTaxCalculator.Calculate();
                }
            }
            else
            {
                // Without a state calculator, the state package is cleared, so Schedule A finds no
                // state liability.
                base.MasterTaxPackage.StateTaxPackage = null;
            }

            // The standard deduction depends on the box flags set above; the itemized deduction is
            // floored at zero.
            ustp.StandardDeduction = calcStandardDeduction();
            ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

            decimal deduction = 0.0m;

            if (shouldItemize())
            {
                deduction = ustp.ItemizedDeduction;
                ustp.Itemized = true;
            }
            else
            {
                deduction = ustp.StandardDeduction;
                ustp.Itemized = false;
            }

            // Flags an election to itemize when itemized deductions are smaller than the standard
            // deduction, which happens only when the method forces Itemized.
            ustp.SchedA.line18 = ustp.Itemized && deduction < ustp.StandardDeduction;
            f1040.line9 = ustp.DeductionsTotal = deduction;
          
            f1040.line10 = (base.Year > 2017) ? calcQBID() : calcPersonalExemption();

            f1040.line11a = f1040.line9 + f1040.line10;
            // Taxable income cannot go below zero.
            f1040.line11b = NotLessThanZero(f1040.line8b - f1040.line11a);

            calcForm8995AQbidWorksheet();
            calcForm8995_Sched_A();

            Bracket bracket = null;

            SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
            DivCgWs divCgWs = ustp.DivCgWs;

            // When Schedule D is not in use, the worksheet depends only on qualified dividends;
            // otherwise calcForm1040SchedD has already chosen it.
            if (!schedD.Used)
            {
                ustp.TaxWorksheet = (payer.QualifiedDividends > 0.0m) ? divCgWs : null;
            }

            // These are reference comparisons: TaxWorksheet holds one of the package's worksheet
            // objects or null, and null falls through to the plain rate schedule.
            if (ustp.TaxWorksheet == schedDTaxWs)
            {
                f1040.line12a = calcSchedDTaxWorksheet(out bracket);
            } 
            else if (ustp.TaxWorksheet == divCgWs)
            {
                f1040.line12a = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
            }
            else
            {
                f1040.line12a = getTaxOwed(settings.FilingStatus, f1040.line11b, out bracket);
            }

            f1040.line12a = f1040.line12a;
            

            ustp.IncomeTaxBracket = bracket;
            calcForm1040Sched2();
            f1040.line15 = ustp.Sched2.line10;

            f1040.line12b = ustp.Sched2.line3 + f1040.line12a;

            calcForm1040Sched3();

            decimal adustChildTaxCredit = shouldCalculateCtc() ? calcCtc() : 0.0m;

            f1040.line13a = adustChildTaxCredit;
            f1040.line13b = ustp.Sched3.SumRangeDec( Sched3.L1, Sched3.L6 ) + adustChildTaxCredit;
            f1040.line14 = NotLessThanZero(f1040.line12b - f1040.line13b);
            f1040.line16 = ustp.Sched2.SumRangeDec( Sched2.L4, Sched2.L8 ) + f1040.line14 ;

            f1040.line17 = 0.0m;
            f1040.line18 = 0.0m;
            // EIC must come before Form 8812, which reads ustp.EIC and the EIC worksheets to find
            // earned income.
            f1040.line18a = settings.IncludeEic ? (decimal)calcSchedEic() : 0.0m;
            ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
            f1040.line18b = settings.IncludeCtc ? calcForm8812() : 0.0m;
            f1040.line18c = 0.0m;
            f1040.line18d = ustp.Sched3.line14;
            f1040.line18e = f1040.line18a + f1040.line18b +  f1040.line18c + f1040.line18d;
            f1040.line19 = f1040.SumRangeDec(Form1040.L17, Form1040.L18c) + ustp.Sched3.SumRangeDec(Sched3.L9, Sched3.L13);
            f1040.line20 = 0.0m;
            f1040.line21a = 0.0m;
            f1040.line22 = 0.0m;


            // A positive result is the amount owed; a negative one is an overpayment.
            f1040.line23 = f1040.line16 - f1040.line19;
        }

        private void calcForm1040Sched1()
        {
            Sched1 f = ustp.Sched1;

            // Clears the schedule only when it is reused, so a second run starts with empty lines.
            if (f.Used)
            {
                f.Clear();
            }

            //line 1
            f.line1 = payer.TaxableRefunds;

            //line 2a
            f.line2a = payer.CalculateTaxableSpousalSupportIncome(settings);

            //line 3
            f.line3 = payer.SelfEmployedIncome;

            //line 4
            f.line4 = payer.OtherGains;

            //line 5
            f.line5 = payer.RentalIncome + payer.RoyaltiesEtcIncome;

            //line 6
            f.line6 = payer.FarmIncome;

            //line 7
            f.line7 = payer.UnemploymentCompensation;

            //line 8
            f.line8 = payer.OtherTaxableIncome - payer.OperatingLosses;

            //line 9
            f.line9 = f.SumRangeDec(Sched1.L1, Sched1.L8, true);

            //line 10
            f.line10 = AdjustEducatorExpensesCap(payer.EducatorExpenses);

            //line 11
            f.line11 = payer.BusinessExpenses;

            //line 12
            f.line12 = payer.HealthSavingsAccountDeduction;

            //line 13
            f.line13 = payer.MovingExpenses;

            //line 14
            decimal sed = f.line14 = this.calculateSeTaxDeduction();

            //line 15
            f.line15 = payer.SelfEmployedSep;

            //line 16
            ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - sed), 
                payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
            // Self-employed health insurance is limited to SE income minus the SE tax deduction,
            // and the amount not allowed here moves to Schedule A. Example with SelfEmpHeaInsDed
            // of 1: SE income 20,000, a deduction of 1,500 and insurance of 25,000 give 18,500
            // here and 6,500 to Schedule A.
            f.line16 = ustp.HealthInsFromSeToAgi;

            //line 17
            f.line17 = payer.EarlyWithdrawalPenalty;

            //line 18a
            f.line18a = payer.CalculateSupportPaid(settings);

            //line 19
            f.line19 = payer.IraDeduction + payer.MandatoryRetirementContributions;
        }

        /// <summary>
        /// Fills Form 8995-A for up to three businesses; missing ones read as blank worksheets.
        /// Each business starts at 20% of QBI. At or above the threshold, the wage and property
        /// tests limit that amount, and within the phase-in range Part III reduces the gap. The
        /// total, plus 20% of REIT income, is capped at 20% of taxable income minus net capital
        /// gain.
        /// </summary>
        private void calcForm8995AQbidWorksheet()
        {
            Form8995 qbidWorksheet = this.ustp.F8995;
            qbidWorksheet.Used = true;

            qbidWorksheet.line1Aa = FetchQbidWorksheet(1).BusinessName;
            qbidWorksheet.line1Ab = FetchQbidWorksheet(1).IsServiceBusiness ? bool.TrueString : bool.FalseString;
            qbidWorksheet.line1Ba = FetchQbidWorksheet(2).BusinessName;
            qbidWorksheet.line1Bb = FetchQbidWorksheet(2).IsServiceBusiness ? bool.TrueString : bool.FalseString;
            qbidWorksheet.line1Ca = FetchQbidWorksheet(3).BusinessName;
            qbidWorksheet.line1Cb = FetchQbidWorksheet(3).IsServiceBusiness ? bool.TrueString : bool.FalseString;

            qbidWorksheet.line2A = FetchQbidWorksheet(1).QualifiedBusinessIncome;
            qbidWorksheet.line2B = FetchQbidWorksheet(2).QualifiedBusinessIncome;
            qbidWorksheet.line2C = FetchQbidWorksheet(3).QualifiedBusinessIncome;

            // Example: QBI of 100,000 gives 20,000.
            qbidWorksheet.line3A = qbidWorksheet.line2A * 0.2m;
            qbidWorksheet.line3B = qbidWorksheet.line2B * 0.2m;
            qbidWorksheet.line3C = qbidWorksheet.line2C * 0.2m;

            decimal mTaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;

            // At or above the fixed limit (340,100 joint, 170,050 otherwise), the wage and
            // property limits apply. Below it, the deduction is 20% of QBI.
            if ((settings.FilingStatus == FilingStatus.MarriedFilingJoint && mTaxableIncome >= 340100) 
                || (settings.FilingStatus != FilingStatus.MarriedFilingJoint && mTaxableIncome >= 170050))
            {
                qbidWorksheet.line4A = FetchQbidWorksheet(1).AllocableWages;
                qbidWorksheet.line4B = FetchQbidWorksheet(2).AllocableWages;
                qbidWorksheet.line4C = FetchQbidWorksheet(3).AllocableWages;
                // The wage limit is the greater of 50% of W-2 wages and 25% of wages plus 2.5% of
                // property basis. Example: wages of 40,000 and property of 200,000 give
                // max(20,000, 10,000 + 5,000) = 20,000.
                qbidWorksheet.line5A = qbidWorksheet.line4A * 0.5m;
                qbidWorksheet.line5B = qbidWorksheet.line4B * 0.5m;
                qbidWorksheet.line5C = qbidWorksheet.line4C * 0.5m;
                qbidWorksheet.line6A = qbidWorksheet.line4A * 0.25m;
                qbidWorksheet.line6B = qbidWorksheet.line4B * 0.25m;
                qbidWorksheet.line6C = qbidWorksheet.line4C * 0.25m;
                qbidWorksheet.line7A = FetchQbidWorksheet(1).AllocableUnadjustedTaxBasisInProperty;
                qbidWorksheet.line7B = FetchQbidWorksheet(2).AllocableUnadjustedTaxBasisInProperty;
                qbidWorksheet.line7C = FetchQbidWorksheet(3).AllocableUnadjustedTaxBasisInProperty;
                qbidWorksheet.line8A = qbidWorksheet.line7A * 0.025m;
                qbidWorksheet.line8B = qbidWorksheet.line7B * 0.025m;
                qbidWorksheet.line8C = qbidWorksheet.line7C * 0.025m;
                qbidWorksheet.line9A = qbidWorksheet.line6A + qbidWorksheet.line8A;
                qbidWorksheet.line9B = qbidWorksheet.line6B + qbidWorksheet.line8B;
                qbidWorksheet.line9C = qbidWorksheet.line6C + qbidWorksheet.line8C;
                qbidWorksheet.line10A = Math.Max(qbidWorksheet.line5A, qbidWorksheet.line9A);
                qbidWorksheet.line10B = Math.Max(qbidWorksheet.line5B, qbidWorksheet.line9B);
                qbidWorksheet.line10C = Math.Max(qbidWorksheet.line5C, qbidWorksheet.line9C);
                // The limited amount cannot exceed 20% of QBI.
                qbidWorksheet.line11A = Math.Min(qbidWorksheet.line3A, qbidWorksheet.line10A);
                qbidWorksheet.line11B = Math.Min(qbidWorksheet.line3B, qbidWorksheet.line10B);
                qbidWorksheet.line11C = Math.Min(qbidWorksheet.line3C, qbidWorksheet.line10C);
            }
            else
            {
                qbidWorksheet.line13A = qbidWorksheet.line3A;
                qbidWorksheet.line13B = qbidWorksheet.line3B;
                qbidWorksheet.line13C = qbidWorksheet.line3C;
            }

            qbidWorksheet.line17A = qbidWorksheet.line3A;
            qbidWorksheet.line17B = qbidWorksheet.line3B;
            qbidWorksheet.line17C = qbidWorksheet.line3C;

            qbidWorksheet.line18A = qbidWorksheet.line10A;
            qbidWorksheet.line18B = qbidWorksheet.line10B;
            qbidWorksheet.line18C = qbidWorksheet.line10C; 

            qbidWorksheet.line19A = qbidWorksheet.line17A - qbidWorksheet.line18A;
            qbidWorksheet.line19B = qbidWorksheet.line17B - qbidWorksheet.line18B;
            qbidWorksheet.line19C = qbidWorksheet.line17C - qbidWorksheet.line18C;
            qbidWorksheet.line20A = mTaxableIncome;
            qbidWorksheet.line21A = (settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 340100 : 170050;
            // Below the threshold, every phase-in amount is zero, so no reduction applies.
            qbidWorksheet.line22A = (qbidWorksheet.line20A < qbidWorksheet.line21A) ? 0.0m : qbidWorksheet.line20A - qbidWorksheet.line21A;
            qbidWorksheet.line23A = (qbidWorksheet.line20A < qbidWorksheet.line21A) ? 0.0m : (settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 100000 : 50000;
            // Phase-in fraction. Example: joint taxable income of 390,100 gives 50,000 / 100,000 =
            // 0.5.
            qbidWorksheet.line24A = (qbidWorksheet.line20A < qbidWorksheet.line21A) ? 0.0m : qbidWorksheet.line22A / qbidWorksheet.line23A;
            qbidWorksheet.line25A = (qbidWorksheet.line20A < qbidWorksheet.line21A) ? 0.0m : qbidWorksheet.line19A * qbidWorksheet.line24A;
            qbidWorksheet.line25B = qbidWorksheet.line19B * qbidWorksheet.line24A;
            qbidWorksheet.line25C = qbidWorksheet.line19C * qbidWorksheet.line24A;

            qbidWorksheet.line26A = qbidWorksheet.line17A - qbidWorksheet.line25A;
            qbidWorksheet.line26B = qbidWorksheet.line17B - qbidWorksheet.line25B;
            qbidWorksheet.line26C = qbidWorksheet.line17C - qbidWorksheet.line25C;
            qbidWorksheet.line12A = qbidWorksheet.line26A;
            qbidWorksheet.line12B = qbidWorksheet.line26B;
            qbidWorksheet.line12C = qbidWorksheet.line26C;
            // Above the limit, line 13 is the greater of line 11 and line 12; line 12 counts only
            // below line 3 (Part III is skipped when line 10 is not less than line 3).
            if (qbidWorksheet.line20A >= qbidWorksheet.line21A)
            {
                qbidWorksheet.line13A = Math.Max(qbidWorksheet.line11A, Math.Min(qbidWorksheet.line3A, qbidWorksheet.line12A));
                qbidWorksheet.line13B = Math.Max(qbidWorksheet.line11B, Math.Min(qbidWorksheet.line3B, qbidWorksheet.line12B));
                qbidWorksheet.line13C = Math.Max(qbidWorksheet.line11C, Math.Min(qbidWorksheet.line3C, qbidWorksheet.line12C));
            }
            qbidWorksheet.line15A = qbidWorksheet.line13A - qbidWorksheet.line14A;
            qbidWorksheet.line15B = qbidWorksheet.line13B - qbidWorksheet.line14B;
            qbidWorksheet.line15C = qbidWorksheet.line13C - qbidWorksheet.line14C;
            // Adds the three business columns into the QBI component of the deduction.
            qbidWorksheet.line16 = qbidWorksheet.line15A + qbidWorksheet.line15B + qbidWorksheet.line15C;
            qbidWorksheet.line27 = qbidWorksheet.line16;

            // REIT dividends and PTP income are summed over all payer worksheets, not only the
            // first three.
            qbidWorksheet.line28 = payer.QbidWorksheets.Sum(x => x.QbiREIT);

            qbidWorksheet.line30 = qbidWorksheet.line28 + qbidWorksheet.line29;
            // 20% of the REIT/PTP total.
            qbidWorksheet.line31 = qbidWorksheet.line30 * 0.2m;
            qbidWorksheet.line32 = qbidWorksheet.line27 + qbidWorksheet.line31;
            qbidWorksheet.line33 = mTaxableIncome;
            qbidWorksheet.line34 = NotLessThanZero(ustp.F1040.line6);
            qbidWorksheet.line35 = NotLessThanZero(qbidWorksheet.line33 - qbidWorksheet.line34);
            qbidWorksheet.line36 = qbidWorksheet.line35 * 0.2m;
            // The cap is 20% of taxable income less net capital gain. Example: taxable income of
            // 100,000 and a net gain of 10,000 cap the deduction at 18,000.
            qbidWorksheet.line37 = Math.Min(qbidWorksheet.line32, qbidWorksheet.line36);
            // Line 38 is the cooperative's section 199A(g) deduction, which the program does not take.
            qbidWorksheet.line38 = 0.0m;
            qbidWorksheet.line39 = qbidWorksheet.line37 + qbidWorksheet.line38;
            // The minimum with zero keeps a negative REIT/PTP total as a carryforward figure; a
            // positive total leaves zero.
            qbidWorksheet.line40 = Math.Min(0.0m, qbidWorksheet.line28 + qbidWorksheet.line29);
        }

        /// <summary>
        /// Fills Schedule A of Form 8995. Its threshold (340,100 joint, 170,050 otherwise) and
        /// phase-in range are the ones used on the main worksheet.
        /// </summary>
        private void calcForm8995_Sched_A()
        {
            Form8995_SchedA qbidWorksheetSchA = this.ustp.F8995_SchedA;
            qbidWorksheetSchA.Used = true;

            //Row 1
            qbidWorksheetSchA.line1aA = FetchQbidWorksheet(1).BusinessName;
            qbidWorksheetSchA.line1aB = FetchQbidWorksheet(2).BusinessName;
            qbidWorksheetSchA.line1aC = FetchQbidWorksheet(3).BusinessName;

            //Row 2
            qbidWorksheetSchA.line2A = FetchQbidWorksheet(1).QualifiedBusinessIncome;
            qbidWorksheetSchA.line2B = FetchQbidWorksheet(2).QualifiedBusinessIncome;
            qbidWorksheetSchA.line2C = FetchQbidWorksheet(3).QualifiedBusinessIncome;

            //Row 3
            qbidWorksheetSchA.line3A = FetchQbidWorksheet(1).AllocableWages;
            qbidWorksheetSchA.line3B = FetchQbidWorksheet(2).AllocableWages;
            qbidWorksheetSchA.line3C = FetchQbidWorksheet(3).AllocableWages;

            //Row 4
            qbidWorksheetSchA.line4A = FetchQbidWorksheet(1).AllocableUnadjustedTaxBasisInProperty;
            qbidWorksheetSchA.line4B = FetchQbidWorksheet(2).AllocableUnadjustedTaxBasisInProperty;
            qbidWorksheetSchA.line4C = FetchQbidWorksheet(3).AllocableUnadjustedTaxBasisInProperty;

            //Row 5
            decimal mTaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
            qbidWorksheetSchA.line5 = mTaxableIncome;

            //Row 6
            qbidWorksheetSchA.line6 = ((settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 340100 : 170050);

            //Row 7
            qbidWorksheetSchA.line7 = (qbidWorksheetSchA.line5 < qbidWorksheetSchA.line6) ? 0.0m : qbidWorksheetSchA.line5 - qbidWorksheetSchA.line6;

            //Row 8
            qbidWorksheetSchA.line8 = (qbidWorksheetSchA.line5 < qbidWorksheetSchA.line6) ? 0.0m : ((settings.FilingStatus == FilingStatus.MarriedFilingJoint) ? 100000 : 50000);

            //Row 9
            qbidWorksheetSchA.line9 = (qbidWorksheetSchA.line5 < qbidWorksheetSchA.line6) ? 0.0m : qbidWorksheetSchA.line7 / qbidWorksheetSchA.line8;

            //Row 10
            qbidWorksheetSchA.line10 = 100m - qbidWorksheetSchA.line9 * 100m;

            //Row 11
            qbidWorksheetSchA.line11A = qbidWorksheetSchA.line2A * (qbidWorksheetSchA.line10 / 100m);
            qbidWorksheetSchA.line11B = qbidWorksheetSchA.line2B * (qbidWorksheetSchA.line10 / 100m);
            qbidWorksheetSchA.line11C = qbidWorksheetSchA.line2C * (qbidWorksheetSchA.line10 / 100m);

            //Row 12
            qbidWorksheetSchA.line12A = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line3A;
            qbidWorksheetSchA.line12B = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line3B;
            qbidWorksheetSchA.line12C = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line3C;

            //Row 13
            qbidWorksheetSchA.line13A = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line4A;
            qbidWorksheetSchA.line13B = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line4B;
            qbidWorksheetSchA.line13C = (qbidWorksheetSchA.line10 / 100m) * qbidWorksheetSchA.line4C;
        }

        /// <summary>
        /// Slots are numbered from 1. When the payer has fewer worksheets than the index, a new
        /// blank one is returned and not stored, so absent businesses contribute zero.
        /// </summary>
        private QualifiedBusinessIncomeDeduction FetchQbidWorksheet(int worksheetIndex)
        {
            return payer.QbidWorksheets.Count < worksheetIndex ? new QualifiedBusinessIncomeDeduction() : payer.QbidWorksheets[worksheetIndex - 1];
        }

        /// <summary>
        /// Excludes up to 10,200 of unemployment compensation while the income figure is below
        /// 150,000; at or above it, nothing is excluded. Example: 12,000 received gives 10,200.
        /// </summary>
        private decimal AdjustUnemploymentIncomeFor2020()
        {
            decimal unemploymentIncome = 0m;

            if (ModifiedAGIUnemploymentExclusion < 150000)
            {
                unemploymentIncome = payer.UnemploymentCompensation > 10_200 ? 10_200 : payer.UnemploymentCompensation;
            }

            return unemploymentIncome;
        }

        /// <summary>
        /// Caps educator expenses by filing status: fixed amounts of 250, or 500 when joint, before
        /// 2017, and tax data amounts afterwards. Example: joint expenses of 700 against a cap of
        /// 600 give 600.
        /// </summary>
        private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
        {
            decimal maxCap = 0m;
            decimal maxCapForMfj = 0m;

            maxCap = Year < 2017 ? 250.00m : Data.EducatorExpenseMax;
            maxCapForMfj = Year < 2017 ? 500.00m : Data.EducatorExpenseMaxMFJ;

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                return educatorExpenses < maxCapForMfj ? educatorExpenses : maxCapForMfj;
            }

            return educatorExpenses < maxCap ? educatorExpenses : maxCap;
        }

        /// <summary>
        /// Stores taxable income before QBI and the non-negative capital gain on every payer
        /// worksheet. It then returns the smaller of 20% of that taxable income and the payer's QBI
        /// deduction amount. Example: taxable income of 80,000 and a QBI deduction of 20,000 give
        /// 16,000.
        /// </summary>
        private decimal calcQBID()
        {
            foreach (QualifiedBusinessIncomeDeduction worksheets in payer.QbidWorksheets)
            {
                worksheets.TaxableIncome = ustp.F1040.line8b - ustp.F1040.line9;
                worksheets.NetCapitalGain = NotLessThanZero(ustp.F1040.line6);
            }

            return Math.Min(Math.Max(0, ustp.F1040.line8b - ustp.F1040.line9) * 0.2m, payer.QualifiedBusinessIncomeDeduction);
        }

        /// <summary>
        /// True when CTC is enabled and there is at least one CTC child or at least one other
        /// dependent, since calcCtc credits both groups.
        /// </summary>
        private bool shouldCalculateCtc()
        {
            var effectiveDependentCount = ustp.EffectiveDependentCount;
            var effectiveCtcCount = ustp.EffectiveCtcCount;
            return settings.IncludeCtc && ((effectiveCtcCount > 0) || ((effectiveDependentCount - effectiveCtcCount) > 0));
        }

    
        /// <summary>
        /// Returns the payer's stored amount unchanged.
        /// </summary>
        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }

        /// <summary>
        /// Due to operator precedence the rule reads (Automatic and itemized &gt; standard) or
        /// Itemized. So "Itemized" always itemizes, whichever amount is larger.
        /// </summary>
        private bool shouldItemize()
        {
            bool result = false;

            // Example: Automatic with itemized 12,000 and standard 13,000 uses the standard
            // deduction. Itemized uses itemized deductions either way. Any other method uses the
            // standard deduction.
            if (settings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                ustp.ItemizedDeduction > ustp.StandardDeduction ||
                settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private decimal calcForm1040UpToAGI()
        {
            Form1040 f1040 = ustp.F1040;
            Sched1 sched1 = ustp.Sched1;

            ustp.FilingStatus = settings.FilingStatus;
            // Separate filers get the EITC flag appended to the short status text.
            f1040.lineSingle_hide = ShowEITCSatusWithFilingStatus();
            // Counts shown on the form: CTC children, and other dependents.
            f1040.lineNumChildren_hide = ustp.EffectiveCtcCount;
            f1040.lineNumDependent_hide = ustp.EffectiveDependentCount - ustp.EffectiveCtcCount;
            if (AnnotationMode && Payer.HealthInsurancePreTaxWageDed > 0)
            {
                ustp.Annotate(f1040.Lines[Form1040.L1], string.Format(@"Wages reduced by health insurance deduction in the amount of $ {0}", Payer.HealthInsurancePreTaxWageDed));
            }

            //line 1
            f1040.line1 = Payer.TaxableWages;

            //line 2a
            f1040.line2a = payer.TaxExemptInterest;

            //line 2b
            f1040.line2b = payer.TaxableInterest;

            //line 3b
            f1040.line3b = payer.NonqualifiedDividends + payer.QualifiedDividends;

            //line 3a
            f1040.line3a = payer.QualifiedDividends;

            //line 6
            if (payer.hasGain)
            {
                // Schedule D also picks the tax worksheet as a side effect.
                f1040.line6 = calcForm1040SchedD();
            }

            else
            {
                // Without gains, figures a previous run left on Schedule D are cleared, so later
                // reads of Schedule D do not see them.
                if (ustp.SchedD.Used)
                    ustp.SchedD.Clear();

                f1040.line6 = 0.0m;
            }

            //line 4a
            f1040.line4a = 0.0m;

            //line 4b
            f1040.line4b = payer.IraDistributions;

            //line 4c
            f1040.line4c = 0.0m;

            //line 4d
            f1040.line4d = payer.PensionDistributions;

            //line 5a
            f1040.line5a = payer.SocialSecurityBenefits;

            calcForm1040Sched1();

            // Any self-employed health insurance that Schedule 1 did not allow moves to Schedule A
            // medical expenses.
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;

            // Taxable Social Security needs Schedule 1 income, so it follows calcForm1040Sched1.
            f1040.line5b = calculateFicaWorksheet();

            f1040.line7a = ustp.Sched1.line9;

            f1040.line7b = f1040.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6) +
                               sched1.SumRangeDec(Sched1.L1, Sched1.L8) +
                               f1040.SumDec(Form1040.L4b, Form1040.L4d, Form1040.L5b);

            ustp.Sched1.line20 = calculateStudentInterestWorksheet();

            // The tuition and fees deduction is zero for 2018 returns and from 2021 on.
            ustp.Sched1.line21 = (this.Year == 2018 || this.Year >= 2021) ? 0 : calculateForm8917();

            ustp.Sched1.line22 = sched1.SumRangeDec(Sched1.L10, Sched1.L21) + payer.OtherAdjustmentsToIncome;
            // The schedule is shown when the base class reports it visible, or when there are
            // adjustments.
            ustp.Sched1.Used = base.IsForm1040Sched1Visible(settings, payer) || ustp.Sched1.line22 > 0m;

            //line 8a
            f1040.line8a = sched1.line22;

            // AGI is total income minus adjustments.
            f1040.line8b = f1040.line7b - f1040.line8a;
            f1040.line8b = f1040.line7b - f1040.line8a;

            return f1040.line8b;
        }

        /// <summary>
        /// For married filing separately, returns the short status text with " [ YES ]" or " [ NO
        /// ]" appended from the separated-but-qualified EITC setting. Other statuses return the
        /// short text alone.
        /// </summary>
        private string ShowEITCSatusWithFilingStatus()
        {
            string filingStatus = util.StringEnumerator<FilingStatus>.ToShortString(settings.FilingStatus);
            string result = filingStatus.Equals("MFS") ? util.StringEnumerator<FilingStatus>.AppendStringValue(filingStatus, " [ " + (settings.SeparatedButQualifiedForFedEITCStatus ? "YES" : "NO") + " ]") : filingStatus;
            return result;
        }
        

        private decimal calculateForm8917()
        {
            Form8917 f = ustp.F8917;

            // A joint setting, whether in or out, uses the joint limits.
            bool useMFJlogic = settings.IsMfjIn || settings.IsMfjOut;

            decimal upperLimitOfPartialDeduction = useMFJlogic ? 160000.00M : 80000.00M;

            decimal fullCreditStuLoanIntDedLimit = useMFJlogic ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            if (f.Used)
            {
                f.Clear();
            }

            f.Used = true;

            f.line2 = payer.TuitionAndFees;

            f.line3 = ustp.F1040.line7b;

            f.line4 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L20) + ustp.F1040.line8a + payer.OtherAdjustmentsToIncome;

            f.line5 = f.line3 - f.line4;

            if (f.line5 > upperLimitOfPartialDeduction)
                return 0.00M;


            decimal creditDollarLimit = f.line5 > fullCreditStuLoanIntDedLimit ? 2000.00M : 4000.00M;

            f.line6 = Math.Min(f.line2, creditDollarLimit);

            return f.line6;

        }

        /// <summary>
        /// Student loan interest deduction. Interest is capped at 2,500, then reduced by the
        /// fraction of modified AGI above the status threshold over a 15,000 range (30,000 when
        /// joint), rounded to three decimals and capped at 1. Example, joint: interest of 3,000
        /// gives 2,500; income 15,000 over the threshold gives 0.5, so 1,250 is removed and 1,250
        /// is allowed.
        /// </summary>
        protected decimal calculateStudentInterestWorksheet()
        {
           
            FedStudentLoanDeductionWs ws = ustp.FedStudentLoanDeductionWs;
            // Cleared every time, so a zero return leaves no stale lines.
            ws.Clear();

            if (payer.StudentLoanInterest <= 0m || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                return 0m;
            }

            bool mfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;

            ws.Used = true;
            ws.line1 = Math.Min(2500m, NotLessThanZero(payer.StudentLoanInterest));
            ws.line2 = ustp.F1040.line7b;
            ws.line3 = ustp.Sched1.SumRangeDec(Sched1.L10, Sched1.L19, true) + payer.OtherAdjustmentsToIncome;
            ws.line4 = ws.line2 - ws.line3;

            ws.line5 = mfj ? Data.StuLoanIntDedMFJ : Data.StuLoanIntDedSingle;

            decimal needToApplyLimitValue;

            if (ws.line4 > ws.line5)
            {
                ws.line6 = ws.line4 - ws.line5;
                ws.line7 = ws.line6 / (mfj ? 30000 : 15000);
                ws.line7 = Math.Min(1m, Math.Round(ws.line7, 3));
                ws.line8 = ws.line1 * ws.line7;
            }
            else
            {
                ws.line8 = ws.line7 = ws.line6 = 0m;
            }

            return needToApplyLimitValue = ws.line9 = ws.line1 - ws.line8;
        }

        /// <summary>
        /// Counts exemptions by method. User takes every count from user settings.
        /// AutomaticForDependents uses the user counts except for dependents. Otherwise the count
        /// is one for the payer, one for a joint spouse, plus dependents and user special
        /// exemptions. Example: joint automatic with two dependents and no special exemptions gives
        /// 4.
        /// </summary>
        protected int calculateNumberOfExemptions()
        {
            int result = 0;

            if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
            {
                ustp.DependentExemptions = settings.UserExemptions.Dependent;
                ustp.SpecialExemptions = settings.UserExemptions.Special;

                ustp.PersonalExemptions = settings.UserExemptions.Personal;
                ustp.SpouseExemptions = settings.UserExemptions.Spouse;
                result = settings.UserExemptions.Total;
            }

            else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {

                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
                result += ustp.PersonalExemptions = settings.UserExemptions.Personal;
                result += ustp.SpouseExemptions = settings.UserExemptions.Spouse;

                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;
            }

            else
            {
                result += 1;
                ustp.PersonalExemptions = 1;

                if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    ustp.SpouseExemptions = 1;
                    result += 1;
                }

                result += ustp.DependentExemptions = ustp.EffectiveDependentCount;
                result += ustp.SpecialExemptions = settings.UserExemptions.Special;
            }

            return result;
        }

        private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
        {
            // Delegates to the status's rate schedule, which also returns the bracket reached.
            return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.
                              getTax(amount, out bracket);
        }

        /// <summary>
        /// calcForm1040Sched1040A
        /// Itemized deductions
        /// </summary>
        /// <returns></returns>
        protected virtual decimal calcForm1040SchedA()
        {
            Form1040 f1040 = ustp.F1040;
            SchedA schedA = ustp.SchedA;

            // Cleared when reused, because this method runs twice when a state calculator is
            // present.
            if( schedA.Used )
            {
                schedA.Clear();
            }

            schedA.Used = true;

            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];

            //line 1
            schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + 
                           payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;

            //line 2
            schedA.line2 = ustp.Agi;

            // For married statuses, the medical floor age uses the older spouse; with no spouse
            // object, only the primary counts.
            short primAge = payer.PrimaryPayer.GetAgeAsOf( LastDayOfTaxYear );
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
            {
                if (payer.TaxSpouse != null)
                    primAge = Math.Max(primAge, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
            }

            // The floor is 7.5% for anyone 65 or older through 2018, and the data cap otherwise.
            // Example: AGI of 50,000 with a 0.075 cap gives a 3,750 floor, so expenses of 5,000
            // leave 1,250.
            decimal cap = (primAge >= 65 && Year <= 2018) ? 0.075m : Data.MedicalDeductionCap;

            //line 3
            schedA.line3 = NotLessThanZero(schedA.line2 * cap);

            //line4
            schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);

            decimal _l5a = 0.0m;

            // State tax is included only when there is a state package and the settings itemize
            // state taxes.
            if (StateTaxPackage != null && settings.ItemizeStateTaxes)
            {
                string acctId = ((ObjId)base.Payer).Id;
                if (settings.FilingStatus != FilingStatus.MarriedFilingJoint)
                {
                    // Non-joint filers use their own liability entry when there is one. The option
                    // switch below starts from this value.
                    _l5a = StateTaxPackage.PayerLiability.ContainsKey(acctId) ? StateTaxPackage.PayerLiability[acctId] : StateTaxPackage.TaxLiability;
                } else
                {
                    _l5a = StateTaxPackage.TaxLiability;
                }

                decimal StateTaxValue = _l5a;
                // Automatic takes the larger of state income tax and sales tax paid, Sales and
                // Income force one of them, and any other option uses income tax.
                switch (settings.StateSalesTaxDeductionOption)
                {
                    case StateSalesTaxDeductionOption.Automatic:
                        if (StateTaxValue >= payer.CaStateSalesTaxPaid)
                        {
                            _l5a = StateTaxValue;

                        }
                        else
                        {
                            _l5a = payer.CaStateSalesTaxPaid;
                        }
                        break;

                    case StateSalesTaxDeductionOption.Sales:
                        _l5a = payer.CaStateSalesTaxPaid;
                        break;

                    case StateSalesTaxDeductionOption.Income:
                        _l5a = StateTaxValue;
                        break;

                    default:
                        _l5a = StateTaxValue;
                        break;
                }


            }

            schedA.line5a = _l5a;
            schedA.line5b = payer.PropertyTax;
            schedA.line5c = 0.0m;

            //line 5d
            schedA.line5d = schedA.line5a + schedA.line5b + schedA.line5c;

            // SALT cap, applied for years after 2017: 5,000 for separate filers, 10,000 otherwise.
            // Example: 7,000 of state tax plus 6,000 of property tax gives 10,000.
            decimal capForLine5e = settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 5000.00m : 10000.00m;

            if (Year > 2017)
            {
                //line 5e
                schedA.line5e = Math.Min(capForLine5e, schedA.line5d);
            }

            //line 6
            schedA.line6 = 0.0m;

            //line 7
            schedA.line7 = schedA.line5e + schedA.line6;
            
            schedA.line8a = payer.DeductibleInterestExpense;
            schedA.line8b = 0.0m;
            schedA.line8c = 0.0m;
            schedA.line8d = 0.0m;
            // Deductible interest comes only from the payer's single interest field; the other
            // interest lines stay zero.
            schedA.line8e = schedA.line8a + schedA.line8b + schedA.line8c + schedA.line8d;

            //line 9
            schedA.line9 = 0.0m;
            
            //line 10
            schedA.line10 = schedA.line8e + schedA.line9;

            // Charity is capped by AGI in GetCharitableGiving.
            schedA.line11 = GetCharitableGiving( schedA );

            schedA.line12 = 0.0m;
            schedA.line13 = 0.0m;
            schedA.line14 = schedA.line11 + schedA.line12 + schedA.line13;

            schedA.line15 = 0.0m;

            schedA.line16 = 0.0m;

            decimal itemizedDeduction = 0.0m;

            if (f1040.line8b > fsData.ItemDedThresh)
            {
                itemizedDeduction = calcItemizedDeductionWorksheet();
            }
            else
            {
                ustp.ItemDedWs.Used = false;

                itemizedDeduction = schedA.SumDec( SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14,
                    SchedA.L15, SchedA.L16 );
            }

            schedA.line17 = schedA.SumDec( SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14,
                SchedA.L15, SchedA.L16 );

            return itemizedDeduction;
        }

        /// <summary>
        /// Caps charity at 60% of AGI for years after 2017 and 50% before. Example: AGI of 40,000
        /// and gifts of 30,000 allow 24,000.
        /// </summary>
        protected virtual decimal GetCharitableGiving(SchedA schedA)
        {
            decimal cap = Year > 2017 ? 0.60m : 0.50m;
            return Math.Min( payer.CharitableContributions, ustp.Agi * cap );
        }

        private decimal calculateFicaWorksheet()
        {
            Form1040 f = ustp.F1040;
            SSBeneWs ws = ustp.SSBeneWs;
            Sched1 s = ustp.Sched1;

            if (ws.Used)
            {
                ws.Clear();
            }

            ws.Used = true;

            ws.line1 = f.line5a;

            // No benefits means nothing is taxable, and the rest of the worksheet stays empty.
            if (ws.line1 <= 0.0m)
            {
                return 0.0m;
            }

            //line 2
            ws.line2 = ws.line1 / 2;

            //line 3
            ws.line3 = f.SumDec(Form1040.L1, Form1040.L2b, Form1040.L3b, Form1040.L6) +
            s.SumRangeDec(Sched1.L1, Sched1.L8) +
            f.SumDec(Form1040.L4b, Form1040.L4d); 

            //line 4
            ws.line4 = f.line2a; 

            //line 5
            ws.line5 = ws.line2 + ws.line3 + ws.line4;

            ws.line6 = s.SumRangeDec(Sched1.L10, Sched1.L19) + payer.OtherAdjustmentsToIncome;

            if (ws.line6 < ws.line5)
            {
                ws.line7 = ws.line5 - ws.line6;

                FilingStatusData filingStData = Data.FilingStatusData[settings.FilingStatus];


                if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
                {
                    ws.line16 = ws.line7 * 0.85m;
                }
                else
                {
                    ws.line8 = filingStData.FicaWkshtLine8;

                    // Income at or below the base amount makes no benefits taxable.
                    if (ws.line8 > ws.line7)
                    {
                        return 0.0m;
                    }

                    ws.line9 = ws.line7 - ws.line8;

                    ws.line10 = filingStData.FicaWkshtLine10;

                    ws.line11 = Math.Max(ws.line9 - ws.line10, 0.0m);
                    ws.line12 = Math.Min(ws.line10, ws.line9);

                    ws.line13 = ws.line12 / 2;

                    ws.line14 = Math.Min(ws.line2, ws.line13);

                    ws.line15 = ws.line11 * 0.85m;
                    ws.line16 = ws.line14 + ws.line15;
                }
                //line 17 
                ws.line17 = ws.line1 * 0.85m;

                ws.line18 = Math.Min(ws.line16, ws.line17);

            }

            return ws.line18;
        }

        /// <summary>
        /// Itemized deduction limit for years through 2017. The total is reduced by the lesser of
        /// 80% of the reducible part and 3% of AGI above the threshold. Example: a total of 30,000
        /// with 5,000 not reducible gives 20,000 at 80%; AGI 50,000 over the threshold gives 1,500;
        /// so 28,500 remains. When AGI is not over the threshold, the total is returned unchanged.
        /// </summary>
        protected virtual decimal calcItemizedDeductionWorksheet()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            ItemDedWs ws = ustp.ItemDedWs;
            SchedA schedA = ustp.SchedA;
            Form1040 f = ustp.F1040;


            if (ws.Used)
            {
                ws.Clear();
            }

            //li 18 cap is no longer applicable from 2018 (per h.r. 1)
            if (Year <= 2017)
                ws.Used = true;

            //line 1
            decimal value = 0.0m;
            value = ws.line1 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
            ws.line2 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);

            if (ws.line2 < ws.line1)
            {
                ws.line3 = ws.line1 - ws.line2;
                ws.line4 = ws.line3 * 0.80m;
                ws.line5 = f.line8b;
                ws.line6 = fsData.ItemDedThresh;

                if (ws.line6 < ws.line5)
                {
                    ws.line7 = ws.line5 - ws.line6;
                    ws.line8 = ws.line7 * 0.03m;
                    ws.line9 = Math.Min(ws.line4, ws.line8);
                    value = ws.line10 = ws.line1 - ws.line9;
                }
            }

            return value;
        }

        private decimal calcForm1040SchedD()
        {
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];
            SchedD sch = ustp.SchedD;
            Form1040 f1040 = ustp.F1040; 

            sch.Clear();
            sch.Used = true;

            sch.line1a = payer.ShortTermCapitalGain;
            sch.line5 = payer.ShortTermK1Gain;
            // Carryovers are entered as positive amounts and negated here.
            sch.line6 = -payer.ShortTermLossCarryOver;
            sch.line7 = sch.SumRangeDec( SchedD.L1a, SchedD.L6 );

            sch.line8a = payer.LongTermCapitalGain;
            sch.line12 = payer.LongTermK1Gain;
            sch.line13 = payer.LongTermCapitalDistributions;
            sch.line14 = -payer.LongTermLossCarryOver;
            sch.line15 = sch.SumRangeDec( SchedD.L8a, SchedD.L14 );
            sch.line16 = sch.SumDec( SchedD.L7, SchedD.L15 );

            if( sch.line16 > 0 )
            {
                sch.line17 = sch.line15 > 0 && sch.line16 > 0;

                if( sch.line17 )
                {
                    sch.line18 = 0.0m;

                    sch.line19 = payer.UnrecapturedSec1250Gain;

                    sch.line20 = ( sch.line19 == 0.0m && sch.line18 == 0.0m );
                    sch.line21 = Math.Max( sch.line16, -fsData.CapitalLossCap );
                    sch.line22 = f1040.line3a > 0;

                    if (sch.line20 == false)
                    {
                        ustp.TaxWorksheet = ustp.SchedDTaxWs;
                    }
                    else
                    {
                        ustp.TaxWorksheet = ustp.DivCgWs;
                    }

                    return sch.line16;
                }
            }

            // Reached for a net loss, or for a gain whose long-term part is not positive; a gain
            // passes through Math.Max unchanged.
            sch.line21 = Math.Max( sch.line16, -fsData.CapitalLossCap );
            sch.line22 = f1040.line3a > 0;

            // Without qualified dividends, no special worksheet is used.
            ustp.TaxWorksheet = sch.line22 ? ustp.DivCgWs : null;


            return sch.line21;
        }

        /// <summary>
        /// Schedule D tax worksheet. It splits taxable income into ordinary, 0%, 15%, 20%, 25% and
        /// 28% portions and taxes each. It returns the lower of that total and the regular tax on
        /// all taxable income, and the bracket returned follows whichever result wins.
        /// </summary>
        private decimal calcSchedDTaxWorksheet(out Bracket bracket)
        {
            Bracket q12, capGainBracket;
            q12 = capGainBracket = null;

            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];

            SchedD sdw = ustp.SchedD;

            SchedDTaxWs dtw = ustp.SchedDTaxWs;
            dtw.Clear();

            dtw.Used = true;

            dtw.line1 = ustp.TaxableIncome;
            dtw.line2 = ustp.F1040.line3a;
            dtw.line3 = 0.0m;
            dtw.line4 = 0.0m;

            dtw.line5 = NotLessThanZero( dtw.line4 - dtw.line3 );
            dtw.line6 = NotLessThanZero( dtw.line2 - dtw.line5 );
            dtw.line7 = Math.Min( sdw.line15, sdw.line16 );
            dtw.line8 = Math.Min( dtw.line3, dtw.line4 );
            dtw.line9 = Math.Max( 0, dtw.line7 - dtw.line8 );
            dtw.line10 = dtw.line6 + dtw.line9;
            dtw.line11 = sdw.line18 + sdw.line19;
            dtw.line12 = Math.Min( dtw.line9, dtw.line11 );
            dtw.line13 = dtw.line10 - dtw.line12;
            dtw.line14 = NotLessThanZero( dtw.line1 - dtw.line13 );

            // Key 0.15 of getBracket is the maximum amount taxed at 0%.
            dtw.line15 = getBracket( 0.15m );
            dtw.line16 = Math.Min( dtw.line1, dtw.line15 );
            dtw.line17 = Math.Min( dtw.line14, dtw.line16 );
            dtw.line18 = NotLessThanZero( dtw.line1 - dtw.line10 );

            dtw.line19 = Math.Min( dtw.line1, fsData.IncomeTaxSchedule.getBracket( 0.32m ).IncomeThreshold );
            dtw.line20 = Math.Min( dtw.line14, dtw.line19 );
            dtw.line21 = Math.Max( dtw.line18, dtw.line20 );
            dtw.line22 = NotLessThanZero( dtw.line16 - dtw.line17 );

            // When all taxable income fits under the 0% limit, the remaining rate lines stay
            // empty.
            if( dtw.line1 != dtw.line16 )
            {
                dtw.line23 = Math.Min( dtw.line1, dtw.line13 );
                dtw.line24 = NotLessThanZero( dtw.line22 );
                dtw.line25 = NotLessThanZero( dtw.line23 - dtw.line24 );
                // Key 0.35 is the maximum amount taxed at 15%.
                dtw.line26 = getBracket( 0.35m );
                dtw.line27 = Math.Min( dtw.line1, dtw.line26 );
                dtw.line28 = dtw.line21 + dtw.line22;
                dtw.line29 = NotLessThanZero( dtw.line27 - dtw.line28 );
                dtw.line30 = Math.Min( dtw.line25, dtw.line29 );
                dtw.line31 = dtw.line30 * 0.15m;
                dtw.line32 = dtw.line24 + dtw.line30;

                if( dtw.line1 != dtw.line32 )
                {
                    dtw.line33 = NotLessThanZero ( dtw.line23 - dtw.line32 );
                    dtw.line34 = dtw.line33 * 0.20m;

                    // The 25% part applies only when there is unrecaptured section 1250 gain.
                    if( sdw.line19 != 0.0m )
                    {
                        dtw.line35 = Math.Min( dtw.line9, sdw.line19 );
                        dtw.line36 = dtw.line10 + dtw.line21;
                        dtw.line37 = dtw.line1;
                        dtw.line38 = NotLessThanZero( dtw.line36 - dtw.line37 );
                        dtw.line39 = NotLessThanZero( dtw.line35 - dtw.line38 );
                        dtw.line40 = dtw.line39 * 0.25m;

                    }

                    if( sdw.line18 != 0.0m )
                    {
                        dtw.line41 = dtw.SumDec( SchedDTaxWs.L21, SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33,
                            SchedDTaxWs.L39 );

                        dtw.line42 = NotLessThanZero( dtw.line1 - dtw.line41 );
                        dtw.line43 = dtw.line42 * 0.28m;
                    }
                }
            }

            dtw.line44 = getTaxOwed( ustp.FilingStatus, dtw.line21, out q12 );
            dtw.line45 = dtw.SumDec( SchedDTaxWs.L31, SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44 );

            dtw.line46 = getTaxOwed( ustp.FilingStatus, dtw.line1, out capGainBracket );

            // A tie goes to the worksheet result and its bracket.
            if( dtw.line45 <= dtw.line46 )
            {
                bracket = q12;
                dtw.line47 = dtw.line45;
            }
            else
            {
                bracket = capGainBracket;
                dtw.line47 = dtw.line46;
            }

            return dtw.line47;
        }

        private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
        {
            DivCgWs dtw = ustp.DivCgWs;
            Form1040 l1040 = ustp.F1040;
            SchedD schD = ustp.SchedD;
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];

            dtw.Clear();
            dtw.Used = true;

            dtw.line1 = l1040.line11b; //taxable income
            dtw.line2 = l1040.line3a; //Qualified Div
            dtw.line3 = schD.Used ? NotLessThanZero(Math.Min(schD.line15, schD.line16)) : l1040.line6; //line 15 or 16 from schedule d
            dtw.line4 = dtw.line2 + dtw.line3;
            dtw.line5 = 0.0m;
            dtw.line6 = NotLessThanZero( dtw.line4 - dtw.line5 );
            dtw.line7 = NotLessThanZero( dtw.line1 - dtw.line6 );
            dtw.line8 = getBracket( 0.15m );
            dtw.line9 = Math.Min( dtw.line8, dtw.line1 );
            dtw.line10 = Math.Min( dtw.line7, dtw.line9 );
            dtw.line11 = dtw.line9 - dtw.line10;

            dtw.line12 = Math.Min( dtw.line1, dtw.line6 );
            dtw.line13 = dtw.line11;
            dtw.line14 = dtw.line12 - dtw.line13;
            dtw.line15 = getBracket(0.35m);
            dtw.line16 = Math.Min( dtw.line1, dtw.line15 );
            dtw.line17 = dtw.SumDec( DivCgWs.L7, DivCgWs.L11 );
            dtw.line18 = NotLessThanZero( dtw.line16 - dtw.line17 );
            dtw.line19 = Math.Min( dtw.line14, dtw.line18 );
            dtw.line20 = dtw.line19 * 0.15m;
            dtw.line21 = dtw.line11 + dtw.line19;
            dtw.line22 = dtw.line12 - dtw.line21;
            dtw.line23 = dtw.line22 * 0.20m;

            Bracket bracketA = null;
            Bracket bracketB = null;

            dtw.line24 = getTaxOwed( settings.FilingStatus, dtw.line7, out bracketA );
            dtw.line25 = dtw.SumDec( DivCgWs.L20, DivCgWs.L23, DivCgWs.L24 );
            dtw.line26 = getTaxOwed( settings.FilingStatus, dtw.line1, out bracketB );
            // The regular tax on all income wins only when strictly smaller; a tie keeps the
            // bracket of the ordinary-income portion.
            bracket = dtw.line26 < dtw.line25 ? bracketB : bracketA;

            return dtw.line27 = Math.Min( dtw.line25, dtw.line26 );
        }

        /// <summary>
        /// Standard deduction plus one add-on per checked age or blindness box, using the married
        /// or unmarried amount. Example: joint filers who are both 65 get the base plus two married
        /// add-ons.
        /// </summary>
        private decimal calcStandardDeduction()
        {
            //Step 1
            decimal deduction = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;

            // add-on for each elderly or blind check box
            int elderlyBlindCt = 0;
            // calcForm1040 sets these four flags from age and blindness before this method runs.
            elderlyBlindCt = (ustp.F1040.line39aBox1_hide) ? elderlyBlindCt + 1 : elderlyBlindCt;
            elderlyBlindCt = (ustp.F1040.line39aBox2_hide) ? elderlyBlindCt + 1 : elderlyBlindCt;
            elderlyBlindCt = (ustp.F1040.line39aBox3_hide) ? elderlyBlindCt + 1 : elderlyBlindCt;
            elderlyBlindCt = (ustp.F1040.line39aBox4_hide) ? elderlyBlindCt + 1 : elderlyBlindCt;

            if (elderlyBlindCt > 0)
            {
                if (settings.IsFilingAsMarried)
                {
                    deduction += Data.ElderlyBlindStdExemptionMarried * elderlyBlindCt;
                }
                else
                {
                    deduction += Data.ElderlyBlindStdExemptionUnmarried * elderlyBlindCt;
                }
            }


            return deduction; 
        }

        private decimal calcPersonalExemption()
        {
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];
            ExemptionPhaseoutWs ws = ustp.ExemptionPhaseoutWs;
            ws.Clear();

            ws.line1 = ustp.Agi > fsData.ExemptionPhaseout;

            if( !ws.line1 )
            {
                return calculateNumberOfExemptions() * Data.PersonalExemption;
            }

            ws.line2 = Data.PersonalExemption * ustp.F1040.lineNumDependent_hide;
            ws.line3 = ustp.Agi;
            ws.line4 = fsData.ExemptionPhaseout;

            ws.line5 = ws.line3 - ws.line4;

            if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && ws.line5 > 61250.0m)
                return 0.0M;

            if (ws.line5 > 122500.0m)
                return 0.0m;

            decimal divisor = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0m : 2500.0m;

            // The ceiling counts a partial step as a full one: 10,001 over gives 5 steps.
            ws.line6 = Math.Ceiling(ws.line5 / divisor);

            ws.line7 = ws.line6 * 0.02m;
            ws.line8 = ws.line2 * ws.line7;
            ws.line9 = ws.line2 - ws.line8;

            return ws.line9;
        }

        private decimal calcPub972()
        {
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];
            Pub972 w = ustp.Pub972;
            Form1040 f = ustp.F1040;

            w.Clear();
            w.Used = true;

            w.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            w.line2 = f.line8b;
            w.line3 = 0.0m;
            w.line4 = w.line2 + w.line3;
            w.line5 = fsData.CtcPhaseout;

            if (w.line4 > w.line5)
            {
                w.line6 = util.Math.RoundUp(w.line4 - w.line5, 1_000m); // round up to the next thousand
                w.line7 = w.line6 * 0.05m;
            }
            else
            {
                w.line6 = w.line7 = 0m;
            }

            if (w.line1 > w.line7)
            {
                w.line8 = w.line1 - w.line7;
                w.line9 = f.line12b;
                w.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
                w.line11 = w.line10;
                w.line12 = w.line9 - w.line11;
                w.line13 = Math.Min(w.line12, w.line8);
            }
            return w.line13;
        }

        /// <summary>
        /// True when the primary payer, or for joint filers the spouse, is at least the given age
        /// at year end.
        /// </summary>
        private bool EitherTaxPayerIsAge(int age)
        {
            return payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age ||
                (IncludeSpouse && !(payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) < age));
        }

        /// <summary>
        /// Form 6251 AMT. It starts from taxable income, adds back the deduction and preference
        /// items, subtracts the exemption, and uses Part III capital gain rates when there are
        /// qualified dividends or long-term gains. Returns only the excess of tentative minimum tax
        /// over regular tax.
        /// </summary>
        private decimal calcForm6251()
        {
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];
            Form1040 f1040 = ustp.F1040;
            Form6251 f6 = ustp.F6251;
            SchedA sa = ustp.SchedA;
            Sched1 s1 = ustp.Sched1;
            Sched2 s2 = ustp.Sched2;

            if( f6.Used )
            {
                f6.Clear();
            }

            f6.Used = true;

            if( ustp.Itemized )
            {
                f6.line2a = sa.line7;
            }
            else
            {
                f6.line2a = f1040.line9;
            }

            f6.line1 = calcForm6251Line1();
            // Taxable refunds from Schedule 1 are subtracted.
            f6.line2b = -s1.line1;
            f6.line2c = payer.AmtInvestmentInterestExpense;
            f6.line2d = 0.0m;
            f6.line2e = payer.OperatingLosses;
            f6.line2f = 0.0m;
            f6.line2g = payer.AmtPrivateActivityBondInterest;
            f6.line2h = 0.0m;
            f6.line2i = payer.AmtExcerciseOfIso;
            f6.line2j = payer.AmtEstatesAndTrusts;
            f6.line2k = 0.0m;
            f6.line2l = payer.AmtPost1986Depreciation;
            f6.line2m = payer.AmtPassiveActivities;
            f6.line2n = 0.0m;
            f6.line2o = 0.0m;
            f6.line2p = 0.0m;
            f6.line2q = 0.0m;
            f6.line2r = payer.AmtResearchAndExperimentalCosts;
            f6.line2s = 0.0m;
            f6.line2t = 0.0m;

            // other See Statement 1
            f6.line3 = payer.AmtOtherAdjustments;

            decimal line1to3 = f6.SumRangeDec( Form6251.L1, Form6251.L3 );

            // Limits the AMT NOL deduction to 90% of that income plus the domestic production
            // deduction. Example: income of 100,000 with an NOL of 120,000 gives -90,000.
            f6.line2f = -Math.Min( 0.9m * ( line1to3 + payer.DomesticProductionDed ), payer.AmtNetOperatingLossDeduction );

            f6.line4 = f6.SumRangeDec( Form6251.L1, Form6251.L3 );

            if(settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6.line4 > fsData.AmtCeiling)
            {
                // For separate filers above the ceiling, adds 25% of the excess, capped at the
                // exemption amount.
                f6.line4 += Math.Min(fsData.AmtExemption, (f6.line4 - fsData.AmtCeiling) * 0.25m);
            }

            // These next two lines need to be in this order

            f6.line5 = f6.line4 <= fsData.AmtPhaseoutStart ? fsData.AmtExemption : calculateAmtExemptionWorkSheet();
            // AMT base after the exemption; zero or less ends the form with no AMT.
            f6.line6 = NotLessThanZero( f6.line4 - f6.line5 );

            if( f6.line6 <= 0 )
            {
                f6.line11 = f6.line9 = f6.line7 = 0.0m;
                return 0.0m;
            }

            // Uses the capital gain rates when there are qualified dividends, or when both
            // long-term and net gains are positive.
            if( f1040.line3a > 0m || ( ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0 ) )
            {
                f6.line7 = calcForm6251PartIII();
            }
            else
            {
                f6.line7 = calcAmtTax(f6.line6);
            }

            f6.line8 = payer.AmtForeignTaxCredit;
            f6.line9 = f6.line7 - f6.line8;
            f6.line10 = f1040.line12a + s2.line2;
            f6.line11 = NotLessThanZero( f6.line9 - f6.line10 );

            return f6.line11;
        }

        /// <summary>
        /// Uses taxable income when it is positive; otherwise AGI less the deduction and QBI, which
        /// can be negative.
        /// </summary>
        private decimal calcForm6251Line1()
        {
            Form1040 f1040 = ustp.F1040;
            if (f1040.line11b > 0m)
            {
                return f1040.line11b;
            }
            return f1040.line8b - (f1040.line9 + f1040.line10);
        }

        /// <summary>
        /// 26% up to the cap, and 28% minus the reduction above it. Example with a cap of 200,000
        /// and a reduction of 4,000: 250,000 gives 70,000 - 4,000 = 66,000.
        /// </summary>
        private decimal calcAmtTax(decimal amount)
        {
            decimal cap = fsData.AmtLine30Cap;
            decimal reduction = fsData.AmtLine30Reduction;
            return amount <= cap ?
                amount * 0.26m :
                amount * 0.28m - reduction;
        }

        /// <summary>
        /// Reduces the exemption by 25% of AMT income over the phaseout start, not below zero;
        /// above AmtCeiling the exemption is zero. Example: an exemption of 80,000 and 40,000 over
        /// the start give 70,000.
        /// </summary>
        protected decimal calculateAmtExemptionWorkSheet()
        {
            AMTexemptionWS ws = ustp.AMTexemptionWS;
            ws.Clear();

            if( this.ustp.F6251.line4 > this.fsData.AmtCeiling )
            {
                return 0;
            }

            ws.Used = true;

            ws.line1 = fsData.AmtExemption;
            ws.line2 = ustp.F6251.line4;
            ws.line3 = fsData.AmtPhaseoutStart;
            ws.line4 = NotLessThanZero( ws.line2 - ws.line3 );
            ws.line5 = ws.line4 * 0.25m;
            ws.line6 = NotLessThanZero( ws.line1 - ws.line5 );

            return ws.line6;
        }

        /// <summary>
        /// Part III reuses the split chosen for regular tax (dividend worksheet, Schedule D
        /// worksheet or none) to tax gains at 0, 15, 20 and 25% within the AMT base. It returns the
        /// lower of that tax and the flat AMT on the whole base.
        /// </summary>
        protected virtual decimal calcForm6251PartIII()
        {
            Form6251 f6 = ustp.F6251;
            DivCgWs dcw = ustp.DivCgWs;
            SchedD sd = ustp.SchedD;
            SchedDTaxWs dtw = ustp.SchedDTaxWs;

            f6.line12 = f6.line6;

            if( ustp.TaxWorksheet == dcw )
            {
                f6.line13 = dcw.line6;
            }
            else if( ustp.TaxWorksheet == dtw )
            {
                f6.line13 = dtw.line13;
            }
            else
            {
                f6.line13 = 0.0m;
            }

            f6.line14 = sd.line19;
            f6.line15 = ustp.TaxWorksheet == dtw ?
                Math.Min( ( f6.line13 + f6.line14 ), dtw.line10 ) :
                f6.line13;
            f6.line16 = Math.Min( f6.line12, f6.line15 );
            f6.line17 = f6.line12 - f6.line16;
            f6.line18 = calcAmtTax(f6.line17);
            // The 0% limit comes from getBracket.
            f6.line19 = getBracket( 0.15m );

            if( ustp.TaxWorksheet == dcw )
            {
                f6.line20 = dcw.line7;
            }
            else if( ustp.TaxWorksheet == dtw )
            {
                f6.line20 = dtw.line14;
            }
            else
            {
                f6.line20 = NotLessThanZero( ustp.F1040.line11b );
            }

            f6.line21 = NotLessThanZero( f6.line19 - f6.line20 );
            f6.line22 = Math.Min( f6.line12, f6.line13 );
            f6.line23 = Math.Min( f6.line21, f6.line22 );
            f6.line24 = f6.line22 - f6.line23;
            f6.line25 = getBracket( 0.35m );
            f6.line26 = f6.line21;

            if( ustp.TaxWorksheet == dcw )
            {
                f6.line27 = dcw.line7;
            }
            else if( ustp.TaxWorksheet == dtw )
            {
                f6.line27 = dtw.line19;
            }
            else
            {
                f6.line27 = NotLessThanZero( ustp.F1040.line11b );
            }

            f6.line28 = f6.line26 + f6.line27;
            f6.line29 = NotLessThanZero( f6.line25 - f6.line28 );

            f6.line30 = Math.Min( f6.line24, f6.line29 );
            f6.line31 = f6.line30 * 0.15m;
            f6.line32 = f6.line23 + f6.line30;

            // When the 0% and 15% parts already cover the whole base, the 20% and 25% parts are
            // not computed.
            if( f6.line32 != f6.line12 )
            {
                f6.line33 = f6.line22 - f6.line32;
                f6.line34 = f6.line33 * 0.20m;

                if( sd.line19 != 0.0m )
                {
                    f6.line35 = f6.line17 + f6.line32 + f6.line33;
                    f6.line36 = f6.line12 - f6.line35;
                    f6.line37 = f6.line36 * 0.25m;
                }
            }

            f6.line38 = f6.line18 + f6.line31 + f6.line34 + f6.line37;
            f6.line39 = calcAmtTax(f6.line12);
            // Returns the lower of the split-rate tax and the flat AMT.
            return f6.line40 = Math.Min( f6.line38, f6.line39 );
        }

        /// <summary>
        /// Maps 0.15 to the maximum amount taxed at 0% and 0.35 to the maximum taxed at 15% for
        /// each filing status, with surviving spouses using the joint figures. Years up to 2017
        /// instead take the upper end of the ordinary bracket with the given rate. For later years,
        /// any other rate or an unlisted status throws KeyNotFoundException.
        /// </summary>
        private decimal getBracket( decimal rate )
        {
            // The map is rebuilt on every call from the current Data.
            Dictionary<FilingStatus, Dictionary<decimal, decimal>> capGainBrackets = 
                new Dictionary<FilingStatus, Dictionary<decimal, decimal>>()
            {
                {
                    FilingStatus.MarriedFilingJoint,
                    new Dictionary<decimal, decimal>()
                    {
                        { 0.15m, Data.MFJMax0RateCapitalGains },
                        { 0.35m, Data.MFJMax15RateCapitalGains }
                    }
                },

                {
                    FilingStatus.Single,
                    new Dictionary<decimal, decimal>()
                    {
                        { 0.15m, Data.SingleMax0RateCapitalGains },
                        { 0.35m, Data.SingleMax15RateCapitalGains }
                    }
                },

                {
                    FilingStatus.MarriedFilingSeparate,
                    new Dictionary<decimal, decimal>()
                    {
                        { 0.15m, Data.MFSMax0RateCapitalGains },
                        { 0.35m, Data.MFSMax15RateCapitalGains }
                    }
                },

                {
                    FilingStatus.HeadOfHousehold,
                    new Dictionary<decimal, decimal>()
                    {
                        { 0.15m, Data.HOHMax0RateCapitalGains },
                        { 0.35m, Data.HOHMax15RateCapitalGains }
                    }
                },

                {
                    FilingStatus.SurvivingSpouse,
                    new Dictionary<decimal, decimal>()
                    {
                        { 0.15m, Data.MFJMax0RateCapitalGains },
                        { 0.35m, Data.MFJMax15RateCapitalGains }
                    }
                }
            };

            TaxRateSchedule sch = Data.FilingStatusData[ settings.FilingStatus ].IncomeTaxSchedule;

            if (base.Year <= 2017)
            {
                return (sch.getBracketIncomeRange(rate))[1];
            }
            else
            {
                return capGainBrackets[settings.FilingStatus][rate];
            }
        }

        private decimal calcForm2441()
        {
            var fsData = Data.FilingStatusData[settings.FilingStatus];
            dynamic ws = Form2441Factory();
            var f = ustp.F1040;

            decimal[] ccdcBase = Data.CccBase;
            TaxRateSchedule CccRate = Data.Cdcc;

            // Separate filers who lived with their spouse get no credit, and the form is cleared.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                ws.Clear();
                return 0m;
            }

            ws.Used = true;

            long effectiveCccCount = ustp.EffectiveCccCount; // line 2

            //line 2
            ws.line2 = (int)effectiveCccCount;

            // Staff-facing annotation that lists either the user's override count or the
            // qualifying children's names.
            if(AnnotationMode && Global.QaDebugMode)
            {
                string strQualifierStateForStaffScreen = string.Empty;
                if (ustp.OverridingCccCount)
                {
                    strQualifierStateForStaffScreen = string.Format("Using user count for CCC of {0} qualifying dependents", effectiveCccCount);
                } 
                else
                {
                    StringBuilder builder = new StringBuilder("Children qualifying for CCC: ");
                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int p = 0;
                        foreach (string acctId in ustp.QualifiedCcdcChildIds)
                        {
                            var child = payer.Dependents[acctId];
                            if (p > 0)
                            {
                                builder.Append(", ");
                            }
                            builder.Append(child.Name);
                            p++;
                        }
                    }
                    else
                    {
                        builder.Append("None");
                    }

                    strQualifierStateForStaffScreen = builder.ToString();
                } 

                ustp.Annotate(ws.Lines[Form2441.L2], strQualifierStateForStaffScreen);
            }

            decimal expenseAmount = base.CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);

            //line 3
            if (effectiveCccCount <= 0)
            {
                ws.line3 = 0m;
            }
            else if (effectiveCccCount == 1)
            {
                // One child uses the first base amount; two or more use the second.
                ws.line3 = Math.Min(expenseAmount, ccdcBase[0]);
            }
            else
            {
                ws.line3 = Math.Min(expenseAmount, ccdcBase[1]);
            }

            ws.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);

            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                ws.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                ws.line5 = ws.line4;
            }

            // Takes the smallest of expenses and both earned incomes, so a zero earned income
            // zeroes the credit.
            ws.line6 = Math.Min(ws.line3, Math.Min(ws.line4, ws.line5));

            ws.line7 = ustp.Agi;

            // The rate comes from the schedule, looked up by AGI.
            ws.line8 = CccRate.getRate(ws.line7);

            ws.line9 = ws.line6 * ws.line8;

            decimal taxableTaxInc1040 = f.line12b;
            decimal amtPaidToTakeCred = ustp.Sched3.line1;
            decimal itemAllowed = taxableTaxInc1040 - amtPaidToTakeCred;
            ws.line10 = itemAllowed;


            // line 10: tax cannot be negative
            if (itemAllowed <= 0)
            {
                if (AnnotationMode)
                {
                    ustp.Annotate(ws.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }

                ws.line11 = 0.0m;
            }

            else
            {
                ws.line11 = Math.Min(ws.line9, ws.line10);
            }

            return ws.line11;
        }

        protected virtual decimal calcCtc()
        {
            FilingStatusData fsData = Data.FilingStatusData[ settings.FilingStatus ];
            CtcWs w = ustp.CtcWs;
            Form1040 f = ustp.F1040;

            w.Clear();
            w.Used = true;

            w.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;

            w.line2 = (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) * 500m;

            w.line3 = w.line1 + w.line2;

            w.line4 = f.line8b;

            w.line5 = fsData.CtcPhaseout;

            if( w.line4 > w.line5 )
            {
                w.line6 = util.Math.RoundUp( w.line4 - w.line5, 1_000m ); // round up to the next thousand
                w.line7 = w.line6 * 0.05m;
            }

            w.line8 = NotLessThanZero(w.line3 - w.line7);

            w.line9 = f.line12b;
            w.line10 = ustp.Sched3.SumRangeDec( Sched3.L1, Sched3.L4 );

            // When earlier credits use up the whole tax (the two are equal after rounding to whole
            // numbers), no credit is given.
            if(Math.Round(w.line9) == Math.Round(w.line10))
            {
                return 0.0m;
            }

            w.line11 = w.line9 - w.line10;
            w.line12 = Math.Min( w.line8, w.line11 );

            return w.line12;

        }

        protected virtual decimal calcForm8812()
        {
            FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
            Form8812 f = ustp.F8812;
            CtcWs w = ustp.CtcWs;
            Form1040 f1040 = ustp.F1040;
            Pub972 pub972 = ustp.Pub972;
            Sched2 f2 = ustp.Sched2;
            Sched3 f3 = ustp.Sched3;

            // line 1
            if (pub972.Used)
            {
                // Starts from the Pub 972 worksheet when it ran; otherwise from the CTC worksheet
                // credit.
                f.line1 = pub972.line8;
            }
            else
            {
                f.line1 = w.line8;
            }

            f.Used = true;

            // line 2
            f.line2 = ustp.CTC;

            // line 3
            f.line3 = f.line1 - f.line2;


            // No unused credit means nothing is refundable.
            if (f.line3 <= 0.0m)
            {
                f.line3 = 0.0m;
                return 0.0m;
            }

            // line 4 
            f.line4 = ustp.EffectiveCtcCount * Data.RefundableCTC;

            if (f.line4 <= 0.0m)
            {
                return 0.0m;
            }

            // line 5
            f.line5 = Math.Min(f.line3, f.line4);

            // nontaxable combat pay
            decimal non_taxExemptServiceMilPay = payer.NonTaxableCombatPay;

            // line 6a
            decimal ctc;

            // Picks the earned income source in this order: the Pub 972 worksheet, the EIC
            // worksheets when EIC was allowed, the Pub 972 worksheet for SE income, then taxable
            // wages. Combat pay is added when it was not already elected into EIC earned income.
            if (pub972.Used)
            {
                f.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else if (ustp.EIC > 0)
            {
                var eicWksB = ustp.EicWsB;
                var eicQualWs = ustp.EicQualWs;
                ctc = eicWksB.Used ? eicWksB.line4b : eicQualWs.line5_1_9;
                if (settings.IncludeNonTaxableCombatPayForEic == false)
                    ctc += non_taxExemptServiceMilPay;

                f.line6a = ctc;
            }
            else if (payer.SelfEmployedIncome > 0)
            {
                f.line6a = calcPub972TaxableEarnedIncomeWs();
            }
            else
            {
                decimal _6a;

                _6a = payer.TaxableWages;
                if (settings.IncludeNonTaxableCombatPayForEic == false)
                    _6a += non_taxExemptServiceMilPay;

                f.line6a = _6a;
            }

            // line 6b
            f.line6b = non_taxExemptServiceMilPay;

            // line 7
            decimal threshold = Data.CtcRefundThreshhold;

            if (f.line6a > threshold)
            {
                f.line7 = f.line6a - threshold;
                f.line8 = f.line7 * 0.15m;
            }

            else
            {
                f.line7 = f.line8 = 0m;
            }


            // With fewer than three CTC children, only the 15% method applies.
            if (ustp.EffectiveCtcCount < 3)
            {
                if (f.line8 == 0.0m)
                {
                    return f.line15 = 0.0m;
                }

                return f.line15 = settings.IncludeRefundableCtc ? Math.Min(f.line8, f.line5) : 0.0m;
            }

            if (f.line8 >= f.line5)
            {
                return f.line15 = settings.IncludeRefundableCtc ? f.line5 : 0.0m;
            }

            // line 9
            f.line9 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;

            // line 10
            f.line10 = ustp.Sched1.line14 + f2.line5;

            // line 11
            f.line11 = f.line9 + f.line10;

            // line 12
            f.line12 = f1040.line18a + f3.line11;

            // line 13
            f.line13 = NotLessThanZero(f.line11 - f.line12);

            // line 14
            f.line14 = Math.Max(f.line8, f.line13);

            // line 15
            f.line15 = settings.IncludeRefundableCtc ? Math.Min(f.line5, f.line14) : 0.0m; // Lower of lines 5 or 14

            return f.line15;
        }

        /// <summary>
        /// These factories pick the rescue-plan variants of the forms when IsPartOfRescuePlan is
        /// true; the return type is dynamic because the variants are different types.
        /// </summary>
        private dynamic FormCtcWsFactory()
        {
            return IsPartOfRescuePlan ? (dynamic)ustp.CtcWs_RescuePlan : ustp.CtcWs;
        }

        private dynamic Form8812Factory()
        {
            return IsPartOfRescuePlan ? (dynamic)ustp.F8812_RescuePlan : ustp.F8812;
        }

        private dynamic Form2441Factory()
        {
            return IsPartOfRescuePlan ? (dynamic)ustp.F2441_RescuePlan : ustp.F2441;
        }

        /// <summary>
        /// Wages plus nontaxable combat pay plus SE income, minus half of SE tax; a zero or
        /// negative total yields zero. Example: wages of 30,000, SE income of 10,000 and SE tax of
        /// 1,400 give 39,300.
        /// </summary>
        protected virtual decimal calcPub972TaxableEarnedIncomeWs()
        {
            decimal taxableEarnedIncome = 0m;

            decimal line1 = 0m;
            decimal line2 = 0m;
            decimal line3 = 0m;
            decimal line4 = 0m;
            decimal line5 = 0m;

            //line 1
            line1 = ustp.F1040.line1;

            //line 2
            line2 = payer.NonTaxableCombatPay;

            //line 3
            line3 = payer.SelfEmployedIncome;

            line4 = line1 + line2 + line3;

            if (line4 > 0m)
            {

                line5 = ustp.SelfEmploymentTax / 2;
                taxableEarnedIncome = line4 - line5;

            }
            else
            {
                taxableEarnedIncome = 0m;
            }

            return taxableEarnedIncome;
        }

        /// <summary>
        /// Returns the exact match for the child count, or the highest formula when the count is
        /// above every key. Otherwise, such as for a negative count or a gap between keys, it
        /// returns a new default formula. Example: with keys 0 to 3, 5 children use the formula for
        /// 3.
        /// </summary>
        protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
        {
            int max = 0;
            foreach (int n in Data.EicFormulas.Keys)
            {
                if (n > max)
                {
                    max = n;
                }
            }

            if (Data.EicFormulas.ContainsKey(numberOfKids))
            {
                return Data.EicFormulas[numberOfKids];
            }
            else if (numberOfKids > max)
            {
                return Data.EicFormulas[max];
            }

            return new EarnedIncomeCreditFormula();
        }

        /// <summary>
        /// EIC qualification runs a series of gates, and each failed gate ends with no credit. The
        /// gates are AGI at or over the cap, separate filers not qualified, investment income over
        /// the limit, and, with no children, AGI at the cap or both ages outside 25 to 64.
        /// Otherwise SE income goes to worksheet B, and other cases go to worksheet A when earned
        /// income is under the cap.
        /// </summary>
        protected virtual decimal calcSchedEic()
        {
            EicQualWs s = ustp.EicQualWs;
            Form1040 f = ustp.F1040;

            if( s.Used )
            {
                s.Clear();
            }

            s.Used = true;

            // The cap comes from the formula for the effective EIC child count and filing status.
            decimal cap = getEicFormula( ustp.EffectiveEicCount ).getEarnedIncomeCap( settings.FilingStatus );

            if( ustp.Agi >= cap )
            {
                s.line1_1 = false;
                return 0m;
            }

            s.line1_1 = true;

            s.line1_2 = true;

            if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate && !settings.SeparatedButQualifiedForFedEITCStatus )
            {
                s.line1_3 = true;
                return 0m;
            }

            s.line1_3 = false;

            s.line1_4 = false;

            s.line1_5 = false;

            //line 2

            // investment income; capital gains are not less than zero
            s.line2_1 = f.line2b + f.line2a + f.line3b + NotLessThanZero(f.line6);

            // The assignment inside the condition records the test result on the worksheet, and
            // the method returns when investment income is over the limit.
            if ( s.line2_2 = ( s.line2_1 > Data.EicInvestCap ) )
            {
                return 0m;
            }

            s.line2_3 = false;

            s.line2_4 = false;

            //line 3
            if( ustp.EffectiveEicCount == 0 )
            {
                s.line3_1 = false;

                if( f.line8b < cap )
                {
                    s.line4_1 = true;
                }
                else
                {
                    s.line4_1 = false;
                    return 0.0m;
                }

                int primaryAge = payer.GetAgeAsOf( LastDayOfTaxYear );

                // Age is as of the last day of the year; 25 qualifies and 65 does not.
                s.line4_2 = ( 25 <= primaryAge && primaryAge < 65 );

                if( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
                {
                    int spouseAge = payer.TaxSpouse.GetAgeAsOf( LastDayOfTaxYear );

                    s.line4_2 = s.line4_2 || ( 25 <= spouseAge && spouseAge < 65 );
                }

                if( !s.line4_2 )
                {
                    return 0m;
                }

                s.line4_3 = true;

                s.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;

                s.line4_5 = s.line4_6 = false;
            }
            else
            {
                s.line3_1 = true;
                s.line3_2 = false;
            }

            //line 5
            s.line5_1 = false;
            s.line5_1_9 = f.line1;

            // Elected nontaxable combat pay counts as EIC earned income only; 1040 line 1 is
            // left as it is.
            if (settings.IncludeNonTaxableCombatPayForEic)
                s.line5_1_9 += payer.NonTaxableCombatPay;

            // Any positive SE income sends the computation to worksheet B, which also counts SE
            // earnings.
            if ( payer.SelfEmployedIncome > 0.0m )
            {
                s.line5_2 = true;
                return calcEicWorksheetB();
            }

            decimal credit;

            if( s.line5_1_9 < cap  )
            {
                s.line5_3 = true;
                credit = calcEicWorksheetA();
            }
            else
            {
                s.line5_3 = false;
                return 0m;
            }

            s.line6_1 = false;
            return credit;
        }

        /// <summary>
        /// Worksheet A computes the credit at earned income. When AGI differs and has reached the
        /// phase-out start, it also computes the credit at AGI and keeps the smaller one. Example:
        /// 3,000 at earned income and 2,400 at AGI give 2,400.
        /// </summary>
        protected virtual decimal calcEicWorksheetA()
        {
            EicWsA s = ustp.EicWsA;
            Form1040 f = ustp.F1040;

            if (s.Used)
            {
                s.Clear();
            }

            s.Used = true;

            decimal credit = 0.0m;

            EarnedIncomeCreditFormula formula = getEicFormula(ustp.EffectiveEicCount);

            s.line1 = ustp.EicQualWs.line5_1_9; // earned income

            s.line2 = formula.GetCredit(s.line1, settings.FilingStatus);

            if (s.line2 <= 0.0m)
            {
                return credit;
            }

            s.line3 = f.line8b;

            // line 5 & 6
            if (s.line1 == s.line3)
            {
                return credit = s.line6 = s.line2;
            }

            if (s.line3 < formula.StartPhaseOut(settings.FilingStatus))
            {
                s.line6 = s.line2;
            }
            else
            {

                s.line5 = formula.GetCredit(s.line3, settings.FilingStatus);
                s.line6 = Math.Min(s.line5, s.line2);
            }

            return credit = s.line6;
        }

        /// <summary>
        /// Worksheet B counts SE income less the SE tax deduction as earned income. Zero, negative
        /// or at-cap earned income gives no credit; otherwise the credit follows the same AGI
        /// comparison as worksheet A.
        /// </summary>
        protected virtual decimal calcEicWorksheetB()
        {
            EicWsB s = ustp.EicWsB;
            Form1040 f = ustp.F1040;

            if( s.Used )
            {
                s.Clear();
            }

            s.Used = true;

            decimal credit = 0;
            EarnedIncomeCreditFormula formula = getEicFormula( ustp.EffectiveEicCount );
            s.line1a = payer.SelfEmployedIncome;
            s.line1b = 0.0m;
            s.line1c = s.line1a + s.line1b;
            s.line1d = ustp.Sched1.line14;
            s.line1e = s.line1c - s.line1d;
            s.line2a = 0.0m;
            s.line2b = 0.0m;
            s.line2c = s.line2b + s.line2a;
            s.line4a = ustp.EicQualWs.line5_1_9;
            s.line4b = s.line1e + s.line2c + s.line3 + s.line4a;

            if( s.line4b <= 0.0m || s.line4b >= formula.getEarnedIncomeCap( settings.FilingStatus ) )
            {
                s.line5 = false;
                return credit;
            }

            s.line5 = true;
            s.line6 = s.line4b;
            s.line7 = formula.GetCredit( s.line6, settings.FilingStatus );

            if( s.line7 <= 0.0m )
            {
                return 0.0m;
            }

            s.line8 = f.line8b;

            if( s.line8 == s.line6 )
            {
                return credit = s.line11 = s.line7;
            }

            if( s.line8 < formula.StartPhaseOut( settings.FilingStatus ) )
            {
                return credit = s.line11 = s.line7;
            }

            s.line10 = formula.GetCredit( s.line8, settings.FilingStatus );

            return credit = s.line11 = Math.Min( s.line7, s.line10 );

        }

        /// <summary>
        /// Creates a qualification record for each child who is not omitted and whose age at year
        /// end is not negative. For custodians, per-child options combine with age tests, and CTC
        /// and dependent status also require that the payer receives the exemption. Non-custodians
        /// who receive a released exemption get only CTC and dependent status.
        /// </summary>
        private void qualifyDependents()
        {
            foreach (Child c in payer.Dependents.Values)
            {
                var age = c.GetAgeAsOf(LastDayOfTaxYear);
                if (!c.Omit && age >= 0)
                {
                    DependentQualifications dq = ustp.AddDependent(c.Id);
                    // The indexer throws KeyNotFoundException when the child has no settings
                    // entry.
                    var childSetting = ChildSettings[c];
                    bool acceptedByAllowingReleaseExemption = settings.ReceivesExemption(c);

                    if (settings.IsCustodianOf(c))
                    {
                        dq.Ccdc = resolveCreditOption(childSetting.EnableChildCareCredit, age <= MaxCdccAge);
                        dq.Eic = resolveCreditOption(childSetting.EnableEarnedIncomeCredit, age <= MaxEicAge);
                        dq.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, age <= MaxCtcAge) && acceptedByAllowingReleaseExemption;
                        dq.ExemptionRelease = !acceptedByAllowingReleaseExemption;
                        dq.Dependent = acceptedByAllowingReleaseExemption;
                    }

                    else if (acceptedByAllowingReleaseExemption)
                    {
                        dq.Ctc = resolveCreditOption(childSetting.EnableChildTaxCredit, age <= MaxCtcAge);
                        dq.Dependent = true;
                        dq.ExemptionRelease = true;
                    }
                }
            }
        }

        /// <summary>
        /// Qualify forces true, Exclude forces false, and any other mode returns the age-based
        /// answer.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
        {
            return option == CreditQualificationMode.Qualify ?
                true :
                option == CreditQualificationMode.Exclude ? false :
                autoAnswer;
        }

        /// <summary>
        /// Resets the CTC and dependent overrides to -1, meaning none. Under User or
        /// AutomaticForDependents, it then sets the CTC and child care counts to no more than the
        /// user's dependent count. Only the User method can override the dependent count itself,
        /// and only when that count differs from the qualified count.
        /// </summary>
        private void determineDependentCount()
        {
            ustp.HardshipDependents = payer.HardshipDependentChildrenCount;

            ustp.CtcCountOverride = -1;
            ustp.DependentCountOverride = -1;
            
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User ||
                settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
                ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
                ustp.EicCountOverride = settings.UserExemptions.EicKids;
            }


            // the user is overriding the system's dependent count
            if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
                ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
            {
                ustp.DependentCountOverride = settings.UserExemptions.Dependent;
            }
        }

        /// <summary>
        /// Falls back to the singleton's amount when Data reports zero.
        /// </summary>
        public virtual decimal PersonalExemtpion
        {
            get
            {
                return (Data.PersonalExemption == 0 ? TaxData.GetInstance().PersonalExemption : Data.PersonalExemption);
            }
        }

        /// <summary>
        /// Finds the allowance count for one partner. Withholding from the table on one twelfth of
        /// taxable wages is compared with one twelfth of the target tax plus EIC. Allowances are
        /// added while withholding exceeds the target, then one is taken back so withholding stays
        /// at or above it. Example: 500 against a target of 420, each allowance lowering it by 30:
        /// 470, 440, then 410 stops at 3, and backing off to 2 gives 440.
        /// </summary>
        public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, 
            TaxPackage fedTaxPkg)
        {
            var details = new WithholdingDetails();

            bool isMfj = pSettings.IsFilingAsMarried;

            details.WithholdingAllowance = 0.0m;
            details.WithholdingAllowanceCount = 0;
            details.Withholding = 0.0m;

            var grossAnualTaxableWages = p.TaxableWages / 12;
            // The EIC amount is added back into the target, and a negative result is floored at
            // zero.
            var targetedWithholding = Math.Max((targetAnnualIncomeTax + ((TaxPackage2022)fedTaxPkg).EIC) / 12, 0m);
            var withholdingTable = Data.WithholdingTables[isMfj ? MaritalStatus.Married : MaritalStatus.Unmarried];

            Bracket windingUpToBracket = null;

            details.Aeic = 0m;

            if (grossAnualTaxableWages > 0m)
            {
                // Each allowance is worth one twelfth of the personal exemption amount.
                details.WithholdingAllowance = PersonalExemtpion / 12m;
                // first step - check the employee's gross annual taxable wages against the withholding table
                details.Withholding = withholdingTable.getTax(grossAnualTaxableWages, out windingUpToBracket);

                // add allowances until the withholding no longer exceeds the target
                while (details.Withholding - targetedWithholding > 0m)
                {
                    details.WithholdingAllowanceCount++;
                    details.Withholding = withholdingTable.getTax(grossAnualTaxableWages - ((decimal)details.WithholdingAllowanceCount * details.WithholdingAllowance), out windingUpToBracket);
                }


                if (details.WithholdingAllowanceCount > 0)
                {
                    details.WithholdingAllowanceCount--;
                    details.Withholding = withholdingTable.getTax(grossAnualTaxableWages - ((decimal)details.WithholdingAllowanceCount * details.WithholdingAllowance), out windingUpToBracket);
                }
            }

            else
            {
                details.Withholding = withholdingTable.getTax(grossAnualTaxableWages, out windingUpToBracket);
            }

            // Estimated tax is suggested only when no allowances are claimed and withholding falls
            // short of the target.
            details.EstimatedTaxes = details.WithholdingAllowanceCount == 0 ? Math.Max(targetedWithholding - details.Withholding, 0.0m) : 0.0m;

            // Advance EIC applies only for years before 2011 and when EIC is positive.
            if (((IUsTaxSettings)pSettings).IncludeAeic && ((TaxPackage2022)fedTaxPkg).EIC > decimal.Zero && base.Year < 2011)
            {
                MaritalStatus stat = ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold || ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single ?
                    MaritalStatus.Unmarried : MaritalStatus.Married;
                
                details.Aeic = Data.AeicFormulas[stat].GetCredit(grossAnualTaxableWages);
            }

            else
            {
                details.Aeic = 0.0m;
            }

            // The W-4 worksheets are filled from this calculator's own package rather than from
            // fedTaxPkg.
            populateW4();
            return details;
        }

        /// <summary>
        /// Fills the W-4 allowances and deductions worksheets from the current package. The
        /// allowances are one for the payer; one more when unmarried or when the spouse earns under
        /// 1,500; one for married filers; dependents; head of household; child care expenses above
        /// 2,000; and a child amount scaled by income.
        /// </summary>
        private void populateW4()
        {
            var w4 = ustp.FW4;
            var allowancesWs = ustp.AllowancesWs;
            var dedAndAdjWs = ustp.DedAndAdjWs;
            dynamic form2441 = Form2441Factory();

            dedAndAdjWs.Clear();
            dedAndAdjWs.Used = false;

            allowancesWs.Clear();
            allowancesWs.Used = false;

            // allowance is always -> primary filer
            allowancesWs.lineA = 1;

            if (!((ITaxSettings)settings).IsFilingAsMarried || (payer.TaxSpouse != null && payer.TaxSpouse.Wages < 1500))
            {
                allowancesWs.lineB = 1;
            }

            else
            {
                allowancesWs.lineB = 0;
            }

            allowancesWs.lineC = (((ITaxSettings)settings).IsFilingAsMarried) ? 1 : 0;

            allowancesWs.lineD = ustp.EffectiveDependentCount;
            allowancesWs.lineE = settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;
            allowancesWs.lineF = (form2441.line3 > 2000m) ? 1 : 0;

            var cccCount = ustp.QualifiedCtcCount;

            var fullRateAgi = (((ITaxSettings)settings).IsFilingAsMarried ? 100000 : 70000);
            var partialRateAgi = (((ITaxSettings)settings).IsFilingAsMarried ? 119000 : 84000);
            var agiCccMultiplier = 0;

            // Income under the full-rate limit gives 2 per child, income under the partial limit
            // gives 1, and otherwise 0. Example: married with 110,000 gives 1.
            if (payer.GrossNonsupportTaxableIncome < fullRateAgi)
            {
                agiCccMultiplier = 2;
            }
            else if (payer.GrossNonsupportTaxableIncome < partialRateAgi)
            {
                agiCccMultiplier = 1;
            }

            allowancesWs.lineG = cccCount * agiCccMultiplier;

            allowancesWs.lineH = allowancesWs.SumRangeInt(AllowancesWs.LA, AllowancesWs.LG, true);

            decimal wholeDollar = Data.WithholdingAllowance;

            // Joint filers use the payer's prorated share of itemized deductions.
            dedAndAdjWs.line1 = ustp.ItemizedDeduction * (settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1m);
            dedAndAdjWs.line2 = ustp.StandardDeduction;
            dedAndAdjWs.line3 = NotLessThanZero(dedAndAdjWs.line1 - dedAndAdjWs.line2);
            dedAndAdjWs.line4 = ustp.F1040.line8a;
            dedAndAdjWs.line5 = dedAndAdjWs.SumDec( DedAndAdjWs.L3, DedAndAdjWs.L4 );
            dedAndAdjWs.line6 = payer.GrossNonWageTaxableIncome;
            dedAndAdjWs.line7 = NotLessThanZero(dedAndAdjWs.line5 - dedAndAdjWs.line6);
            // The int cast truncates: 9,500 against an allowance amount of 4,000 gives 2
            // allowances.
            dedAndAdjWs.line8 = (int)(dedAndAdjWs.line7 / wholeDollar);

            dedAndAdjWs.line9 = (decimal)allowancesWs.lineH;
            dedAndAdjWs.line10 = dedAndAdjWs.line8 + dedAndAdjWs.line9;
        }

        /// <summary>
        /// Only Form 1040 is rounded; any other form passes through unchanged.
        /// </summary>
        protected void RoundOffToNearestValue(west.tax.CTaxForm cTaxForm)
        {
            var mForm = cTaxForm as Form1040;
            if (mForm != null)
            {
                ProcessForm1040LinesForRoundingOff(mForm);
            }
        }

        /// <summary>
        /// Selects lines whose value is a boxed decimal, by type name, and replaces each with
        /// MakeRoundOf; lines of other types keep their values.
        /// </summary>
        private void ProcessForm1040LinesForRoundingOff(Form1040 mForm1040)
        {
            //Getting Decimal lines
            mForm1040.Lines.Where(line => line.Value.GetType().ToString() == "System.Decimal")
                .ToList()
                .ForEach(line => line.Value = MakeRoundOf((decimal)line.Value));
        }
    }
}
