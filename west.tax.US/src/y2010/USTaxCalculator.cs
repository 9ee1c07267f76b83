/*
 * Computes a US federal individual return for one tax year by filling Form 1040 and its schedules,
 * worksheets and credit forms held in the US tax package. Calculate puts a fresh package on the
 * master package, computes payroll and self-employment taxes for the payer and, for joint filers,
 * the spouse, qualifies dependents, and then runs calcForm1040. calcForm1040 fills lines in form
 * order and calls the schedule and worksheet methods, which read lines written earlier, so
 * reordering steps changes results. Constant rates and limits come from the static mTaxData, which
 * has one copy per closed generic type. CalculateOptimalWithholding works on its own from monthly
 * wages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using west.tax;

namespace west.tax.us.y2010
{
	/// <summary>
	/// Tax Calculator for all versions of US Federal Individual Income Taxes.
	/// By instantiating this generic class with a version year, a specific
	/// version of the tax calculator can be constructed
	/// </summary>
	public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase
		where TaxDataType : class, ITaxData
	{
		#region INITIALIZATION AND CLEANUP

		// This is the schedule of constant data values for this tax year
		protected static TaxDataType mTaxData = default(TaxDataType);

		/// <summary>
		/// Inclusive age limit for the automatic child care credit test in qualifyDependents: a
		/// child aged 12 on the last day of the tax year passes, and one aged 13 fails.
		/// </summary>
		protected static readonly int MaxCdccAge = 12;

		/// <summary>
		/// Inclusive age limit for the automatic earned income credit test: age 18 passes, 19
		/// fails.
		/// </summary>
		protected static readonly int MaxEicAge = 18;

		/// <summary>
		/// Inclusive age limit for the automatic child tax credit test; a child must also be one
		/// whose exemption the payer receives.
		/// </summary>
		protected static readonly int MaxCtcAge = 16;



		/// <summary>
		/// Age evaluation date for dependents, the no-child EIC age test and child care expenses;
		/// initData resets it from Year, so the 2010 value holds only until then.
		/// </summary>
		private DateTime mLastDayOfTaxYear = new DateTime(2010, 12, 31);  // this won't be valid until the constructor assigns the correct value using the tax year

		/// <summary>
		/// Construtor
		/// </summary>
		/// <remarks>uses the 2010 tax year</remarks>
		public USTaxCalculator(
			MasterTaxPackage masterTp,
			ITaxPayer payer,
			west.tax.ITaxSettings settings,
			Dictionary<Child, west.support.IChildSettings> childSettings,
			west.tax.TaxCalculator stateTaxCalculator)
			:
			base(juris: Jurisdiction.US, tp: masterTp, payer: payer, settings: settings, childSettings: childSettings, stateTaxCalculator: stateTaxCalculator, year: 2010)
		{
			// initData is virtual, so an override runs here before any derived constructor body,
			// and it must not depend on fields that body sets.
			this.initData();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public USTaxCalculator(
			MasterTaxPackage masterTp,
			ITaxPayer payer,
			ITaxSettings settings,
			Dictionary<Child, west.support.IChildSettings> childSettings,
			west.tax.TaxCalculator stateTaxCalculator,
			int year)
			: base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{
			// Same setup as the other constructor, but Year comes from the caller instead of being
			// fixed at 2010.
			this.initData();
		}


		protected virtual void initData()
		{
			// For Year 2010 this gives 2010-12-31, which is the date used in every age test except
			// the elderly check in calcForm1040.
			this.mLastDayOfTaxYear = new DateTime(Year, 12, 31);
		}
		#endregion



		#region PROPERTIES



		public override west.tax.TaxPackage CreateTaxPackage()
		{
			// Calculate replaces the master's US package with this new one on each run, so no form
			// carries values over from an earlier run.
			return new TaxPackage(Year);
		}



		/// <summary>
		/// Constant Tax Data Values for this tax year
		/// </summary>
		public TaxDataType Data
		{
			// The static field starts as default(TaxDataType), which is null for this reference
			// type, and every method that reads rates or limits depends on it having been filled.
			get { return USTaxCalculator<TaxDataType>.mTaxData; }
		}

		/// <summary>
		/// Tax data specific to this tax authority
		/// </summary>
		public TaxPackage UsTaxPackage
		{
			// The cast throws InvalidCastException if the master package holds a US package that
			// isn't this year's TaxPackage type.
			get { return (TaxPackage)mMasterTp.UsTaxPackage; }
		}

		/// <summary>
		/// Shorthand version of UsTaxPackage
		/// </summary>
		public TaxPackage ustp
		{
			get { return this.UsTaxPackage; }
		}



		/// <summary>
		/// Tax package underlying state calculations
		/// </summary>
		public west.tax.TaxPackage StateTaxPackage
		{
			get { return mMasterTp.StateTaxPackage; }
		}

		/// <summary>
		/// Alias for StateTaxPackage
		/// </summary>
		public west.tax.TaxPackage statetp
		{
			get { return this.StateTaxPackage; }
		}



		/// <summary>
		/// Tax settings specific to this tax authority
		/// </summary>
		public IUsTaxSettings UsTaxSettings
		{
			// The cast fails if the settings passed to the constructor don't implement
			// IUsTaxSettings.
			get { return (IUsTaxSettings)Settings; }
		}

		/// <summary>
		/// Shorthand name for UsTaxSettings
		/// </summary>
		public IUsTaxSettings settings
		{
			get { return this.UsTaxSettings; }
		}



		/// <summary>
		/// Alias for Payer
		/// </summary>
		public ITaxPayer payer
		{
			get { return Payer; }
		}
		#endregion



		#region TAX CALC

		/// <summary>
		/// Calculate for the tax year
		/// </summary>
		/// <returns>the completed tax package</returns>
		public override MasterTaxPackage Calculate()
		{
			// A new package comes first, because every later step writes into its forms and the
			// payroll step writes into its PayrollSeTaxes records.
			mMasterTp.UsTaxPackage = CreateTaxPackage();

			// Calculate self-employment and fica taxes for each payer if sufficient income
			this.calculatePayrollAndSeTaxes(p: payer.PrimaryPayer, pseTaxes: ustp.PayrollSeTaxes);
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				this.calculatePayrollAndSeTaxes(p: payer.TaxSpouse, pseTaxes: ustp.SpousePayrollSeTaxes);
			}

			// Dependent qualifications and count overrides are written to the package here, before
			// calcForm1040 reads the package's dependent and credit counts.
			this.qualifyDependents();
			this.determineDependentCount();

			calcForm1040();

			return mMasterTp;
		}

		protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
		{
			// The shared settings are used unless these are MFJ settings of type In, in which case
			// this partner's own settings decide which taxes apply.
			IUsTaxSettings pSettings = settings;

			// for MFS taxes, there are two taxpayers who may have IncludeSet and IncludeSocialSecurity different,
			if (settings is MfjTaxSettings)
			{
				if (settings.MfjType == west.support.MfjType.In)
				{
					pSettings = ((west.tax.MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
				}
			}


			// The Social Security and Medicare amounts are charged on wages minus the HSA
			// deduction, but the cap test and the remaining basis use the unreduced wages.
			decimal wages = p.PayrollTaxableWages;  // reported Box 1 wages - non-taxable income
			decimal hsa = p.HealthSavingsAccountDeduction;
			decimal fica_basis = this.Data.FicaBasis;

			// SetBasis is the part of the wage base left for self-employment tax; it starts at the
			// full base and stays there when Social Security is excluded or wages are zero.
			pseTaxes.SetBasis = this.Data.FicaBasis;

			// Execute FICA Tax calculation
			if (pSettings.IncludeSocialSecurity && wages > decimal.Zero)
			{
				if (wages <= fica_basis)
				{
					// Example with a base of 100,000: wages of 40,000 leave SetBasis at 60,000, so
					// a later SE income of 70,000 is taxed only on 60,000.
					pseTaxes.SocialSecurity = (wages - hsa) * this.Data.FicaRate;
					pseTaxes.SetBasis = fica_basis - wages;
				}
				else
				{
					// Wages above the base are taxed only up to the base, and SetBasis drops to
					// zero, which makes SeTax zero below.
					pseTaxes.SocialSecurity = fica_basis * this.Data.FicaRate;
					pseTaxes.SetBasis = decimal.Zero;
				}
			}
			else
			{
				pseTaxes.SocialSecurity = decimal.Zero;
			}

			// Execute SE Tax calculation
			decimal seIncome = p.SelfEmployedIncome * this.Data.SelfEmpNetMult;
			// SE income is first scaled by SelfEmpNetMult, and SE tax applies only when the scaled
			// amount is strictly above SelfEmpFloor and the settings include it.
			bool seTaxApplied = (pSettings.IncludeSet && seIncome > Data.SelfEmpFloor);
			if (seTaxApplied)
			{
				// This charges the smaller of the scaled SE income and the basis left after wages.
				pseTaxes.SeTax = seIncome <= pseTaxes.SetBasis ?
					(Data.SelfEmpRate * seIncome) :                // if se income within basis
					(Data.SelfEmpRate * pseTaxes.SetBasis);         // else use just the basis amount
			}
			else
			{
				pseTaxes.SeTax = decimal.Zero;
			}



			// Execute Medicare Tax Calculations
			if (pSettings.IncludeMedicare)
			{
				// due to wages
				if (wages > decimal.Zero)
				{
					// Medicare on wages has no cap, so it uses wages less the HSA deduction
					// without comparing against the base.
					pseTaxes.MedicareDueToWages = Data.MedicareWageRate * (wages - hsa);
				}
				else
				{
					pseTaxes.MedicareDueToWages = decimal.Zero;
				}

				// due to SE income
				if (seTaxApplied && seIncome > decimal.Zero)
				{
					// Medicare on SE income is charged only when SE tax applied above, and it uses
					// the scaled income, which the wage base doesn't limit.
					pseTaxes.MedicareDueToSe = Data.MedicareSelfEmpRate * seIncome;
				}
				else
				{
					pseTaxes.MedicareDueToSe = decimal.Zero;
				}
			}
			else
			{
				pseTaxes.MedicareDueToWages = decimal.Zero;
				pseTaxes.MedicareDueToSe = decimal.Zero;
			}
		}

		private void calcForm1040()
		{
			// Form 1040 is filled top to bottom, because later lines and the schedules read the
			// lines already set.
			Form1040 f = ustp.F1040;					// convenience reference



			SchedD sd = ustp.SchedD;

			// Clear form 1040 only if it's been used before
			if (f.Used)
			{
				// Clearing first keeps values from an earlier pass off lines that this pass
				// doesn't write.
				f.Clear();
			}



			// Mark the form as used
			f.Used = true;
			ustp.FilingStatus = this.settings.FilingStatus;

			this.calcForm1040UpToAGI();



			// This counts the age-65 and blind boxes, zero to four, for the payer and for a
			// joint-filing spouse; calcStandardDeduction adds one extra amount for each box.
			int line39a = 0;

			// note: date is first day of the NEXT year
			DateTime evalDate = new DateTime(Year + 1, 1, 1);

			// The payer's age is taken as of January 1 of the following year, not as of the last
			// day of the tax year.
			if (payer.GetAgeAsOf(evalDate) >= 65)
			{
				f.line39aBox1 = true;
				line39a++;
			}
			if (payer.Blind)
			{
				f.line39aBox2 = true;
				line39a++;
			}
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				west.tax.ITaxPayer tpSpouse = payer.TaxSpouse;
				if (tpSpouse.GetAgeAsOf(evalDate) >= 65)
				{
					f.line39aBox3 = true;
					line39a++;
				}
				if (tpSpouse.Blind)
				{
					f.line39aBox4 = true;
					line39a++;
				}
			}

			f.line39a = line39a;
			f.line39b = false;

			// Calculate State-only items as needed
			if (this.mStateTaxCalculator != null)
			{
				// The state package is created and calculated only when it's missing, so an
				// existing state package isn't recalculated here.
				if (this.MasterTaxPackage.StateTaxPackage == null)
				{
					this.MasterTaxPackage.StateTaxPackage = this.mStateTaxCalculator.CreateTaxPackage();

					// Annotation is turned off for these preliminary Schedule A and Form 2441
					// passes so they add no annotations, and the finally block restores the
					// caller's mode even if a step throws.
					bool annotationMode = this.AnnotationMode;
					try
					{
						this.AnnotationMode = false;
						// Schedule A and, when it applies, Form 2441 are filled before the state
						// calculator runs; the federal passes below recompute both.
						this.calcForm1040SchedA();
						if (this.settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
						{
							this.calcForm2441();
						}
					}
					finally
					{
						this.AnnotationMode = annotationMode;
					}

					this.mStateTaxCalculator.Calculate();
				}
			}
			else
			{
				this.MasterTaxPackage.StateTaxPackage = null;
			}
			ustp.StandardDeduction = this.calcStandardDeduction();
			// Schedule A runs again now that any state package exists, and a negative total counts
			// as zero.
			ustp.ItemizedDeduction = this.NotLessThanZero(this.calcForm1040SchedA());


			decimal deductionAmt = decimal.Zero;

			// shouldItemize compares the two amounts just stored on the package, so both must be
			// set first.
			if (shouldItemize())
			{
				deductionAmt = ustp.ItemizedDeduction;
				ustp.Itemized = true;
			}
			else
			{
				deductionAmt = ustp.StandardDeduction;
				ustp.Itemized = false;
			}
			f.line40 = ustp.DeductionsTotal = deductionAmt;

			f.line41 = f.line38 - f.line40;

			// The exemption amount uses the package's Agi and exemption count, so it must follow
			// the AGI step.
			f.line42 = this.calcPersonalExemption();

			// Calculate Taxable Income
			f.line43 = NotLessThanZero(f.line41 - f.line42);

			//
			// Determine whether Schedule D Worksheet should be used to calculate income tax
			//
			west.tax.Bracket taxBracket = null;

			// calcForm1040SchedD already picked TaxWorksheet when Schedule D was used; otherwise
			// this sets it to the dividend worksheet when there are qualified dividends and to
			// null when there are none.
			SchedDTaxWs wsD1 = ustp.SchedDTaxWs;
			DivCgWs wsD2 = ustp.DivCgWs;
			if (!sd.Used)
			{
				ustp.TaxWorksheet = ((payer.QualifiedDividends > decimal.Zero)) ? wsD2 : (CTaxForm)null;
			}

			if (ustp.TaxWorksheet == wsD1)
			{
				f.line44 = this.calcSchedDTaxWorksheet(out taxBracket);
			}
			else if (ustp.TaxWorksheet == wsD2)
			{
				f.line44 = this.calcForm1040QualDivCapGainTaxWorksheet(out taxBracket);
			}
			else
			{
				f.line44 = this.getTaxOwed(settings.FilingStatus, f.line43, out taxBracket);
			}
			ustp.IncomeTaxBracket = taxBracket;

			f.line45 = this.calcForm6251();
			f.line46 = f.line44 + f.line45;

			// CREDITS
			f.line47 = decimal.Zero; // Foreign Tax Credits

			if (this.settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
			{
				f.line48 = this.calcForm2441();
			}
			else
			{
				f.line48 = decimal.Zero;
			}
			f.line49 = decimal.Zero; // Retirement Savings Contribution Credit
			f.line50 = decimal.Zero; // Residential Energy Efficient Credits

			f.line51 = this.settings.IncludeCtc ? this.calcCtc() : decimal.Zero; // Child Tax Credit

			f.line52 = decimal.Zero; // Credit for residential energy efficient property
			f.line53 = decimal.Zero; // Prior Year Minimum Tax Credit



			// Other Taxes

			f.line54 = f.SumRangeDec(Form1040.L47, Form1040.L53, true);
			f.line55 = this.NotLessThanZero(f.line46 - f.line54);

			f.line56 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;

			f.line57 = decimal.Zero; // Unreported Social Security and Medicare from Form 8919

			f.line58 = decimal.Zero; // Additional tax on I RAs, other retirement plans, etc.

			f.line59 = decimal.Zero; // Household Employment Taxes from Schedule H

			f.line60 = f.SumRangeDec(Form1040.L55, Form1040.L59, true); // Total other taxes


			// PAYMENTS

			f.line61 = decimal.Zero;
			f.line62 = decimal.Zero;
			// Only 2009 and 2010 produce a nonzero amount; see calculateMakeWorkPayCredit.
			f.line63 = this.calculateMakeWorkPayCredit();
			f.line64a = settings.IncludeEic ? this.calcSchedEic() : decimal.Zero; // Schedule EIC (Form 1040)
			f.line64b = this.payer.NonTaxableCombatPay;
			ustp.NonTaxableEarnedIncome = this.payer.NonTaxableIncome;

			f.line65 = settings.IncludeCtc ? this.calcForm8812() : decimal.Zero;  // Additional child tax credit

			f.line66 = decimal.Zero; // American opportunity credit
			f.line67 = decimal.Zero; // first time home buyer credit
			f.line68 = decimal.Zero;

			f.line69 = decimal.Zero;

			f.line70 = decimal.Zero;

			f.line71 = decimal.Zero;

			f.line72 = f.SumDec(Form1040.L61, Form1040.L62,
				new int[] { Form1040.L63, Form1040.L64a }) +
				f.SumRangeDec(Form1040.L65, Form1040.L71, true);

			// Refund
			f.line73 = decimal.Zero;

			// Applied to next year's tax
			f.line74a = decimal.Zero;

			// Amount Owed
			f.line75 = decimal.Zero;

			// Over/Under Payment
			f.line76 = f.line60 - f.line72;
		}

		/// <summary>
		/// Itemizing is forced when the method is Itemized. Under Automatic the larger amount wins,
		/// and a tie goes to the standard deduction. Any other method takes the standard deduction.
		/// </summary>
		private bool shouldItemize()
		{
			bool itemize = false;

			if ((settings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                ustp.ItemizedDeduction > ustp.StandardDeduction) || settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
			{
				itemize = true;
			}
			else
			{
				itemize = false;
			}

			return itemize;
		}

		/// <summary>
		/// Calculate Form 1040 up to the AGI section.
		/// </summary>
		private decimal calcForm1040UpToAGI()
		{
			Form1040 f = ustp.F1040;					// convenience reference
			SchedD sd = ustp.SchedD;

			ustp.FilingStatus = settings.FilingStatus;

			// Filing Status
			f.line1 = settings.FilingStatus == FilingStatus.Single;
			f.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
			f.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
			f.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
			f.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;

			// Exemptions
			f.line6c4 = ustp.EffectiveCtcCount;
			f.line6d = this.calculateNumberOfExemptions();



			// Income
			decimal wages = payer.TaxableWages;
			// The wage figure already excludes the pre-tax health insurance deduction; the
			// annotation only records that amount when annotation is on.
			if (this.AnnotationMode && payer.HealthInsurancePreTaxWageDed > decimal.Zero)
			{
				ustp.Annotate(f.Lines[Form1040.L7], String.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
			}
			f.line7 = wages;
			f.line8a = payer.TaxableInterest;
			f.line8b = payer.TaxExemptInterest;
			f.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
			f.line9b = payer.QualifiedDividends;
			f.line10 = payer.TaxableRefunds;
			f.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);
			f.line12 = payer.SelfEmployedIncome;


			// Schedule D runs only when a short-term, long-term or unrecaptured 1250 amount is
			// nonzero.
			if (payer.ShortTermCapitalGain != decimal.Zero ||
			   payer.LongTermCapitalGain != decimal.Zero ||
			   payer.UnrecapturedSec1250Gain != decimal.Zero)
			{
				f.line13 = this.calcForm1040SchedD();
			}
			else
			{
				if (ustp.SchedD.Used)
				{
					ustp.SchedD.Clear();
				}
				f.line13 = decimal.Zero;
			}

			f.line14 = payer.OtherGains;
			f.line15a = decimal.Zero;

			f.line15b = payer.IraDistributions;

			f.line16a = decimal.Zero;

			f.line16b = payer.PensionDistributions;

			f.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
			f.line18 = payer.FarmIncome;
			f.line19 = payer.UnemploymentCompensation;

			f.line20a = payer.SocialSecurityBenefits;

			f.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;


			// Adjustments
			f.line27 = (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;

			f.line23 = decimal.Zero;

			f.line24 = payer.BusinessExpenses;
			f.line25 = payer.HealthSavingsAccountDeduction;

			f.line31a = payer.CalculateSupportPaid(settings);

			f.line32 = payer.IraDeduction + payer.OtherAdjustmentsToIncome + payer.MandatoryRetirementContributions;

			// worksheet must be calculated before line 22 is calculated
			f.line20b = this.calculateFicaWorksheet();

			// determine total income
			f.line22 = f.SumDec(Form1040.L7, Form1040.L8a,
				new int[] { Form1040.L9a }) +
				f.SumRangeDec(Form1040.L10, Form1040.L14) +
				f.SumDec(Form1040.L15b, Form1040.L16b) +
				f.SumRangeDec(Form1040.L17, Form1040.L19) +
				f.SumDec(Form1040.L20b, Form1040.L21);

			f.line26 = payer.MovingExpenses;
			f.line28 = payer.SelfEmployedSep;

			// The SE health insurance taken above the line is capped at SE income floored at zero.
			// With a multiplier of 1, premiums of 6,000 and SE income of 4,000 give 4,000 here.
			ustp.HealthInsFromSeToAgi = f.line29 = Math.Min(NotLessThanZero(payer.SelfEmployedIncome), payer.SelfEmployedHealthInsuranceDeduction * mTaxData.SelfEmpHeaInsDed);

			ustp.HealthInsFromSeToSchedA = this.payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;

			f.line30 = payer.EarlyWithdrawalPenalty;

			f.line33 = payer.StudentLoanInterest;

			// determine Total Adjustments to Income
			f.line36 = f.SumRangeDec(Form1040.L23, Form1040.L31a) + f.SumRangeDec(Form1040.L32, Form1040.L35);

			return f.line38 = f.line37 = f.line22 - f.line36;
		}

		protected int calculateNumberOfExemptions()
		{
			int numExemptions = 0;
			// User method: every category comes from the user's entries, and the total is the
			// user's Total, not a sum of the categories.
			if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
			{
				// automatically use test exemption sheet values
				ustp.DependentExemptions = settings.UserExemptions.Dependent;
				ustp.SpecialExemptions = settings.UserExemptions.Special;
				ustp.PersonalExemptions = settings.UserExemptions.Personal;
				ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				numExemptions = settings.UserExemptions.Total;
			}
			else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
			{
				// Personal, spouse and special counts come from the user, while the dependent
				// count comes from the package's effective dependent count.
				numExemptions +=
					ustp.SpecialExemptions = settings.UserExemptions.Special;
				numExemptions +=
					ustp.PersonalExemptions = settings.UserExemptions.Personal;
				numExemptions +=
					ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				numExemptions +=
					ustp.DependentExemptions = ustp.EffectiveDependentCount;
			}
			else   // ExemptionCountMethod.Automatic
			{
				// Automatic: one personal exemption, one spouse exemption only for joint filers,
				// plus effective dependents and user special exemptions; for example, joint with
				// two dependents and no special gives 4.
				numExemptions++;
				ustp.PersonalExemptions = 1;

				if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
				{
					ustp.SpouseExemptions = 1;
					numExemptions++;
				}
				numExemptions +=
					ustp.DependentExemptions = ustp.EffectiveDependentCount;
				numExemptions +=
					ustp.SpecialExemptions = settings.UserExemptions.Special;
			}

			return numExemptions;
		}


		private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out west.tax.Bracket bracket)
		{
			// Each filing status has its own rate schedule, which also reports the bracket
			// reached.
			west.tax.TaxRateSchedule taxSchedule = mTaxData.FilingStatusData[filingStatus].IncomeTaxSchedule;

			return taxSchedule.getTax(amount, out bracket);
		}



		/////////////
		// SCHEDULE A
		/////////////
		protected virtual decimal calcForm1040SchedA()
		{
			Form1040 f = ustp.F1040;					// convenience reference
			SchedA sa = ustp.SchedA;					// convenience reference

			// always clean sub-forms
			if (sa.Used)
			{
				sa.Clear();
			}
			sa.Used = true;

			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			// Medical and Dental Expenses
			sa.line1 = payer.HealthInsuranceWageDed +                     // FORM W-2, DD
				ustp.HealthInsFromSeToSchedA +
				payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;

			// Medical expenses count only above 7.5% of AGI: AGI 40,000 gives a 3,000 floor, so
			// 5,000 of expenses yields 4,000.
			sa.line2 = ustp.Agi;
			sa.line3 = this.NotLessThanZero(sa.line2 * 0.075M);
			sa.line4 = this.NotLessThanZero(sa.line1 - sa.line3);

			// Taxes
			decimal line5 = decimal.Zero;
			if (this.StateTaxPackage != null)
			{
				if (settings.ItemizeStateTaxes)
				{
					// When not filing jointly, the state package's liability for this payer's id
					// is used if it has one; otherwise its total liability is used.
					string spouseId = ((ObjId)mPayer).Id;

					if (settings.FilingStatus != FilingStatus.MarriedFilingJoint &&
					   this.StateTaxPackage.PayerLiability.ContainsKey(spouseId))
					{
						line5 = this.StateTaxPackage.PayerLiability[spouseId];
					}
					else
					{
						line5 = this.StateTaxPackage.TaxLiability;
					}

					decimal stateLiability = line5;

					// Through 2011 the settings can pick sales tax or state income tax; in later
					// years state liability is always used.
					if (this.Year <= 2011)
					{
						// the user can choose to use given sales tax or income taxes on SchedA
						switch (this.settings.StateSalesTaxDeductionOption)
						{
							case StateSalesTaxDeductionOption.Automatic:
								// Automatic takes the larger amount, and a tie goes to state
								// income tax with box 5a.
								if (stateLiability >= this.payer.CaStateSalesTaxPaid)
								{
									line5 = stateLiability;
									sa.line5a = true;
								}
								else
								{
									line5 = this.payer.CaStateSalesTaxPaid;
									sa.line5b = true;
								}

								break;

							case StateSalesTaxDeductionOption.Sales:
								line5 = this.payer.CaStateSalesTaxPaid;
								sa.line5b = true;
								break;

							case StateSalesTaxDeductionOption.Income:
								line5 = stateLiability;
								sa.line5a = true;
								break;

							default:
								// by default, use state liability option
								line5 = stateLiability;
								sa.line5a = true;
								break;
						}
					}
					else
					{
						line5 = stateLiability;
						sa.line5a = true;
					}
				}
			}
			sa.line5 = line5;


			sa.line6 = payer.PropertyTax;
			sa.line7 = decimal.Zero;
			sa.line8 = decimal.Zero;
			sa.line9 = sa.SumRangeDec(SchedA.L5, SchedA.L8, true);


			sa.line10 = payer.DeductibleInterestExpense;
			sa.line11 = decimal.Zero;
			sa.line12 = decimal.Zero;
			sa.line13 = decimal.Zero;
			sa.line14 = decimal.Zero;

			sa.line15 = sa.SumRangeDec(SchedA.L10, SchedA.L14);




			// Donations
			sa.line16 = Math.Min(payer.CharitableContributions, ustp.Agi / 2);
			sa.line17 = decimal.Zero;
			sa.line18 = decimal.Zero;
			sa.line19 = sa.SumRangeDec(SchedA.L16, SchedA.L18);




			// Taxpayer Miscellaneous Deductions
			sa.line20 = decimal.Zero;
			sa.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
			sa.line22 = decimal.Zero;
			sa.line23 = payer.MiscellaneuosItemizedDeductions;
			sa.line24 = sa.SumRangeDec(SchedA.L21, SchedA.L23);

			// Adjust for income % limit
			sa.line25 = f.line38;
			sa.line26 = this.NotLessThanZero(sa.line25 * 0.02M);
			sa.line27 = this.NotLessThanZero(sa.line24 - sa.line26);
			sa.line28 = decimal.Zero;


			// Total itemized deduction
			sa.line29 = sa.SumDec(SchedA.L4, SchedA.L9,
				new int[] {
					SchedA.L15,
					SchedA.L19,
					SchedA.L20,
					SchedA.L27,
					SchedA.L28
				});

			return sa.line29;


		}

		private decimal calculateFicaWorksheet()
		{
			Form1040 f = ustp.F1040;									// convenience reference
			SSBeneWs ws = ustp.SSBeneWs;						// convenience reference


			// always clean sub-forms
			if (ws.Used)
			{
				ws.Clear();
			}
			ws.Used = true;


			// Social security bene
			ws.line1 = f.line20a;           // FORM 1040, 20a - gov't assistance benefits 

			// determine if the tax calc is necessary
			if (ws.line1 <= decimal.Zero)
			{
				// skip the rest of it
				return 0M;
			}

			ws.line2 = ws.line1 / 2;        // SS bene

			ws.line3 = f.SumDec(Form1040.L7, Form1040.L8a, new int[] { Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14,
				Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21 }); // 1040
			ws.line4 = f.line8b;

			ws.line5 = ws.line2 + ws.line3 + ws.line4;

			ws.line6 = f.line23 + f.line24 + f.line32 + f.line25 + f.line31a + f.line34;


			if (ws.line6 < ws.line5)
			{
				ws.line7 = ws.line5 - ws.line6;
				FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];


				// Calculate the maximum taxable benefit
				if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
				{
					ws.line16 = ws.line7 * 0.85M;
				}
				else
				{
					ws.line8 = fsd.FicaWkshtLine8;
					if (ws.line8 > ws.line7)
					{
						return 0M;
					}

					ws.line9 = ws.line7 - ws.line8;
					ws.line10 = fsd.FicaWkshtLine10;
					ws.line11 = Math.Max(ws.line9 - ws.line10, 0M);
					ws.line12 = Math.Min(ws.line10, ws.line9);
					ws.line13 = ws.line12 / 2;
					ws.line14 = Math.Min(ws.line2, ws.line13);
					ws.line15 = ws.line11 * 0.85M;
					ws.line16 = ws.line14 + ws.line15;
				}




				ws.line17 = ws.line1 * 0.85M;     // absolute upper limit
				ws.line18 = Math.Min(ws.line16, ws.line17);
			}

			return ws.line18;
		}



		//////////////////////
		//  SCHEDULE D   
		private decimal calcForm1040SchedD()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];
			SchedD sd = ustp.SchedD;
			Form1040 f = ustp.F1040;

			// always clean sub-forms
			if (sd.Used)
			{
				sd.Clear();
			}
			sd.Used = true;



			decimal line17;



			// PART I




			// PART II
			sd.line7 = payer.ShortTermCapitalGain;
			sd.line13 = payer.LongTermCapitalDistributions;


			// Long-term capital gain distributions are added into the long-term total.
			sd.line15 = payer.LongTermCapitalGain + sd.line13;


			sd.line16 = sd.line7 + sd.line15;

			// A net loss is limited by the filing status cap, so with a 3,000 cap a loss of 5,000
			// returns -3,000.
			if (sd.line16 < decimal.Zero)
			{
				sd.line17 = false;
				sd.line18 = decimal.Zero;
				sd.line19 = decimal.Zero;
				sd.line20 = false;
				line17 = sd.line21 = -Math.Min(Math.Abs(sd.line16), fsd.CapitalLossCap);
				sd.line22 = (f.line9b > decimal.Zero) ? true : false;
				// With a loss, the dividend worksheet is used only when there are qualified
				// dividends; otherwise there is no worksheet.
				ustp.TaxWorksheet = (sd.line22 == true) ? ustp.DivCgWs : null;
			}
			else
			{
				line17 = sd.line16;
				sd.line17 = (sd.line15 >= decimal.Zero &&
					sd.line16 >= decimal.Zero);

				if (sd.line17 == false)
				{
					sd.line18 = decimal.Zero;
					sd.line19 = decimal.Zero;
					sd.line20 = false;
					sd.line21 = decimal.Zero;
					sd.line22 = (f.line9b > decimal.Zero);
					ustp.TaxWorksheet = (sd.line22 == true) ? ustp.DivCgWs : null;
				}
				else   // special tax worksheet required
				{
					sd.line18 = decimal.Zero;
					sd.line19 = payer.UnrecapturedSec1250Gain;
					sd.line20 = (sd.line19 == decimal.Zero &&
						sd.line18 == decimal.Zero) ? true : false;

					// Without 1250 gain the simpler dividend worksheet is used; with it, the
					// Schedule D tax worksheet is used.
					ustp.TaxWorksheet = (sd.line20 == true) ? (CTaxForm)ustp.DivCgWs : ustp.SchedDTaxWs;
					sd.line21 = decimal.Zero;
				}

			}

			return line17;
		}



		// Instructions for Schedule D, Tax Worksheet
		private decimal calcSchedDTaxWorksheet(out west.tax.Bracket bracket)
		{
			// Splits taxable income into ordinary and preferential parts and returns the smaller
			// of the split tax and the regular tax, with the bracket of the choice.
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			SchedD sd = ustp.SchedD;
			SchedDTaxWs ws = ustp.SchedDTaxWs;
			ws.Used = true;

			ws.line1 = ustp.TaxableIncome;              // Form 1040, line 43
			ws.line2 = ustp.F1040.line9b;


			// ws.line3 is always zero because qualified disability income is always
			// zero for this calculator
			ws.line3 = decimal.Zero;

			ws.line4 = decimal.Zero;      // qualified dividends from K-1

			ws.line5 = ws.line4 - ws.line3;
			ws.line6 = ws.line2 - ws.line5;

			ws.line7 = Math.Min(sd.line15, sd.line16);
			ws.line8 = Math.Min(ws.line3, ws.line4);
			ws.line9 = Math.Max(decimal.Zero, ws.line7 - ws.line8);


			ws.line10 = ws.line6 + ws.line9;
			ws.line11 = sd.line18 + sd.line19;
			ws.line12 = Math.Min(ws.line9, ws.line11);
			ws.line13 = ws.line10 - ws.line12;
			ws.line14 = Math.Max(ws.line1 - ws.line13, 0M);


			decimal[] range = fsd.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
			ws.line15 = range[1];
			ws.line16 = Math.Min(ws.line1, ws.line15);

			ws.line17 = Math.Min(ws.line14, ws.line16);
			ws.line18 = Math.Max(ws.line1 - ws.line10, decimal.Zero);
			ws.line19 = Math.Max(ws.line18, ws.line17);
			ws.line20 = ws.line16 - ws.line17;


			if (ws.line1 == ws.line16)
			{
				// none of the amount on line 1 is subject to 20% tax
				ws.line21 = decimal.Zero;
				ws.line22 = decimal.Zero;
				ws.line23 = decimal.Zero;
				ws.line24 = decimal.Zero;

				ws.line25 = decimal.Zero;
				ws.line26 = decimal.Zero;
				ws.line27 = decimal.Zero;
				ws.line28 = decimal.Zero;
				ws.line29 = decimal.Zero;
				ws.line30 = decimal.Zero;

				ws.line31 = decimal.Zero;
				ws.line32 = decimal.Zero;
				ws.line33 = decimal.Zero;
			}
			else
			{
				ws.line21 = Math.Min(ws.line1, ws.line13);
				ws.line22 = ws.line20;
				ws.line23 = Math.Max(decimal.Zero, ws.line21 - ws.line22);
				ws.line24 = ws.line23 * 0.15M;

				if (sd.line19 == decimal.Zero)
				{
					ws.line25 = decimal.Zero;
					ws.line26 = decimal.Zero;
					ws.line27 = decimal.Zero;
					ws.line28 = decimal.Zero;
					ws.line29 = decimal.Zero;
					ws.line30 = decimal.Zero;
				}
				else
				{
					ws.line25 = Math.Min(ws.line9, sd.line19);
					ws.line26 = ws.line10 + ws.line19;
					ws.line27 = ws.line1;
					ws.line28 = this.NotLessThanZero(ws.line26 - ws.line27);
					ws.line29 = this.NotLessThanZero(ws.line25 - ws.line28);
					ws.line30 = ws.line29 * 0.25M;
				}


				if (sd.line18 == decimal.Zero)
				{
					ws.line31 = decimal.Zero;
					ws.line32 = decimal.Zero;
					ws.line33 = decimal.Zero;
				}
				else
				{
					ws.line31 = ws.SumDec(SchedDTaxWs.L19, SchedDTaxWs.L20,
						new int[] { SchedDTaxWs.L23, SchedDTaxWs.L29 });
					ws.line32 = ws.line1 - ws.line31;
					ws.line33 = ws.line32 * 0.28M;
				}
			}


			//
			// CALCULATE TAX
			//

			// sum only the included values
			Bracket taxOn17 = null;
			Bracket taxOn1 = null;
			// note: the bracket will be determined below

			ws.line34 = this.getTaxOwed(ustp.FilingStatus, ws.line19, out taxOn17);
			ws.line35 = ws.SumDec(SchedDTaxWs.L24, SchedDTaxWs.L30,
				new int[] {
					SchedDTaxWs.L33,
					SchedDTaxWs.L34
				});

			ws.line36 = this.getTaxOwed(ustp.FilingStatus, ws.line1, out taxOn1);

			if (ws.line35 <= ws.line36)
			{
				bracket = taxOn17;

				ws.line37 = ws.line35;
			}
			else
			{
				bracket = taxOn1;

				ws.line37 = ws.line36;
			}

			return ws.line37;
		}


		/////////////////
		// Instructions for Qualified Divident and Capital Gain Tax Worksheet
		private decimal calcForm1040QualDivCapGainTaxWorksheet(out west.tax.Bracket bracket)
		{
			// Taxes qualified dividends and net capital gain apart from ordinary income, and
			// returns the smaller of that and the regular tax on all taxable income.
			DivCgWs ws = ustp.DivCgWs;

			Form1040 f40 = ustp.F1040;
			SchedD sd = ustp.SchedD;

			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];


			ws.Used = true;

			ws.line1 = f40.line43;                        // Form 1040, line 43

			ws.line2 = f40.line9b;

			// line 3 **********

			ws.line3 = sd.Used ? NotLessThanZero(Math.Min(sd.line15, sd.line16)) : f40.line13;

			ws.line4 = ws.line2 + ws.line3;

			// line 5 **********

			ws.line5 = decimal.Zero;  // not qualified

			ws.line6 = NotLessThanZero(ws.line4 - ws.line5);
			ws.line7 = NotLessThanZero(ws.line1 - ws.line6);

			decimal[] range = fsd.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
			ws.line8 = range[1];

			ws.line9 = Math.Min(ws.line8, ws.line1);
			ws.line10 = Math.Min(ws.line7, ws.line9);
			ws.line11 = ws.line9 - ws.line10;
			ws.line12 = Math.Min(ws.line1, ws.line6);
			ws.line13 = ws.line11;
			ws.line14 = ws.line12 - ws.line13;
			ws.line15 = ws.line14 * mTaxData.LongTermCapGainsRate;

			// TAX
			Bracket taxBasedOnLine7 = null;
			Bracket taxBasedOnLine1 = null;

			ws.line16 = getTaxOwed(settings.FilingStatus, ws.line7, out taxBasedOnLine7);

			ws.line17 = ws.line15 + ws.line16;

			ws.line18 = getTaxOwed(settings.FilingStatus, ws.line1, out taxBasedOnLine1);

			// The split tax wins only when strictly lower; on a tie the regular tax and its
			// bracket are used.
			if (ws.line17 < ws.line18)
			{
				bracket = taxBasedOnLine7;
				ws.line19 = ws.line17;
			}
			else
			{
				bracket = taxBasedOnLine1;
				ws.line19 = ws.line18;
			}

			return ws.line19;
		}






		///////////////
		// STANDARD DEDUCTION
		private decimal calcStandardDeduction()
		{
			decimal num = mTaxData.FilingStatusData[settings.FilingStatus].StandardDeduction;
			int count = ustp.F1040.line39a;

			if (count > 0)
			{
				if (settings.IsFilingAsMarried)
				{
					num += (mTaxData.ElderlyBlindStdExemptionMarried * count);
				}
				else
				{
					num += (mTaxData.ElderlyBlindStdExemptionUnmarried * count);
				}
			}

			return num;
		}



		/// <summary>
		/// Calculate Personal Exemption Amount
		/// </summary>
		/// <returns></returns>
		private decimal calcPersonalExemption()
		{
			decimal limit = mTaxData.FilingStatusData[settings.FilingStatus].ExemptionPhaseout;
			decimal amt = mTaxData.PersonalExemption;

			// Below the filing status phase-out limit, the exemption is the package's count times
			// the per-exemption amount.
			if (ustp.Agi < limit)
			{
				return ustp.PersonalExemptionsCount * amt;
			}

			decimal point = ustp.PersonalExemptionsCount * amt;
			decimal x = limit;
			decimal incr = 2500M;

			decimal factor = Math.Ceiling((ustp.Agi - x) / ((settings.FilingStatus == FilingStatus.MarriedFilingSeparate) ? 1250 : incr)) * 0.02M;

			decimal temp = 0M;
			decimal phaseOutAmt = point * factor * temp;

			amt = Math.Max(point * (decimal.One - temp), point - phaseOutAmt);

			return amt;
		}

		private decimal calcPub972()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			Pub972 p = ustp.Pub972;
			p.Used = true;

			Form1040 f40 = ustp.F1040;

			p.line1 = ustp.EffectiveCtcCount * mTaxData.CtcCredit;
			p.line2 = f40.line38;
			p.line3 = decimal.Zero;

			p.line4 = p.line2 + p.line3;

			p.line5 = fsd.CtcPhaseout;
			if (p.line4 > p.line5)
			{
				// Example: AGI 5,000 over the phase-out amount reduces the credit by 250.
				p.line6 = west.util.Math.RoundUp(p.line4 - p.line5, 1000);
				p.line7 = p.line6 * 0.05M;
			}
			else
			{
				p.line6 = decimal.Zero;
				p.line7 = decimal.Zero;
			}

			decimal line8 = decimal.Zero;
			if (p.line1 > p.line7)
			{
				p.line8 = p.line1 - p.line7;

				p.line9 = f40.line46;
				p.line10 = f40.SumDec(Form1040.L47, Form1040.L48, new int[] { Form1040.L49, Form1040.L50, Form1040.L51 });
				p.line11 = p.line10;
				p.line12 = p.line9 - p.line11;

				line8 = p.line13 = Math.Min(p.line12, p.line8);
			}


			// Returns zero when the phase-out is at least the full credit.
			return line8;
		}



		///////////////////
		// ALTERNATIVE MINIMUM TAX
		//
		// Form 6251
		private decimal calcForm6251()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			Form1040 f40 = ustp.F1040;

			// always clean sub-forms
			Form6251 f6251 = ustp.F6251;
			if (f6251.Used)
			{
				f6251.Clear();
			}
			f6251.Used = true;

			// convenience references
			SchedA sa = ustp.SchedA;

			// if user itemizes, use itemized
			// otherwise, use standard


			if (ustp.Itemized)
			{
				f6251.line1 = f40.line41;
				f6251.line2 = Math.Min(0.025M * ustp.Agi, sa.line4);

				f6251.line3 = sa.line5 + sa.line6 + sa.line8;
				f6251.line4 = payer.AmtMortgageInterestAjustment;

				f6251.line5 = sa.line27;
			}
			else
			{
				f6251.line1 = f40.line38;
			}


			f6251.line6 = decimal.Zero;
			// Taxable refunds are subtracted from AMT income.
			f6251.line7 = -f40.line10;
			f6251.line8 = payer.AmtInvestmentInterestExpense;
			f6251.line9 = decimal.Zero;
			f6251.line10 = payer.OperatingLosses;
			f6251.line11 = decimal.Zero;
			f6251.line12 = payer.AmtPrivateActivityBondInterest;
			f6251.line13 = decimal.Zero;
			f6251.line14 = payer.AmtExcerciseOfIso;

			f6251.line15 = payer.AmtEstatesAndTrusts;
			f6251.line16 = decimal.Zero;
			f6251.line17 = decimal.Zero;
			f6251.line18 = payer.AmtPost1986Depreciation;
			f6251.line19 = payer.AmtPassiveActivities;
			f6251.line20 = decimal.Zero;
			f6251.line21 = decimal.Zero;
			f6251.line22 = decimal.Zero;
			f6251.line23 = decimal.Zero;
			f6251.line24 = payer.AmtResearchAndExperimentalCosts;
			f6251.line25 = decimal.Zero;
			f6251.line26 = decimal.Zero;
			f6251.line27 = payer.AmtOtherAdjustments;


			decimal subTot = f6251.SumRangeDec(Form6251.L1, Form6251.L27) + payer.DomesticProductionDed;
			f6251.line11 = -Math.Min(0.9M * subTot, payer.AmtNetOperatingLossDeduction);


			f6251.line28 = f6251.SumRangeDec(Form6251.L1, Form6251.L27);

			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				if (f6251.line28 > fsd.AmtCeiling)
				{
					// For married filing separately above the ceiling, a quarter of the excess is
					// added, limited to the fixed amount in the code.
					f6251.line28 = f6251.line28 + Math.Min(36225, (f6251.line28 - fsd.AmtCeiling) * 0.25M);
				}
			}



			// Exemption Amount
			// optimistically set the amount to zero
			decimal limit = decimal.Zero;
			decimal amt = decimal.Zero;
			decimal end = decimal.Zero;

			limit = fsd.AmtPhaseoutStart;
			amt = fsd.AmtExemption;
			end = fsd.AmtCeiling;

			// Determine 
			//      if S6 does not exceed exemption amount phase out start
			//      or > phase out end, skip the next lines
			if (f6251.line28 <= limit)
			{
				f6251.line29 = amt;
			}
			else if (f6251.line28 >= end)
			{
				f6251.line29 = decimal.Zero;
			}
			else
			{
				f6251.line29 = NotLessThanZero(amt - (NotLessThanZero(f6251.line28 - limit) * 0.25M));
			}


			f6251.line30 = this.NotLessThanZero(f6251.line28 - f6251.line29);



			if (f6251.line30 <= decimal.Zero)
			{
				f6251.line33 = decimal.Zero;
				return f6251.line35;
			}
			else if (f40.line13 > decimal.Zero || f40.line9b > decimal.Zero ||
				(ustp.SchedD.line15 > decimal.Zero && ustp.SchedD.line16 > decimal.Zero))
			{
				f6251.line31 = this.calcForm6251PartIII();
			}
			else
			{
				// The rate is 26% up to amt1 and 28% less amt2 above it, and both formulas meet at
				// amt1: for 175,000, 26% and 28% less 3,500 each give 45,500.
				decimal amt1 = 0M;
				decimal amt2 = 0M;
				if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
				{
					amt1 = 87500M;
					amt2 = 1750M;
				}
				else
				{
					amt1 = 175000M;
					amt2 = 3500M;
				}


				if (f6251.line30 <= amt1)
				{
					f6251.line31 = f6251.line30 * 0.26M;
				}
				else
				{
					f6251.line31 = f6251.line30 * 0.28M - amt2;
				}
			}

			// Alternative Minimum Tax Foreign Tax Credit
			f6251.line32 = decimal.Zero;

			// Only the part of tentative minimum tax above regular tax is returned.
			f6251.line33 = f6251.line31 - f6251.line32;
			f6251.line34 = f40.line44;  

			return f6251.line35 = this.NotLessThanZero(f6251.line33 - f6251.line34);
		}

		protected virtual decimal calcForm6251PartIII()
		{
			Form6251 f6251 = ustp.F6251;
			DivCgWs wsC = ustp.DivCgWs;
			SchedDTaxWs wsD = ustp.SchedDTaxWs;
			SchedD sd = ustp.SchedD;

			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];



			f6251.line36 = f6251.line30;

			if (ustp.TaxWorksheet == wsC)
			{
				f6251.line37 = wsC.line6;
			}
			else if (ustp.TaxWorksheet == wsD)
			{
				f6251.line37 = wsD.line13;
			}
			else
			{
				f6251.line37 = decimal.Zero;
			}

			f6251.line38 = sd.line19;

			// the smaller of 
			f6251.line39 = (ustp.TaxWorksheet == wsD) ? Math.Min(f6251.line37 + f6251.line38, wsD.line10) : f6251.line37;

			// the smaller of f6251.line36 or f6251.line 39
			f6251.line40 = Math.Min(f6251.line36, f6251.line39);

			f6251.line41 = f6251.line36 - f6251.line40;


			decimal amt1 = 0M;
			decimal amt2 = 0M;
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				amt1 = 87500M;
				amt2 = 1750M;
			}
			else
			{
				amt1 = 175000M;
				amt2 = 3500M;
			}

			f6251.line42 = (f6251.line41 <= amt1) ? f6251.line41 * 0.26M : f6251.line41 * 0.28M - amt2;




			decimal[] range = fsd.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
			f6251.line43 = range[1];


			if (ustp.TaxWorksheet == wsC)
			{
				f6251.line44 = wsC.line7;
			}
			else if (ustp.TaxWorksheet == wsD)
			{
				f6251.line44 = wsD.line14;
			}
			else
			{
				f6251.line44 = decimal.Zero;
			}


			f6251.line45 = this.NotLessThanZero(f6251.line43 - f6251.line44);

			f6251.line46 = Math.Min(f6251.line36, f6251.line37);
			f6251.line47 = Math.Min(f6251.line45, f6251.line46);
			f6251.line48 = f6251.line46 - f6251.line47;
			f6251.line49 = f6251.line48 * 0.15M;

			// The 25% tier applies only when there is unrecaptured 1250 gain.
			if (f6251.line38 == decimal.Zero)
			{
				f6251.line50 = decimal.Zero;
				f6251.line51 = decimal.Zero;
			}
			else
			{
				f6251.line50 = f6251.line40 - f6251.line46;
				f6251.line51 = f6251.line50 * 0.25M;
			}


			f6251.line52 = f6251.line42 + f6251.line49 + f6251.line51;



			f6251.line53 = (f6251.line36 <= amt1) ? f6251.line36 * 0.26M : f6251.line36 * 0.28M - amt2;



			return f6251.line54 = Math.Min(f6251.line52, f6251.line53);
		}


		//
		// Child Care and Dependent Care Credit
		// 
		private decimal calcForm2441()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			Form2441 f = ustp.F2441;
			Form1040 f40 = ustp.F1040;


			// Married filing separately while living with the spouse gets no credit, and the form
			// is cleared.
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate &&
				this.payer.LivedWithSpouse)
			{
				f.Clear();
				return 0M;
			}
			else
			{
				f.Used = true;
			}


			long line2 = this.ustp.EffectiveCccCount;
			f.line2 = (int)line2;


			// user might enable debug mode
			if (this.AnnotationMode && Global.QaDebugMode)
			{
				// Annotation happens only when both annotation mode and QA debug mode are on; it
				// lists the user override count or the qualifying children's names.
				string annotation = string.Empty;

				if (ustp.OverridingCccCount)
				{
					annotation = string.Format("Using user count for CCC of {0} qualifying dependents", line2);
				}
				else
				{
					StringBuilder sb = new StringBuilder("Children qualifying for CCC: ");
					if (this.ustp.QualifiedCcdcChildIds.Count > 0)
					{
						int i = 0;
						foreach (string id in this.ustp.QualifiedCcdcChildIds)
						{
							// Each qualified id is looked up in the payer's dependents, and the
							// names are joined with commas.
							west.Child child = this.payer.Dependents[id];

							// write out child name
							if (i > 0)
							{
								sb.Append(", ");
							}
							sb.Append(child.Name);

							i++;
						}
					}
					else
					{
						sb.Append("None");
					}

					annotation = sb.ToString();
				}

				ustp.Annotate(f.Lines[Form2441.L2], annotation);
			}

			// Qualified expenses are computed as of the last day of the tax year.
			decimal line1 = this.CalcQualifiedChildCareExpenses(this.ustp, this.payer, this.mLastDayOfTaxYear);



			// One child caps expenses at CccBase[0], two or more at CccBase[1], and none gives
			// zero.
			if (line2 <= 0)
			{
				f.line3 = decimal.Zero;
			}
			else if (line2 == 1)
			{
				f.line3 = Math.Min(line1, this.Data.CccBase[0]);
			}
			else // if (line2 >= 2)
			{
				f.line3 = Math.Min(line1, this.Data.CccBase[1]);
			}

			f.line4 = this.payer.PrimaryPayer.EarnedIncome;

			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				f.line5 = this.payer.TaxSpouse.EarnedIncome;
			}
			else
			{
				f.line5 = f.line4;
			}

			f.line6 = Math.Min(Math.Min(f.line3, f.line4), f.line5);
			f.line7 = this.ustp.Agi;
			// The credit rate comes from the Cdcc table, looked up by AGI.
			f.line8 = this.Data.Cdcc.getRate(f.line7);
			f.line9 = f.line6 * f.line8;

			decimal line10 = f40.line46 - f40.line47;
			f.line10 = line10;
			if (line10 <= decimal.Zero)
			{
				if (this.AnnotationMode)
				{
					ustp.Annotate(f.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
				}
				f.line11 = decimal.Zero;
			}
			else
			{
				f.line11 = Math.Min(f.line9, line10);
			}

			return f.line11;
		}



		/////////////////////////
		// Child Tax Credit
		private decimal calcCtc()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			decimal line14 = 0;

			CtcWs ws = this.ustp.CtcWs;
			Form1040 f40 = this.ustp.F1040;

			ws.Used = true;

			ws.line1 = this.ustp.EffectiveCtcCount * mTaxData.CtcCredit;
			ws.line2 = f40.line38;
			ws.line3 = fsd.CtcPhaseout;

			if (ws.line2 > ws.line3)
			{
				ws.line4 = west.util.Math.RoundUp(ws.line2 - ws.line3, 1000);
				ws.line5 = ws.line4 * 0.05M;
			}
			else
			{
				ws.line4 = decimal.Zero;
				ws.line5 = decimal.Zero;
			}

			// The comparison uses rounded values, so a credit that rounds to the reduction or less
			// gives zero.
			if (Math.Round(ws.line1) > Math.Round(ws.line5))
			{
				ws.line6 = ws.line1 - ws.line5;
				ws.line7 = f40.line46;
				ws.line8 = f40.SumRangeDec(Form1040.L47, Form1040.L50, true);

				// When the rounded tax equals the rounded earlier credits, nothing is left to
				// absorb this credit.
				if (Math.Round(ws.line7) == Math.Round(ws.line8))
				{
					line14 = decimal.Zero;
				}
				else
				{
					ws.line9 = ws.line7 - ws.line8;
					line14 = ws.line10 = Math.Min(ws.line6, ws.line9);
				}

			}
			else
			{
				line14 = decimal.Zero;
			}

			return line14;
		}

		protected virtual decimal calcForm8812()
		{
			FilingStatusData fsd = mTaxData.FilingStatusData[settings.FilingStatus];

			Form8812 f = ustp.F8812;
			Form1040 f40 = ustp.F1040;

			CtcWs wsCtc = ustp.CtcWs;
			Pub972 wsPub = ustp.Pub972;


			// ////////////
			// LINE 1
			if (wsPub.Used)
			{
				f.line1 = wsPub.line8;
			}
			else
			{
				f.line1 = wsCtc.line6;
			}


			f.Used = true;
			f.line2 = ustp.CTC;

			decimal line14 = decimal.Zero;

			f.line3 = f.line1 - f.line2;
			if (f.line3 <= decimal.Zero)
			{
				f.line3 = decimal.Zero;
				line14 = decimal.Zero;
			}
			else
			{
				decimal combatPay = this.payer.NonTaxableCombatPay;

				// /////////
				// LINE 4A - Earned Income
				if (wsPub.Used)
				{
					// Earned income comes, in order of preference, from the publication worksheet,
					// from the EIC worksheets when EIC is positive, from the publication worksheet
					// again for self-employment income, or else from taxable wages.
					f.line4a = this.calcPub972TaxableEarnedIncomeWs();
				}
				else if (ustp.EIC > decimal.Zero)
				{
					// get earned income figure suited for CTC

					EicWsB wsB = ustp.EicWsB;
					EicQualWs wsQual = ustp.EicQualWs;

					decimal income = decimal.Zero;

					if (wsB.Used)
					{
						income = wsB.line4b;       // Schedule C *****************
					}
					else
					{
						income = wsQual.line5_2;   // Form 1040 lines 7, 13, 18
					}

					// negate the effect of the non-taxable combat pay
					if (!settings.IncludeNonTaxableCombatPayForEic)
					{
						income += combatPay;
					}

					f.line4a = income;
				}
				else if (this.payer.SelfEmployedIncome > 0)
				{
					f.line4a = this.calcPub972TaxableEarnedIncomeWs();
				}
				else
				{
					// Form 8812 says to check "all earned income over" include combat pay

					decimal earnedIncome = decimal.Zero;
					earnedIncome = this.payer.TaxableWages;
					if (!this.settings.IncludeNonTaxableCombatPayForEic)
					{
						earnedIncome += combatPay;
					}
					f.line4a = earnedIncome;
				}



				f.line4b = combatPay;



				// ////////
				// LINE 5
				decimal line4aAmt = mTaxData.CtcRefundThreshhold;

				if (f.line4a > line4aAmt)
				{
					f.line5 = f.line4a - line4aAmt;
					f.line6 = f.line5 * 0.15M;
				}
				else
				{
					f.line5 = f.line6 = decimal.Zero;
				}

				if (ustp.EffectiveCtcCount < 3)
				{
					if (f.line6 == decimal.Zero)
					{
						line14 = f.line13 = decimal.Zero;
					}
					else
					{
						line14 = f.line13 = Math.Min(f.line6, f.line3);
					}
				}
				else
				{
					if (f.line6 >= f.line3)
					{
						line14 = f.line13 = f.line3;
					}
					else
					{
						// LINE 7
						f.line7 = ustp.PayrollSeTaxes.WageTaxes + ustp.SpousePayrollSeTaxes.WageTaxes;


						// LINE 8
						f.line8 = f40.line27 + f40.line57;


						// LINE 9
						f.line9 = f.line7 + f.line8;

						// LINE 10
						f.line10 = f40.line64a + f40.line69;

						// LINE 11
						f.line11 = Math.Max(decimal.Zero, f.line9 - f.line10);


						// ////////
						// LINE 12
						f.line12 = Math.Max(f.line6, f.line11);


						///////////
						// LINE 13
						line14 = f.line13 = Math.Min(f.line3, f.line12);


						// ////////
						// LINE 14
						// calculated above in two places
					}
				}

			}

			return line14;
		}


		/// <summary>
		/// Earned income for the child tax credit is wages plus nontaxable combat pay plus SE
		/// income, minus half the package's SE tax; nothing positive gives zero.
		/// </summary>
		protected virtual decimal calcPub972TaxableEarnedIncomeWs()
		{
			decimal line10 = decimal.Zero;

			decimal line1 = decimal.Zero;
			decimal line2 = decimal.Zero;
			decimal line3 = decimal.Zero;
			decimal line4 = decimal.Zero;
			decimal line9 = decimal.Zero;

			Form1040 f40 = this.ustp.F1040;

			line1 = f40.line7;
			line2 = this.payer.NonTaxableCombatPay;
			line3 = this.payer.SelfEmployedIncome;
			line4 = line1 + line2 + line3;


			if (line4 > 0)
			{
				// Example: wages 20,000 and SE income 10,000 with 1,400 of SE tax give 30,000 -
				// 700 = 29,300.
				line9 = ustp.SelfEmploymentTax / 2;     // FICA MCR portion
				line10 = line4 - line9;
			}
			else
			{
				line10 = decimal.Zero;
			}

			return line10;
		}

		/// <summary>
		/// Picks the EIC formula by number of qualifying children: zero, one, two, or three or
		/// more.
		/// </summary>
		protected west.tax.CreditFormula getEicFormula()
		{
			EicFormulaType type = EicFormulaType.NoKids;
			int kids = ustp.EffectiveEicCount;

			if (kids != 0)
			{
				if (kids == 1)
				{
					type = EicFormulaType.OneKid;
				}
				else if (kids == 2)
				{
					type = EicFormulaType.TwoKids;
				}
				else // if (children >= 3)
				{
					type = EicFormulaType.ThreeOrMoreKids;
				}
			}

			return mTaxData.EicFormulas[type];
		}

		/// <summary>
		/// Works through the EIC eligibility checklist in order, records each answer on the
		/// qualification worksheet, and returns zero at the first test that fails; otherwise it
		/// hands off to worksheet A or B.
		/// </summary>
		protected virtual decimal calcSchedEic()
		{
			EicQualWs qual = ustp.EicQualWs;
			Form1040 f40 = ustp.F1040;

			decimal line65 = decimal.Zero;

			if (qual.Used)
			{
				qual.Clear();
			}
			qual.Used = true;

			// This is the income at which the credit is fully phased out, raised for joint filers
			// by getEicPhaseOutIncrease.
			decimal phaseOutStart = this.getEicFormula().GetPhasedOutAt(this.getEicPhaseOutIncrease(this.settings.FilingStatus));

			// State a
			if (ustp.Agi >= phaseOutStart)
			{
				qual.line1_1 = false;
				line65 = decimal.Zero;
				return line65;
			}
			else
			{
				qual.line1_1 = true;
			}
			// State b
			qual.line1_2 = true;

			// State c
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				qual.line1_3 = true;
				// Married filing separately can't take the credit; line65 is still zero here.
				return line65;
			}
			else
			{
				qual.line1_3 = false;
			}
			// State d
			qual.line1_4 = false;

			// State e
			qual.line1_5 = false;


			// Investment income sums interest, dividends, capital gains floored at zero, and
			// royalties.
			decimal line2_1 = f40.line8a + f40.line8b + f40.line9a + NotLessThanZero(f40.line13) + payer.RoyaltiesEtcIncome;
			qual.line2_1 = line2_1;

			if (this.AnnotationMode)
			{
				if (payer.RoyaltiesEtcIncome > decimal.Zero)
				{
					ustp.Annotate(qual.Lines[EicQualWs.L2_1], String.Format("Amount includes royalties of {0:0.00}", payer.RoyaltiesEtcIncome));
				}
			}

			// State a
			if (line2_1 > mTaxData.EicInvestCap)
			{
				// Investment income above EicInvestCap disqualifies the credit.
				qual.line2_2 = true;
				qual.line2_3 = false;
				return line65;
			}
			else
			{
				qual.line2_2 = false;
			}
			// State b
			qual.line2_3 = false;  // not even an business owner

			// State c
			qual.line2_4 = false;

			// Without qualifying children, AGI must be below the phase-out point, and the payer
			// (and a joint spouse) must be aged 25 through 64 on the last day of the tax year.
			if (ustp.EffectiveEicCount == 0)
			{
				qual.line3_1 = false;

				// State a
				if (f40.line38 < phaseOutStart)
				{
					qual.line4_1 = true;
				}
				else
				{
					qual.line4_1 = false;
					line65 = decimal.Zero;
					return line65;
				}

				// state b NEED NOT FILE SCHEDULE D
				qual.line4_2 = false;

				// State c  - age checks
				int line4c1Age = payer.GetAgeAsOf(this.mLastDayOfTaxYear);

				// state C
				if (line4c1Age >= 25 && line4c1Age < 65)
				{
					if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
					{
						int line4c2Age = payer.TaxSpouse.GetAgeAsOf(this.mLastDayOfTaxYear);

						if (line4c2Age >= 25 && line4c2Age < 65)
						{
							qual.line4_3 = true;
						}
						else
						{
							qual.line4_3 = false;
						}
					}
					else
					{
						qual.line4_3 = true;
					}
				}
				else
				{
					qual.line4_3 = false;
				}


				if (qual.line4_3 == false)
				{
					line65 = decimal.Zero;
					return line65;
				}

				// state d skipped
				qual.line4_4 = true;


				// state e
				if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
				{
					qual.line4_5 = true;
					qual.line4_6 = false;     // filing jointly

				}
				else
				{
					// not marrried - filing couple
					qual.line4_5 = false;     // pass e
					qual.line4_6 = false;     // not relevant
				}
			}
			else
			{
				// State a
				qual.line3_1 = true;

				// state b skipped
				qual.line3_2 = false;
			}



			// if we're here, we passed the first test so move on

			qual.line5_1 = false;       // last used in 2002



			// Earned income for EIC is wages, plus nontaxable combat pay when the settings include
			// it.
			qual.line5_2 = f40.line7;
			if (settings.IncludeNonTaxableCombatPayForEic)
			{
				qual.line5_2 += this.payer.NonTaxableCombatPay;
			}

			// Self-employment income sends the calculation to worksheet B; otherwise worksheet A
			// runs only if earned income is below the phase-out point.
			if (this.payer.SelfEmployedIncome > decimal.Zero)
			{
				qual.line5_3 = true;
				return line65 = calcEicWorksheetB();
			}
			else
			{
				if (qual.line5_2 < phaseOutStart)
				{
					qual.line5_4 = true;

					line65 = calcEicWorksheetA();
				}
				else
				{
					qual.line5_4 = false;
					line65 = decimal.Zero;
					return line65;
				}
			}



			qual.line6_1 = false;   // last used in 2002

			return line65;
		}

		/// <summary>
		/// EARNED INCOME CREDIT WORKSHEET A - Form 1040 Instructions
		/// </summary>
		/// <returns></returns>
		protected virtual decimal calcEicWorksheetA()
		{
			// Takes the credit on earned income; when AGI differs from it and is at or above the
			// phase-out start, it takes the smaller of that credit and the credit on AGI.
			EicWsA ws = ustp.EicWsA;
			Form1040 f40 = ustp.F1040;

			if (ws.Used)
			{
				ws.Clear();
			}
			ws.Used = true;

			decimal result = decimal.Zero;

			west.tax.CreditFormula f = getEicFormula();
			decimal addToPhaseOut = getEicPhaseOutIncrease(settings.FilingStatus);


			ws.line1 = ustp.EicQualWs.line5_2;
			ws.line2 = f.GetCredit(ws.line1, addToPhaseOut);

			if (ws.line2 == decimal.Zero)
			{
				return result;
			}

			ws.line3 = f40.line37;

			// Example: earned income 15,000 and AGI 18,000 above the phase-out start give the
			// smaller of the credits at 15,000 and 18,000.
			if (ws.line1 == ws.line3)
			{
				result = ws.line6 = ws.line2;
			}
			else
			{
				if (ws.line3 < f.StartPhaseOut + addToPhaseOut)
				{
					ws.line6 = ws.line2;
				}
				else
				{
					ws.line5 = f.GetCredit(ws.line3, addToPhaseOut);
					ws.line6 = Math.Min(ws.line5, ws.line2);
				}

				result = ws.line6;
			}

			return result;
		}

		/// <summary>
		/// EARNED INCOME CREDIT WORKSHEET B
		/// </summary>
		/// <returns></returns>
		protected virtual decimal calcEicWorksheetB()
		{
			EicWsB ws = ustp.EicWsB;
			Form1040 f40 = ustp.F1040;

			if (ws.Used)
			{
				ws.Clear();
			}
			ws.Used = true;

			decimal result = decimal.Zero;


			west.tax.CreditFormula f = getEicFormula();
			decimal addToPhaseOut = getEicPhaseOutIncrease(settings.FilingStatus);


			ws.line1a = payer.SelfEmployedIncome;     // SchedC
			ws.line1b = f40.line29;
			ws.line1c = decimal.Zero;
			ws.line1d = ws.line1a + ws.line1b + ws.line1c;

			ws.line1e = (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
			ws.line1f = ws.line1d - ws.line1e;

			ws.line2a = decimal.Zero;
			ws.line2b = decimal.Zero;
			ws.line2c = ws.line2b + ws.line2a;

			ws.line3 = decimal.Zero;

			ws.line4a = ustp.EicQualWs.line5_2;
			ws.line4b = ws.line1f + ws.line2c + ws.line3 + ws.line4a;

			// Earned income at or above the full phase-out point ends the worksheet with zero.
			if (ws.line4b >= f.GetPhasedOutAt(addToPhaseOut))
			{
				ws.line5 = false;
				return result;
			}
			else
			{
				ws.line5 = true;
			}

			ws.line6 = ws.line4b;
			ws.line7 = f.GetCredit(ws.line6, addToPhaseOut);

			if (ws.line7 == decimal.Zero)
			{
				return result;
			}

			ws.line8 = f40.line38;
			if (ws.line8 == ws.line6)
			{
				result = ws.line11 = ws.line7;
			}
			else
			{
				if (ws.line8 < f.StartPhaseOut + addToPhaseOut)
				{
					result = ws.line11 = ws.line7;
				}
				else
				{
					ws.line10 = f.GetCredit(ws.line8, addToPhaseOut);
					result = ws.line11 = Math.Min(ws.line7, ws.line10);
				}
			}

			return result;
		}

		protected virtual decimal getEicPhaseOutIncrease(FilingStatus fs)
		{
			decimal increase = 0M;
			// Joint filers get the fixed 5,000 added to EIC phase-out points; every other status
			// gets zero.
			if (fs == FilingStatus.MarriedFilingJoint)
				increase = 5000M;
			return increase;
		}



		#region Subclass Logic


		/// <summary>
		/// For each child who isn't omitted and whose age on the last day of the tax year isn't
		/// negative, this adds a qualification record and sets which credits and exemptions apply.
		/// </summary>
		private void qualifyDependents()
		{
			// iterate through the dependents to determine whether
			// they are eligible to take for various tax related
			// values
			foreach (west.Child child in this.payer.Dependents.Values)
			{
				var age = child.GetAgeAsOf(mLastDayOfTaxYear);

				if (!child.Omit && age >= 0)
				{
					// Instantiate dependent qualification object
					DependentQualifications qual = ustp.AddDependent(child.Id);

					// get the settings specific for this child
					west.support.IChildSettings childSettings = ChildSettings[child];



					// A custodian's credits come from each child's credit option with the age
					// test; the credit for child tax also requires receiving the exemption, and
					// not receiving it marks a release.
					if (settings.IsCustodianOf(child))   // only the custodian holds 
					{
						/// Say TRUE if it has been set to TRUE or or IF = AUTO and qualifier test = TRUE;
						/// Say FALSE if it has been set to FALSE, or if = AUTO and qualifier test = FALSE 
						/// Say (test = qualifier test)
						/// Set = SETTING, IF = INTERMEDIATE
						/// I=FALSE&&A=ANY->FALSE
						/// I=FALSE&&A=FALSE->FALSE
						/// I=FALSE&&A=TRUE->TRUE
						/// I=TRUE&&A=ANY->TRUE
						/// I=AUTO&&A=TRUE->TRUE
						/// I=AUTO&&A=FALSE->FALSE

						qual.Ccdc = resolveCreditOption(childSettings.EnableChildCareCredit, age <= MaxCdccAge); // expenses less than 13 years of age
						qual.Eic = resolveCreditOption(childSettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
						qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= MaxCtcAge) && settings.ReceivesExemption(child);       // 16 years of age

						// exemption release (8332)
						qual.ExemptionRelease = !settings.ReceivesExemption(child);

						// dependent (1040)
						qual.Dependent = settings.ReceivesExemption(child);
					}
					else if (settings.ReceivesExemption(child))
					{
						// A non-custodian who receives the exemption gets only the child tax
						// credit test, dependent status and an exemption release.
						qual.Ctc = resolveCreditOption(childSettings.EnableChildTaxCredit, age <= MaxCtcAge);
						qual.Dependent = true;
						qual.ExemptionRelease = true;
					}
				}
			}
		}

		/// <summary>
		/// Qualify always passes and Exclude always fails; any other mode returns the automatic age
		/// test.
		/// </summary>
		private static bool resolveCreditOption(west.tax.CreditQualificationMode option, bool autoAnswer)
		{
			switch (option)
			{
				case tax.CreditQualificationMode.Qualify:
					return true;

				case tax.CreditQualificationMode.Exclude:
					return false;
			}
			return autoAnswer;
		}

		/// <summary>
		/// Resets the CTC and dependent overrides to -1 on each run; manual count methods then set
		/// overrides from the user's counts.
		/// </summary>
		private void determineDependentCount()
		{
			this.ustp.HardshipDependents = this.payer.HardshipDependentChildrenCount;
			this.ustp.CtcCountOverride = -1;
			this.ustp.DependentCountOverride = -1;
			if (this.settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
			{
				// Credit counts can't exceed the user's dependent count: 2 dependents with 3 CTC
				// kids gives 2.
				ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
				ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
				ustp.EicCountOverride = settings.UserExemptions.EicKids;
			}

			// Under the User method the dependent override is set only when the user's count
			// differs from the qualified count.
			if (this.settings.ExemptionCountMethod == ExemptionCountMethod.User &&
				this.ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
			{
				ustp.DependentCountOverride = settings.UserExemptions.Dependent;
			}
		}
		#endregion



		// CALIFORNIA FTB SPECIFIC
		/// <summary>
		/// MAKEWORKPAY CREDIT FOR THE YEAR OF 2010
		/// </summary>
		/// <returns></returns>
		protected decimal calculateMakeWorkPayCredit()
		{
			// Only for 2009 and 2010: 6.2% of earned income capped at 400 (800 joint), then cut by
			// 2% of AGI above 75,000 (150,000 joint).
			Form1040 f40 = this.ustp.F1040;

			decimal credit = 0M;


			if (mYear == 2009 || mYear == 2010)   // in year 2010, california needs benefit displayed on 540 form
			{
				decimal totalEarnedIncome = this.mPayer.EarnedIncome;

				decimal amount = 400M;
				decimal income = 75000M;
				decimal phaseOut = 0.0200M;

				if (this.ustp.FilingStatus == FilingStatus.MarriedFilingJoint)
				{
					amount = 800M;
					income = 150000M;
				}

				// beyond this income, the credit is completely lost
				decimal maxIncome = (income + (amount / phaseOut));

				// return credit unless the Agi exceeds maximum income
				decimal agi = f40.line38;
				if (agi < maxIncome)
				{
					if (agi > income)
					{
						credit = amount - ((agi - income) * phaseOut);
					}
					else
					{
						credit = Math.Min(amount, totalEarnedIncome * 0.062M);
					}
				}
			}

			return credit;
		}







		/// <summary>
		/// Finds the allowance count whose monthly table withholding stays at or above the monthly
		/// target, with estimated taxes covering any shortfall when no allowances are taken.
		/// </summary>
		public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
		{
			WithholdingDetails details = new WithholdingDetails();

			bool persFilingAsMarried = pSettings.IsFilingAsMarried;

			// reset values because this is the first time
			details.WithholdingAllowance = decimal.Zero;
			details.WithholdingAllowanceCount = 0;
			details.Withholding = decimal.Zero;

			// GET MONTHLY INCOME
			decimal income = p.TaxableWages / 12;

			// The monthly target is annual tax plus EIC divided by 12, floored at zero.
			decimal targetAmt = Math.Max((targetAnnualIncomeTax + ((west.tax.us.y2010.TaxPackage)fedTaxPkg).EIC) / 12, decimal.Zero);


			// call widhholding tax table function
			TaxRateSchedule taxTable = mTaxData.WithholdingTables[persFilingAsMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];

			Bracket bracket = null;
			// Aeic starts at zero; it's set from the AEIC formula on monthly income only when the
			// settings include it, EIC is positive and Year is before 2011.
			details.Aeic = decimal.Zero;

			if (income > decimal.Zero)
			{
				details.WithholdingAllowance = mTaxData.WhAllowance;

				details.Withholding = taxTable.getTax(income, out bracket);
				// Allowances are added until withholding no longer exceeds the target, then one is
				// taken back so withholding stays at or above it; for example, if two allowances
				// go under, one is kept.
				while ((details.Withholding - targetAmt) > decimal.Zero)
				{
					details.WithholdingAllowanceCount++;

					decimal newIncome = income - details.WithholdingAllowanceCount * details.WithholdingAllowance;
					details.Withholding = taxTable.getTax(newIncome, out bracket);
				}
				if (details.WithholdingAllowanceCount > 0)
				{
					details.WithholdingAllowanceCount--;
					decimal newIncome = income - details.WithholdingAllowanceCount * details.WithholdingAllowance;
					details.Withholding = taxTable.getTax(newIncome, out bracket);
				}
			}
			else
			{
				details.Withholding = taxTable.getTax(income, out bracket);
			}


			// handle estimated taxes
			if (details.WithholdingAllowanceCount == 0)
			{
				// Estimated taxes cover the gap only when no allowance is claimed, and are
				// otherwise zero.
				details.EstimatedTaxes = Math.Max(targetAmt - details.Withholding, decimal.Zero);
			}
			else
			{
				details.EstimatedTaxes = decimal.Zero;
			}

			//////////////
			// AEIC
			// this section attempts to determine the effect of the AEIC (Advanced EIC) benefit based on 
			// CA assumed formulator.  This simply serves as an end-user simulation.

			if (((IUsTaxSettings)pSettings).IncludeAeic && ((west.tax.us.y2010.TaxPackage)fedTaxPkg).EIC > decimal.Zero && Year < 2011)
			{
				// determine tax status first
				MaritalStatus taxStatus = (((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
					((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single) ?
					MaritalStatus.Unmarried : MaritalStatus.Married;


				// get or calculate aeic
				details.Aeic = mTaxData.AeicFormulas[taxStatus].GetCredit(income);
			}
			else
			{
				details.Aeic = decimal.Zero;
			}

			return details;
		}
		#endregion
	}
}
