/*
 * Computes a 2015 US federal return into a TaxPackage2015 held on the master package. Calculate
 * makes a fresh package, works out Social Security, self-employment and Medicare tax for each
 * earner, qualifies dependents, sets user count overrides, and then fills Form 1040 line by line
 * through calcForm1040. The form, schedule and worksheet methods pass results only through fields
 * of the shared ustp package: a later method reads lines an earlier one wrote, so the order of
 * calls inside calcForm1040 matters. When a state calculator is present and no state package
 * exists yet, Schedule A and Form 2441 are first run with annotations off, the state calculator is
 * run, and only then is the federal deduction chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using west;
using LitJson;
using west.tax;
using west.util;
using west.support;
using m = west.util.Math;
using M = west.Global;
using Math = System.Math;
using west.tax.us;


namespace west.tax.us.y2015
{
	/// <summary>
	/// US Federal income tax calculator for filing year 2015.
	/// </summary>
	[TaxCalculator(Jurisdiction.US, 2015)]
	public class USTaxCalculator2015 : USTaxCalculatorBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see crf="USTaxCalculator2015" /> instance using the specified parameters.
		/// </summary>
		/// <param name="masterTp">A tax package containing the results of other tax authority calculations.</param>
		/// <param name="payer">A Payer containing information about the taxpayer(s).</param>
		/// <param name="settings">A settings object that configures the calculation.</param>
		/// <param name="stateTaxCalculator">Tax calculator to use to compute estimated state income taxes for psrposes of the deduction allowed by I.R.C. 164.</param>
		/// <param name="childSettings">Reference to the collection of child setttings associated with the taxpayer-child relationship.</param>
		public USTaxCalculator2015(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2015)
		{
			// initData is virtual and is called from the constructor, so a derived class's
			// override runs before that class's own constructor body has run. The version here
			// does nothing.
			initData();
		}

		/// <summary>
		/// Initializes a new <see crf="USTaxCalculator2015" /> instance using the specified parameters.
		/// </summary>
		/// <param name="masterTp">A tax package containing the results of other tax authority calculations.</param>
		/// <param name="payer">A Payer containing information about the taxpayer(s).</param>
		/// <param name="settings">A settings object that configures the calculation.</param>
		/// <param name="stateTaxCalculator">Tax calculator to use to compute estimated state income taxes for psrposes of the deduction allowed by I.R.C. 164.</param>
		/// <param name="childSettings">Reference to the collection of child setttings associated with the taxpayer-child relationship.</param>
		/// <param name="year">The filing year being calculated. This should be 2013 or above.</param>
		public USTaxCalculator2015(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{
			// Same as the other constructor except that the given year reaches the base instead of
			// 2015. Year then drives the age checks in Schedule A and the year tests in
			// calcForm1040UpToAGI and CalculateOptimalWithholding.
			initData();
		}

		/// <summary>
		/// <see cref="TaxCalculator.initData" path="method[@name='initData']/*" />
		/// </summary>
		protected virtual void initData ()
		{

		}

		#endregion

		#region Properties

		/// <summary>
		/// Every rate, threshold and per-filing-status table read through Data ultimately comes
		/// from TaxData.GetInstance().
		/// </summary>
		public static ITaxData TaxDataClass
		{
			get
			{
				// Instantiate as needed rather than storing the instance as a field
				// in this calss, which is only a factory.
				return TaxData.GetInstance();
			}
		}

		/// <summary>
		/// Virtual, so an override can substitute other tax data; every lookup in this class reads
		/// through this property.
		/// </summary>
		public virtual ITaxData Data
		{
			get
			{
				return TaxDataClass;
			}
		}

		/// <summary>
		/// Calculate calls this first, and the ustp and UsTaxPackage casts rely on the package
		/// being a TaxPackage2015.
		/// </summary>
		public override TaxPackage CreateTaxPackage ()
		{
			return new TaxPackage2015();
		}

		/// <summary>
		/// Looked up again on each read from the current filing status. calcAmtTax,
		/// calculateAmtExemptionWorkSheet and calcForm6251PartIII use this property; several other
		/// methods declare a local of the same name instead.
		/// </summary>
		public FilingStatusData fsData
		{
			get {return Data.FilingStatusData[settings.FilingStatus];}
		}

		/// <summary>
		/// <see cref="MasterTaxPackage.UsTaxPackage" />
		/// </summary>
		public TaxPackage2015 UsTaxPackage{
			// The cast throws InvalidCastException if the master package holds some other package
			// type; Calculate stores a TaxPackage2015 here before any form method runs.
			get { return (TaxPackage2015)mMasterTp.UsTaxPackage; }
		}

		public TaxPackage2015 ustp
		{
			get { return this.UsTaxPackage; }
		}

		public TaxPackage StateTaxPackage{
			get {return mMasterTp.StateTaxPackage;}
		}

		/// <summary>
		/// Can be null: calcForm1040 clears it when there is no state calculator, and the Schedule
		/// A and Form 8960 code tests for that.
		/// </summary>
		public TaxPackage statetp
		{
			get {return StateTaxPackage;}
		}



		/// <summary>
		/// <see cref="TaxCalculatorBase.Settings" />
		/// </summary>
		public IUsTaxSettings UsTaxSettings{
			// The cast throws if the settings passed to the constructor do not implement
			// IUsTaxSettings.
			get { return (IUsTaxSettings)Settings; }
		}

		public IUsTaxSettings settings
		{
			get { return UsTaxSettings; }
		}

		/// <summary>
		/// <see cref="TaxCalculatorBase.Payer" />
		/// </summary>
		public ITaxPayer payer
		{
			get { return Payer; }
		}

		public ITaxPayer currentPartner {get;set;}

		#endregion

		#region Methods

		public override MasterTaxPackage Calculate()
		{
			// A new package on each run, so values from an earlier Calculate do not leak into this
			// one.
			mMasterTp.UsTaxPackage = CreateTaxPackage();
			// For a joint return each spouse gets a separate PayrollAndSETaxes slot, so each
			// spouse's wage base is used separately. For other statuses the whole payer fills the
			// primary slot and the spouse slot is left as the new package created it.
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
				calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
			}
			else
			{
				calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes);
			}

			// qualifyDependents records each child's credit and exemption flags on the package and
			// determineDependentCount sets the user overrides. Both come before calcForm1040,
			// which reads the effective CTC, CCC and EIC counts.
			qualifyDependents();
			determineDependentCount();
			calcForm1040();

			return mMasterTp;
		}

		/// <summary>
		/// Fills one earner's Social Security, self-employment and regular Medicare tax. SetBasis
		/// carries the part of the wage base not yet used by wages over to the SE tax step, so
		/// steps must stay in this order.
		/// </summary>
		protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
		{
			// With IsMfjIn the partner's own settings replace the household settings, so each
			// spouse's include flags apply to that spouse only.
			IUsTaxSettings so = settings;
			if (settings.IsMfjIn)
				so = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);

			// SetBasis starts at the full FICA wage base; wages use it up first and whatever is
			// left caps the SE tax.
			decimal wage = p.PayrollTaxableWages;
			decimal plus = p.HealthSavingsAccountDeduction;
			decimal setBasis = Data.FicaBasis;
			pseTaxes.SetBasis = Data.FicaBasis;

			// Example with a base of 100,000, wages of 60,000 and an HSA deduction of 1,000:
			// Social Security is charged on 59,000 and 40,000 of base remains for SE income. The
			// HSA amount is subtracted only in this under-base branch.
			if (so.IncludeSocialSecurity && wage > 0)
			{
				if (wage <= setBasis)
				{
					pseTaxes.SocialSecurity = (wage - plus) * Data.FicaRate;
					pseTaxes.SetBasis = setBasis - wage;
				}
				else
				{
					// Wages at or above the base: the full base is taxed and nothing remains, so
					// SE tax below becomes 0 even if SE income is large.
					pseTaxes.SocialSecurity = setBasis * Data.FicaRate;
					pseTaxes.SetBasis = 0;
				}
			}
			else
			{
				// No Social Security (flag off or no wages): SetBasis stays at the full base for
				// SE tax.
				pseTaxes.SocialSecurity = 0;
			}

			// Net SE earnings are SE income plus SE-taxable royalties times SelfEmpNetMult; SE tax
			// applies only when IncludeSet is on and that amount is above SelfEmpFloor.
			decimal net_se = getSEincome(p) * Data.SelfEmpNetMult;
			bool useSeTax = so.IncludeSet && net_se > Data.SelfEmpFloor;
			if (useSeTax)
			{
				// SE tax is capped at the remaining base. Example: 40,000 of base left and 50,000
				// net SE earnings give SE tax on 40,000.
				if (net_se <= pseTaxes.SetBasis)
					pseTaxes.SeTax = Data.SelfEmpRate * net_se;
				else
					pseTaxes.SeTax = Data.SelfEmpRate * pseTaxes.SetBasis;
			}
			else
			{
				pseTaxes.SeTax = 0;
			}

			// Regular Medicare has no wage base cap: wages less the HSA deduction at the wage
			// rate, plus net SE earnings at the SE rate when SE tax applies at all.
			if (so.IncludeMedicare)
			{
				// Additional Medicare Tax is addressed in calculateAdditionalMedicare()
				pseTaxes.MedicareDueToWages = wage > 0 ? Data.MedicareWageRate * (wage - plus) : 0;
				pseTaxes.MedicareDueToSe    = useSeTax && net_se > 0 ? Data.MedicareSelfEmpRate * net_se : 0;
			}
			else
			{
				pseTaxes.MedicareDueToWages = 0;
				pseTaxes.MedicareDueToSe = 0;
			}
		}

		private bool IncludeSpouse
		{
			get {return settings.FilingStatus == FilingStatus.MarriedFilingJoint;}
		}

		/// <summary>
		/// Computes Additional Medicare Tax on combined wages and SE income above the bracket
		/// threshold and divides it between spouses by their share of that income. Example: primary
		/// 150,000, spouse 100,000, threshold 200,000: the tax is on 50,000, with 60% put on the
		/// primary slot and 40% on the spouse slot.
		/// </summary>
		protected decimal calculateAdditionalMedicareTaxes ()
		{

			PayrollAndSETaxes pseTaxes = ustp.PayrollSeTaxes;
			ITaxPayer pp = payer.PrimaryPayer;
			ITaxPayer sp = IncludeSpouse ? payer.TaxSpouse : null;

			decimal AdditionalMedicare = (decimal)0;
			Bracket bracket = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
			// With no additional-Medicare bracket for the filing status, or Medicare turned off,
			// nothing is written and 0 is returned.
			if (bracket != null && settings.IncludeMedicare)
			{
				// Determine ratio of primary payer's income to household income, then, if MFJ,
				// use it to allocate the additional medicare tax between the primary payer and
				// spouse.
				decimal pRatio = (decimal)1.0;
				decimal threshold = bracket.IncomeThreshold;
				// Negative wages or SE income count as 0, and SE income counts only when
				// IncludeSet is on.
				decimal pSe = settings.IncludeSet ? Math.Max(pp.SelfEmployedIncome, (decimal)0) : (decimal)0;
				decimal pInc = Math.Max(pp.Wages, (decimal)0) + pSe;
				decimal sInc = (decimal)0;
				if (IncludeSpouse)
				{
					// Assumed only important in MFJ case
					decimal sSe = settings.IncludeSet ? Math.Max(sp.SelfEmployedIncome, (decimal)0) : (decimal)0;
					sInc = Math.Max(sp.Wages, (decimal)0) + sSe;
					// When both incomes are 0 the ratio stays 1 and no division by zero happens;
					// the tax is 0 in that case anyway.
					if (pInc != (decimal)0 || sInc != (decimal)0)
						pRatio = pInc / (pInc + sInc);
				}

				AdditionalMedicare = Math.Max(pInc + sInc - threshold, 0) * bracket.TaxRate;
				pseTaxes.AdditionalMedicare = AdditionalMedicare * pRatio;
				// The spouse gets the remainder rather than its own product, so the two shares add
				// up to the total exactly.
				if (IncludeSpouse && sp != null)
				{
					ustp.SpousePayrollSeTaxes.AdditionalMedicare = AdditionalMedicare - pseTaxes.AdditionalMedicare;
				}
			}
			return AdditionalMedicare;
		}

		protected decimal calculateAdditionalMedicare ()
		{
			// Form 8959 Additional Medicare Tax
			Form8959 f8959 = ustp.F8959;
			FilingStatusData f8959Data = Data.FilingStatusData[((TaxPackage)ustp).FilingStatus];
			f8959.Clear();
			// Medicare turned off: the cleared form is left with Used unset and 0 is returned.
			if (!settings.IncludeMedicare)
				return 0;

			// Filing Status range constraints are shown to the right of the statements
			f8959.line1 = NotLessThanZero(payer.Wages);  	//	Form W-2, box 5
			f8959.line2 = 0;	//	(statutory employees)
			f8959.line3 = 0;	//	<= Form 8919, 17
			f8959.line4 = f8959.SumRangeDec(Form8959.L1, Form8959.L3);		//		= 1+2+3
			f8959.line5 = f8959Data.AdditionalMedicareBracket.IncomeThreshold;				//	= (250,000|125,000|200,000|250,000|200,000)
			f8959.line6 = NotLessThanZero(f8959.line4 - f8959.line5);	//		= 4-5 NotLessThanZero
			f8959.line7 = f8959.line6 * f8959Data.AdditionalMedicareBracket.TaxRate;	//	Multiply by 0.9%				= 6*0.009
			f8959.line8 = NotLessThanZero(getSEincome(payer) * Data.SelfEmpNetMult);	//	Schedule SE, Section A, line 4	<= 0
			f8959.line9 = f8959Data.AdditionalMedicareBracket.IncomeThreshold;     	//	= (250000|125000|200000|250000|200000)
			f8959.line10 = f8959.line4;	//		= 4
			f8959.line11 = NotLessThanZero(f8959.line9 - f8959.line10); 		//		= 9-10  NotLessThanZero
			f8959.line12 = NotLessThanZero(f8959.line8 - f8959.line11);			//		= 8-11  NotLessThanZero
			f8959.line13 = f8959.line12 * f8959Data.AdditionalMedicareBracket.TaxRate;  	//	Multiply by 0.9%				= 12*0.009
			f8959.line18 = f8959.line7 + f8959.line13 + f8959.line17; 			//		= 7+13+17
			f8959.line19 = 0;			//	Employer-provided vehicle value			= KNA
			f8959.line20 = f8959.line1; //	Form W-2, box 5, OR if applicable,		= 1
			f8959.line21 = f8959.line20 * Data.MedicareWageRate;	//	Multiply by 1.45%					= 20 * .0145
			f8959.line22 = NotLessThanZero(f8959.line19 - f8959.line21);			//		= 19-21
			f8959.line23 = 0;			//	Withholding reported on Form W-2, box 6	= KNA
			f8959.line24 = f8959.line22 + f8959.line23;			//		= 22+23
			f8959.Used = (f8959.line18 > 0) || (f8959.line24 > 0);

			return f8959.line18;
		}

		/// <summary>
		/// One definition of SE income shared by the payroll tax and Form 8959, so both use the
		/// same base.
		/// </summary>
		private decimal getSEincome(ITaxPayer payer)
		{
			return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
		}

		// NII Medicare (Net Investment Income)
		protected decimal calculateMedicareFromNII ()
		{
			// Form 8960 Net Investment Income
			Form8960 f8960 = ustp.F8960;
			// The filing status comes from the package, which calcForm1040 sets before this method
			// runs.
			FilingStatusData filingData = Data.FilingStatusData[((TaxPackage)ustp).FilingStatus];
			f8960.Clear();
			if (!settings.IncludeMedicare)
				return (decimal)0;

			f8960.line1 = ustp.F1040.line8a;
			f8960.line2 = ustp.F1040.line9a;
			f8960.line3 = payer.IraDistributions + payer.PensionDistributions; //Annuities?
			f8960.line4a = ustp.F1040.line17;
			f8960.line4b = -(payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive);
			f8960.line4c = f8960.line4a + f8960.line4b;
			f8960.line5a = ustp.F1040.line13 + ustp.F1040.line14;
			f8960.line5b = (decimal)0;
			f8960.line5c = (decimal)0;
			f8960.line5d = f8960.SumRangeDec(Form8960.L5a, Form8960.L5c);
			f8960.line6 = 0;
			f8960.line7 = 0;
			f8960.line8 = f8960.SumDec(Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7);
			f8960.line9a = 0;
			// The state tax deduction is only taken when net investment income is positive. It is
			// scaled by the itemized phaseout ratio, so it needs the itemized worksheet to be done
			// already. With no state package (no state calculator) it is 0.
			f8960.line9b = settings.IncludeStateTaxes && StateTaxPackage != null && f8960.line8 > 0 ? getStateInvTaxDeduction() * getItemizedPhaseoutRate() : 0;
			f8960.line9c = 0;
			f8960.line9d = f8960.SumRangeDec(Form8960.L9a, Form8960.L9c);
			f8960.line10 = 0;
			f8960.line11 = f8960.SumDec(Form8960.L9d, Form8960.L10);
			// Net investment income is floored at 0, so deductions larger than income do not
			// produce a negative base.
			f8960.line12 = NotLessThanZero(f8960.line8 - f8960.line11);
			f8960.line13 = ustp.Agi;
			f8960.line14 = filingData.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
			f8960.line15 = NotLessThanZero(f8960.line13 - f8960.line14);
			if (settings.UseCalculatedNII)
			{
				f8960.line16 = Math.Min(f8960.line12, f8960.line15);
			}
			else
			{
				// A custom basis replaces the lesser-of amount outright, whatever the AGI.
				f8960.line16 = settings.CustomNiiBasis;
				if (AnnotationMode==true)
				{
					ustp.Annotate(f8960[Form8960.L16], string.Format("Custom NII tax basis enabled in tax settings.", new object[0]));
				}
			}
			f8960.line17 = f8960.line16 * filingData.UnearnedIncomeMedicareContributionBracket.TaxRate;
			f8960.line18a = 0;
			f8960.line18b = 0;
			f8960.line18c = 0;
			f8960.line19a = 0;
			f8960.line19b = 0;
			f8960.line19c = 0;
			f8960.line20 = 0;
			f8960.line21 = 0;
			// Used is true only when some NII tax results.
			f8960.Used = (f8960.line17 > (decimal)0);

			return f8960.line17;
		}

		/// <summary>
		/// The state tax on investment income is estimated as line 8 times the state's effective
		/// rate. This needs StateTaxPackage to be set; calcForm1040 sets it before Medicare runs
		/// when there is a state calculator, and line 9b is 0 without one.
		/// </summary>
		private decimal getStateInvTaxDeduction()
		{
		//	line8 * effective tax rate of state return (ln 48 / ln 49)
			return ustp.F8960.line8 * ((MasterTaxPackage)mMasterTp).StateTaxPackage.EffectiveTaxRate;
		}

		private decimal getItemizedPhaseoutRate()
		{
			if (ustp.ItemDedWs.line1 != 0)
				return ustp.ItemDedWs.line10/ustp.ItemDedWs.line1;
			else
			return 1.0M;
		}

		/// <summary>
		/// Calculates the amount of self-employment tax that may be deducted.
		/// Form 1040, Line 27
		/// Schedule SE, Section C, Line 30
		/// </summary>
		/// <returns>The value of the deduction.</returns>
		private decimal calculateSeTaxDeduction ()
		{
			// Half of both slots' SE taxes, so it relies on calculatePayrollAndSeTaxes having
			// filled them; for non-joint returns the spouse slot adds whatever the new package
			// holds there.
			return (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2;
		}

		////
		////
		//// Start of Form1040 Calculations and associated support methods.
		////
		////

		/// <summary>
		/// Sets U.S. Form 1040 calculations.
		/// </summary>
		private void calcForm1040()
		{
			// The method is the main sequence of the return: each block reads lines set by earlier
			// blocks, so moving a call changes results.
			Form1040 f1040 = ustp.F1040;
			SchedD fschedD = ustp.SchedD;

			// Clear only when the form has been used, so a package reused across runs starts
			// empty.
			if (f1040.Used)
				f1040.Clear();

			f1040.Used = true;
			ustp.FilingStatus = settings.FilingStatus;
			calcForm1040UpToAGI();
			// Ages are taken as of January 1 of the year after Year.
			DateTime lastDayOfTaxYear = new DateTime(Year+1, 1, 1);
			if (payer.GetAgeAsOf(lastDayOfTaxYear) >= 65)
			{
				f1040.line39aBox1 = true;
				f1040.line39a++;
			}
			if (payer.Blind)
			{
				f1040.line39aBox2 = true;
				f1040.line39a++;
			}
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				ITaxPayer p = payer.TaxSpouse;
				if (p.GetAgeAsOf(lastDayOfTaxYear) >= 65)
				{
					f1040.line39aBox3 = true;
					f1040.line39a++;
				}
				if (p.Blind)
				{
					f1040.line39aBox4 = true;
					f1040.line39a++;
				}
			}
			f1040.line39b = false;

			if (mStateTaxCalculator != null)
			{
				// Only calculate state taxes if the state-tax package hasn't already been set
				if (mMasterTp.StateTaxPackage == null)
				{
					mMasterTp.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
					// State income taxes may only be deducted by itemizers
					// which means we will first need to know Schedule A deductions.
					bool savedAnnotationMode = AnnotationMode;
					// Annotations are turned off for this early pass and restored in finally even
					// if a step throws, so notes come only from the final pass.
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
						AnnotationMode = savedAnnotationMode;
					}
					// The state calculator runs only once, after the early Schedule A and Form
					// 2441 values are on the US package.
					mStateTaxCalculator.Calculate();
				}
			}
			else
			{
				mMasterTp.StateTaxPackage = null;
			}

			// Schedule A is computed again now that the state package exists; a negative total is
			// floored at 0.
			ustp.StandardDeduction = calcStandardDeduction();
			ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());
			decimal deduction = 0;
			// shouldItemize compares the two amounts just stored, so both must be set before it is
			// called.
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
			// Show * in Form1040.L39, if Schedule A is used and has a larger amount
			// than the standard deduction amount.
			ustp.SchedA.line30 = ustp.Itemized && deduction < ustp.StandardDeduction;
			f1040.line40 = ustp.DeductionsTotal = deduction;

			f1040.line41 = f1040.line38 - f1040.line40;
			f1040.line42 = calcPersonalExemption();
			f1040.line43 = NotLessThanZero(f1040.line41 - f1040.line42);
			SchedDTaxWs dtaxWs = ustp.SchedDTaxWs;
			DivCgWs divCgWs = ustp.DivCgWs;
			Bracket bracket = null;
			// If Schedule D is used, calcForm1040SchedD has already chosen the worksheet;
			// otherwise the choice is the dividend worksheet when there are qualified dividends,
			// or none.
			if (!fschedD.Used)
				ustp.TaxWorksheet = payer.QualifiedDividends > 0 ? divCgWs : null;

			// The worksheet is compared by reference, and the branch also records which bracket
			// the tax fell in.
			if (ustp.TaxWorksheet == dtaxWs)
			{
				f1040.line44 = calcSchedDTaxWorksheet(out bracket);
			}
			else if (ustp.TaxWorksheet == divCgWs)
			{
				f1040.line44 = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
			}
			else
			{
				f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out bracket);
			}
			ustp.IncomeTaxBracket = bracket;
			f1040.line45 = calcForm6251();
			f1040.line46 = 0;
			f1040.line47 = f1040.SumRangeDec(Form1040.L44, Form1040.L46);
			f1040.line48 = 0;
			if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
			{
				f1040.line49 = calcForm2441();
			}
			else
			{
				f1040.line49 = 0;
			}
			f1040.line50 = 0;
			f1040.line51 = 0;
			f1040.line52 = settings.IncludeCtc && ustp.EffectiveCtcCount > 0 ? calcCtc() : 0;
			f1040.line53 = 0;
			f1040.line54 = 0;
			f1040.line55 = f1040.SumRangeDec(Form1040.L48, Form1040.L54, true);
			f1040.line56 = NotLessThanZero(f1040.line47 - f1040.line55);

			f1040.line57 = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
			f1040.line58 = 0;  //Excess Social Security Tax
			f1040.line59 = 0;
			f1040.line60a = 0;
			f1040.line60b = 0;
			f1040.line61 = CaculateHealthCareIndividualResponsibilityTax();
			// Form 8960 reads the itemized deduction worksheet through getItemizedPhaseoutRate and
			// the state package, so it must follow Schedule A and the state step.
			f1040.line62 = calculateAdditionalMedicare() + calculateMedicareFromNII(); //Referenced by form 8960ln 17
			f1040.line62a = ustp.F8959.Used;
			f1040.line62b = ustp.F8960.Used;
			f1040.line63 = f1040.SumRangeDec(Form1040.L56, Form1040.L62, true);
			f1040.line64 = 0;
			f1040.line65 = 0;
			// calcSchedEic fills the EIC worksheets that calcForm8812 reads, so it comes first.
			f1040.line66a = settings.IncludeEic ? calcSchedEic() : 0;
			f1040.line66b = payer.NonTaxableCombatPay;
			ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
			f1040.line67 = settings.IncludeCtc ? calcForm8812() : 0;
			f1040.line68 = 0;
			f1040.line69 = 0;
			f1040.line70 = 0;
			f1040.line71 = 0;
			f1040.line72 = 0;
			f1040.line73 = 0;
			f1040.line74 = f1040.SumDec(Form1040.L64, Form1040.L65, Form1040.L66a) + f1040.SumRangeDec(Form1040.L67, Form1040.L73, true);
			f1040.line75 = 0;
			f1040.line76a = 0;
			f1040.line77 = 0;
			f1040.line78 = f1040.line63 - f1040.line74;
		}

		private decimal CaculateHealthCareIndividualResponsibilityTax ()
		{
			// The amount comes straight from the payer; nothing is computed here.
			return payer.HeathCareIndividualResponsibilityTax;
		}

		/// <summary>
		/// Returns true if Form 1040, line 40 should equal the itemized deduction.
		/// </summary>
		private bool shouldItemize()
		{
			bool itemize = false;
			// With Automatic, itemized wins only if it is strictly larger, so a tie uses the
			// standard deduction. Itemized forces it, and any other method gives false.
			if((settings.EffectiveDeductionMethod == DeductionMethod.Automatic
					&& ustp.ItemizedDeduction > ustp.StandardDeduction)
					|| settings.EffectiveDeductionMethod == DeductionMethod.Itemized)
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
		/// Computes U.S. Form 1040 calculations up to adjusted gross income.
		/// </summary>
		private decimal calcForm1040UpToAGI()
		{
			Form1040 f1040 = ustp.F1040;
			SchedD fschedD = ustp.SchedD;

			ustp.FilingStatus = settings.FilingStatus;
			f1040.line1 = settings.FilingStatus == FilingStatus.Single;
			f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
			f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
			f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
			f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;
			f1040.line6c4 = ustp.EffectiveCtcCount;
			f1040.line6d = calculateNumberOfExemptions();
			if (AnnotationMode)
			{
				if (payer.HealthInsurancePreTaxWageDed > (decimal)0)
				{
					ustp.Annotate(f1040.Lines[Form1040.L7], string.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
				}
			}
			f1040.line7 = Payer.TaxableWages;
			f1040.line8a = payer.TaxableInterest;
			f1040.line8b = payer.TaxExemptInterest;
			f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
			f1040.line9b = payer.QualifiedDividends;
			f1040.line10 = payer.TaxableRefunds;
			f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);

			f1040.line12 = payer.SelfEmployedIncome;

			if (payer.hasGain)
			{
				f1040.line13 = calcForm1040SchedD();
			}
			else
			{
				if (ustp.SchedD.Used)
					ustp.SchedD.Clear();
				f1040.line13 = 0;
			}
			f1040.line14 = payer.OtherGains;
			f1040.line15a = 0;
			f1040.line15b = payer.IraDistributions;
			f1040.line16a = 0;
			f1040.line16b = payer.PensionDistributions;
			f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
			f1040.line18 = payer.FarmIncome;
			f1040.line19 = payer.UnemploymentCompensation;
			f1040.line20a = payer.SocialSecurityBenefits;
			f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

			decimal seTaxDeduction = f1040.line27 = calculateSeTaxDeduction(); // Must be before calculateFicaWorksheet
			f1040.line23 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
			f1040.line24 = payer.BusinessExpenses;
			f1040.line25 = payer.HealthSavingsAccountDeduction;
			f1040.line26 = payer.MovingExpenses;
			f1040.line28 = payer.SelfEmployedSep;
			ustp.HealthInsFromSeToAgi = Math.Min(NotLessThanZero(payer.SelfEmployedIncome - seTaxDeduction),
			                                     payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
			f1040.line29 = ustp.HealthInsFromSeToAgi;
			ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
			f1040.line30 = payer.EarlyWithdrawalPenalty;
			f1040.line31a = payer.CalculateSupportPaid(settings);
			f1040.line32 = payer.IraDeduction + payer.MandatoryRetirementContributions;
			f1040.line20b = calculateFicaWorksheet();
			f1040.line22 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a) + f1040.SumRangeDec(Form1040.L10, Form1040.L14)
				+ f1040.SumDec(Form1040.L15b, Form1040.L16b) + f1040.SumRangeDec(Form1040.L17, Form1040.L19) + f1040.SumDec(Form1040.L20b, Form1040.L21);
			f1040.line33 = calculateStudentInterestWorksheet();
			if(Year >= 2017 && payer.TuitionAndFees > 0)
			{
				f1040.line34 = 0;
				ustp.Annotate(f1040.Lines[Form1040.L34], "Tuition deduction expires in 2017");
			}
			else
				f1040.line34 = calculateForm8917();
			f1040.line35 = payer.DomesticProductionDed;
			f1040.line36 = f1040.SumRangeDec(Form1040.L23, Form1040.L35) + payer.OtherAdjustmentsToIncome;
			return f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
		}

		private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
		{
			decimal jointETeachCap = 0;
			decimal otherCap = 0;
			jointETeachCap = 250;
			otherCap = 500;
			// Joint filers are capped at otherCap (500) and everyone else at jointETeachCap (250).
			// Example: 300 of expenses stays 300 for a joint return and becomes 250 for a single
			// filer.
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				if (educatorExpenses < otherCap)
				{
					return educatorExpenses;
				}
				else
				{
					return otherCap;
				}
			}
			if (educatorExpenses < jointETeachCap)
			{
				return educatorExpenses;
			}
			else
			{
				return jointETeachCap;
			}
		}

		private decimal calculateForm8917()
		{
			Form8917 f8917 = ustp.F8917;
			// Both IsMfjIn and IsMfjOut use the joint limits.
			bool isMfj = settings.IsMfjIn || settings.IsMfjOut;
			decimal phaseoutLine5Cap = isMfj ? 160000 : 80000;
			decimal phaseoutLine5Start = isMfj ? 130000 : 65000;
			int maxDeduction = 4000;

			if (f8917.Used)
				f8917.Clear();

			f8917.Used = true;
			f8917.line2 = payer.TuitionAndFees;

			f8917.line3 = ustp.F1040.line22;
			f8917.line4 = ustp.F1040.SumRangeDec(Form1040.L23, Form1040.L33) + ustp.F1040.line36;
			f8917.line5 = f8917.line3 - f8917.line4;

			if (f8917.line5 > phaseoutLine5Cap)
			{
				return 0;
			}
			if (f8917.line5 > phaseoutLine5Start)
			{
				maxDeduction = 2000;
			}
			return f8917.line6 = Math.Min(f8917.line2, maxDeduction);
		}

		protected decimal calculateStudentInterestWorksheet()
		{
			FedStudentLoanDeductionWs student = ustp.FedStudentLoanDeductionWs;
			student.Clear();

			// No interest or married filing separately: the worksheet stays cleared and unused.
			if (payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				return 0;
			}

			bool isMfj = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
			student.Used = true;
			// Interest is capped at 2,500 before the phaseout.
			student.line1 = Math.Min(2500, NotLessThanZero(payer.StudentLoanInterest));
			student.line2 = ustp.F1040.line22;
			student.line3 = ustp.F1040.SumRangeDec(Form1040.L23, Form1040.L32, true);
			student.line4 = student.line2 - student.line3;
			student.line5 = isMfj ? (decimal)130000 : (decimal)65000;
			// Phaseout fraction is the excess over the start divided by 30,000 for joint returns
			// or 15,000 otherwise, rounded to three places and capped at 1. Example: single with
			// 72,500 gives 7,500 / 15,000 = 0.5, so half the interest is deductible.
			if (student.line4 > student.line5)
			{
				student.line6 = student.line4 - student.line5;
				student.line7 = student.line6 / (isMfj ? 30000 : 15000);
				student.line7 = Math.Min(1.0m, Math.Round(student.line7, 3));
				student.line8 = student.line1 * student.line7;
			}
			else
			{
				student.line6 = student.line7 = student.line8 = 0;
			}
			return student.line9 = student.line1 - student.line8;
		}

		/// <summary>
		/// Computes U.S. Form 1040A Line 6d, the Number of Exemptions.
		/// </summary>
		/// <returns>The number of exemptions claimed.</returns>
		protected int calculateNumberOfExemptions()
		{
			// Counts exemptions by the settings' method and writes the per-type counts to the
			// package. calcForm1040UpToAGI calls it, and calcPersonalExemption may call it again;
			// both calls write the same values.
			int numberOfExemptions = 0;
			if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
			{
				ustp.DependentExemptions = settings.UserExemptions.Dependent;
				ustp.SpecialExemptions = settings.UserExemptions.Special;
				ustp.PersonalExemptions = settings.UserExemptions.Personal;
				ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				numberOfExemptions = settings.UserExemptions.Total;
			}
			else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
			{
				// AutomaticForDependents takes the personal, spouse and special counts from the
				// user and the dependent count from the qualified dependents.
				numberOfExemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
				numberOfExemptions += ustp.PersonalExemptions = settings.UserExemptions.Personal;
				numberOfExemptions += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				numberOfExemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
			}
			else
			{
				// Automatic: one for the payer, one more for a joint spouse, then dependents and
				// the user's special count.
				++numberOfExemptions;
				ustp.PersonalExemptions = 1;
				if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
				{
					ustp.SpouseExemptions = 1;
					++numberOfExemptions;
				}
				numberOfExemptions += ustp.DependentExemptions = ustp.EffectiveDependentCount;
				numberOfExemptions += ustp.SpecialExemptions = settings.UserExemptions.Special;
			}
			return numberOfExemptions;
		}

		/// <summary>
		/// Regular tax on an amount from the filing status's rate schedule; the bracket it falls in
		/// is returned through bracket.
		/// </summary>
		private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
		{
			FilingStatusData filingData = Data.FilingStatusData[filingStatus];
			return filingData.IncomeTaxSchedule.getTax( amount, out bracket );
		}

		/// <summary>
		/// Calculates tax return schedule A. (Itemized Deductions)
		/// </summary>
		protected virtual decimal calcForm1040SchedA()
		{
			Form1040 f1040 = ustp.F1040;
			SchedA schedA = ustp.SchedA;
			if (schedA.Used)
				schedA.Clear();
			schedA.Used = true;
			FilingStatusData filingData = Data.FilingStatusData[settings.FilingStatus];
			schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
			schedA.line2 = ustp.Agi;
			// For married statuses the older spouse's age decides the medical floor.
			short pAge = payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear);
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint || settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				if (payer.TaxSpouse != null)
					pAge = Math.Max(pAge, payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear));
			}
			decimal cap = (pAge >= 65 && Year <= 2016) ? 0.075M : Data.MedicalDeductionCap;
			schedA.line3 = NotLessThanZero(schedA.line2 * cap);
			schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);
			decimal line5 = 0;
			if (StateTaxPackage != null && settings.ItemizeStateTaxes)
			{
				string pId = ((ObjId)mPayer).Id;
				// Any status other than joint uses this payer's own state liability when one
				// exists. The switch below starts from the value picked here.
				if (settings.FilingStatus != FilingStatus.MarriedFilingJoint && StateTaxPackage.PayerLiability.ContainsKey(pId))
				{
					line5 =  StateTaxPackage.PayerLiability[pId];
				}
				else
				{
					line5 = StateTaxPackage.TaxLiability;
				}
				decimal stLiability = line5;
				// Automatic takes the larger of state income tax and CaStateSalesTaxPaid, with a
				// tie going to income tax; box 5a or 5b records the choice.
				switch (settings.StateSalesTaxDeductionOption)
				{
					case StateSalesTaxDeductionOption.Automatic:
						if (stLiability >= payer.CaStateSalesTaxPaid)
						{
							line5 = stLiability;
							schedA.line5a = true;
						}
						else
						{
							line5 = payer.CaStateSalesTaxPaid;
							schedA.line5b = true;
						}
						break;
					case StateSalesTaxDeductionOption.Sales:
						line5 = payer.CaStateSalesTaxPaid;
						schedA.line5b = true;
						break;
					case StateSalesTaxDeductionOption.Income:
						line5 = stLiability;
						schedA.line5a = true;
						break;
					default:
						line5 = stLiability;
						schedA.line5a = true;
						break;
				}
			}
			schedA.line5 = line5;
			schedA.line6 = payer.PropertyTax;
			schedA.line7 = 0;
			schedA.line8 = 0;
			schedA.line9 = schedA.SumRangeDec(SchedA.L5, SchedA.L8);
			schedA.line10 = payer.DeductibleInterestExpense;
			schedA.line11 = 0;
			schedA.line12 = 0;
			schedA.line13 = 0;
			schedA.line14 = 0;
			schedA.line15 = schedA.SumRangeDec(SchedA.L10, SchedA.L14);
			// Charitable gifts are capped at half of AGI.
			schedA.line16 = Math.Min(payer.CharitableContributions, ustp.Agi / 2);
			schedA.line17 = 0;
			schedA.line18 = 0;
			schedA.line19 = schedA.SumRangeDec(SchedA.L16, SchedA.L18);
			schedA.line20 = 0;
			schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
			schedA.line22 = 0;
			schedA.line23 = payer.MiscellaneuosItemizedDeductions;
			schedA.line24 = schedA.SumRangeDec(SchedA.L21, SchedA.L23);
			schedA.line25 = f1040.line38;
			schedA.line26 = NotLessThanZero(schedA.line25 * 0.020M);
			schedA.line27 = NotLessThanZero(schedA.line24 - schedA.line26);
			schedA.line28 = 0;
			if (f1040.line38 > filingData.ItemDedThresh)
			{
				calcItemizedDeductionWorksheet();
			}
			else
			{
				ustp.ItemDedWs.Used = false;
				schedA.line29 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
			}
			return schedA.line29;
		}

		private decimal calculateFicaWorksheet()
		{
			Form1040 f1040 = ustp.F1040;
			SSBeneWs ws = ustp.SSBeneWs;
			if (ws.Used)
				ws.Clear();
			ws.Used = true;

			ws.line1 = f1040.line20a;
			if (ws.line1 <= 0) return 0;

			// Provisional income is half of benefits plus other income plus tax-exempt interest.
			ws.line2 = ws.line1 / 2;
			//ln. 3
			ws.line3 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21);

			ws.line4 = f1040.line8b;
			ws.line5 = ws.line2 + ws.line3 + ws.line4;
			ws.line6 = f1040.SumRangeDec(Form1040.L23, Form1040.L32);
			if (ws.line6 < ws.line5)
			{
				ws.line7 = ws.line5 - ws.line6;
				bool separate = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
				FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
				if (separate && payer.LivedWithSpouse)
				{
					ws.line16 = ws.line7 * 0.85M;
				}
				else
				{
					ws.line8 = fsData.FicaWkshtLine8;
					if (ws.line8 > ws.line7)
						return 0;
					ws.line9 = ws.line7 - ws.line8;
					ws.line10 = fsData.FicaWkshtLine10;
					ws.line11 = Math.Max(ws.line9 - ws.line10, 0.0M);
					ws.line12 = Math.Min(ws.line10, ws.line9);
					ws.line13 = ws.line12 / 2;
					ws.line14 = Math.Min(ws.line2, ws.line13);
					ws.line15 = ws.line11 * 0.85M;
					ws.line16 = ws.line14 + ws.line15;
				}
				ws.line17 = ws.line1 * 0.85M;
				ws.line18 = Math.Min(ws.line16, ws.line17);
			}

			return ws.line18;
		}

		/// <summary>
		/// Computes the IRS Schedule A Itemized Deductions Worksheet.
		/// </summary>
		protected virtual decimal calcItemizedDeductionWorksheet()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			ItemDedWs ws = ustp.ItemDedWs;
			SchedA f = ustp.SchedA;
			Form1040 f1040 = ustp.F1040;
			if (ws.Used)
				ws.Clear();

			ws.Used = true;

			f.line29 = ws.line1 = f.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
			ws.line2 = f.SumDec(SchedA.L4, SchedA.L14, SchedA.L20);
			if (ws.line2 < ws.line1)
			{
				ws.line3 = ws.line1 - ws.line2;
				ws.line4 = ws.line3 * .80M;
				ws.line5 = f1040.line38;
				ws.line6 = fsData.ItemDedThresh;
				if (ws.line6 < ws.line5)
				{
					ws.line7 = ws.line5 - ws.line6;
					ws.line8 = ws.line7 * .03M;
					ws.line9 = Math.Min(ws.line4, ws.line8);
					f.line29 = ws.line10 = ws.line1 - ws.line9;
				}
			}
			return f.line29;
		}

		private decimal calcForm1040SchedD()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			SchedD schedD = ustp.SchedD;
			Form1040 f1040 = ustp.F1040;
			schedD.Clear();
			schedD.Used = true;

			schedD.line1a = payer.ShortTermCapitalGain;
			schedD.line5 = payer.ShortTermK1Gain;
			schedD.line6 = -(payer.ShortTermLossCarryOver);
			schedD.line7 = schedD.SumRangeDec(SchedD.L1a, SchedD.L6);

			schedD.line8a = payer.LongTermCapitalGain;
			schedD.line12 = payer.LongTermK1Gain;
			schedD.line13 = payer.LongTermCapitalDistributions;
			schedD.line14 = -(payer.LongTermLossCarryOver);
			schedD.line15 = schedD.SumRangeDec(SchedD.L8a, SchedD.L14);
			schedD.line16 = schedD.SumDec(SchedD.L7, SchedD.L15);
			if (schedD.line16 > 0)
			{
				schedD.line17 = schedD.line15 > 0 && schedD.line16 > 0;
				if (schedD.line17)
				{
					schedD.line18 = 0;
					schedD.line19 = payer.UnrecapturedSec1250Gain;
					schedD.line20 = schedD.line19 == 0 && schedD.line18 == 0;
					ustp.TaxWorksheet = schedD.line20 ? (CTaxForm)ustp.DivCgWs : ustp.SchedDTaxWs;
					return schedD.line16;
				}
			}

			// Otherwise a net loss is limited to the capital loss cap. Example: a loss of 5,000
			// with a cap of 3,000 gives -3,000. A positive total passes through unchanged.
			schedD.line21 = Math.Max(schedD.line16, -(fsData.CapitalLossCap));
			/* We need to run the Qualified dividends worksheet & schedule D checks. */
			schedD.line22 = f1040.line9b > 0;
			ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;

			return schedD.line21;
		}

		private decimal calcSchedDTaxWorksheet(out Bracket bracket)
		{
			Bracket bracketQualifiedDiv = null;
			Bracket bracketTaxableInc = null;
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			SchedD sD = ustp.SchedD;
			SchedDTaxWs sDtaxWs = ustp.SchedDTaxWs;
			sDtaxWs.Clear();
			sDtaxWs.Used = true;

			// Schedule D Tax Worksheet: splits taxable income into ordinary income and gains taxed
			// at 0%, 15%, 20%, 25% and 28%, then keeps the smaller of that tax and the regular
			// tax.
			sDtaxWs.line1 = ustp.TaxableIncome;
			sDtaxWs.line2 = ustp.F1040.line9b;
			sDtaxWs.line3 = 0;
			sDtaxWs.line4 = 0;
			sDtaxWs.line5 = NotLessThanZero(sDtaxWs.line4 - sDtaxWs.line3);
			sDtaxWs.line6 = NotLessThanZero(sDtaxWs.line2 - sDtaxWs.line5);
			sDtaxWs.line7 = Math.Min(sD.line15, sD.line16);
			sDtaxWs.line8 = Math.Min(sDtaxWs.line3, sDtaxWs.line4);
			sDtaxWs.line9 = Math.Max(0.0M, sDtaxWs.line7 - sDtaxWs.line8);
			sDtaxWs.line10 = sDtaxWs.line6 + sDtaxWs.line9;
			sDtaxWs.line11 = sD.line18 + sD.line19;
			sDtaxWs.line12 = Math.Min(sDtaxWs.line9, sDtaxWs.line11);
			sDtaxWs.line13 = sDtaxWs.line10 - sDtaxWs.line12;
			sDtaxWs.line14 = NotLessThanZero(sDtaxWs.line1 - sDtaxWs.line13);
			// The top of the 15% income bracket is where gains stop being taxed at 0%.
			sDtaxWs.line15 = fsData.IncomeTaxSchedule.getBracketIncomeRange(.15M)[1];
			sDtaxWs.line16 = Math.Min(sDtaxWs.line1, sDtaxWs.line15);
			sDtaxWs.line17 = Math.Min(sDtaxWs.line14, sDtaxWs.line16);
			sDtaxWs.line18 = NotLessThanZero(sDtaxWs.line1 - sDtaxWs.line10);
			sDtaxWs.line19 = Math.Max(sDtaxWs.line18, sDtaxWs.line17);
			sDtaxWs.line20 = sDtaxWs.line16 - sDtaxWs.line17;
			// When all taxable income fits under that top, every gain is at 0% and the 15%, 20%,
			// 25% and 28% lines are skipped, keeping their cleared values.
			if (sDtaxWs.line1 != sDtaxWs.line16)
			{
				sDtaxWs.line21 = Math.Min(sDtaxWs.line1, sDtaxWs.line13);
				sDtaxWs.line22 = sDtaxWs.line20;
				sDtaxWs.line23 = NotLessThanZero(sDtaxWs.line21 - sDtaxWs.line22);
				sDtaxWs.line24 = fsData.IncomeTaxSchedule.getBracketIncomeRange(.35M)[1];
				sDtaxWs.line25 = Math.Min(sDtaxWs.line1, sDtaxWs.line24);
				sDtaxWs.line26 = sDtaxWs.line19 + sDtaxWs.line20;
				sDtaxWs.line27 = NotLessThanZero(sDtaxWs.line25 - sDtaxWs.line26);
				sDtaxWs.line28 = Math.Min(sDtaxWs.line23, sDtaxWs.line27);
				sDtaxWs.line29 = sDtaxWs.line28 * .15M;
				sDtaxWs.line30 = sDtaxWs.line22 + sDtaxWs.line28;
				if (sDtaxWs.line1 != sDtaxWs.line30)
				{
					sDtaxWs.line31 = sDtaxWs.line21 - sDtaxWs.line30;
					sDtaxWs.line32 = sDtaxWs.line31 * .20M;
					if (sD.line19 != 0)
					{
						sDtaxWs.line33 = Math.Min(sDtaxWs.line9, sD.line19);
						sDtaxWs.line34 = sDtaxWs.line10 + sDtaxWs.line19;
						sDtaxWs.line35 = sDtaxWs.line1;
						sDtaxWs.line36 = NotLessThanZero(sDtaxWs.line34 - sDtaxWs.line35);
						sDtaxWs.line37 = NotLessThanZero(sDtaxWs.line33 - sDtaxWs.line36);
						sDtaxWs.line38 = sDtaxWs.line37 * .25M;
					}
					if (sD.line18 != 0)
					{
						sDtaxWs.line39 = sDtaxWs.SumDec(SchedDTaxWs.L19, SchedDTaxWs.L20, SchedDTaxWs.L28, SchedDTaxWs.L31, SchedDTaxWs.L37);
						sDtaxWs.line40 = sDtaxWs.line1 - sDtaxWs.line39;
						sDtaxWs.line41 = sDtaxWs.line40 * 0.28M;
					}
				}
			}
			sDtaxWs.line42 = getTaxOwed(ustp.FilingStatus, sDtaxWs.line19, out bracketQualifiedDiv);
			sDtaxWs.line43 = sDtaxWs.SumDec(SchedDTaxWs.L29, SchedDTaxWs.L32, SchedDTaxWs.L38, SchedDTaxWs.L41, SchedDTaxWs.L42);
			sDtaxWs.line44 = getTaxOwed(ustp.FilingStatus, sDtaxWs.line1, out bracketTaxableInc);
			if (sDtaxWs.line43 <= sDtaxWs.line44)
			{
				bracket = bracketQualifiedDiv;
				sDtaxWs.line45 = sDtaxWs.line43;
			}
			else
			{
				bracket = bracketTaxableInc;
				sDtaxWs.line45 = sDtaxWs.line44;
			}
			return sDtaxWs.line45;
		}

		private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
		{
			Bracket bracketQualifiedDiv = null;
			Bracket bracketTaxableInc = null;
			DivCgWs divCgWs = ustp.DivCgWs;
			Form1040 f1040 = ustp.F1040;
			SchedD schedD = ustp.SchedD;
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			divCgWs.Clear();
			divCgWs.Used = true;
			// Qualified Dividends and Capital Gain Tax Worksheet: taxes ordinary income at regular
			// rates and dividends plus gains at 0%, 15% or 20%.
			divCgWs.line1 = f1040.line43;
			divCgWs.line2 = f1040.line9b;
			divCgWs.line3 = schedD.Used ? NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : f1040.line13;
			divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
			divCgWs.line5 = 0;
			divCgWs.line6 = NotLessThanZero(divCgWs.line4 - divCgWs.line5);
			divCgWs.line7 = NotLessThanZero(divCgWs.line1 - divCgWs.line6);

			decimal[] range = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
			divCgWs.line8 = range[1];
			divCgWs.line9 = Math.Min(divCgWs.line8, divCgWs.line1);
			divCgWs.line10 = Math.Min(divCgWs.line7, divCgWs.line9);
			divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
			divCgWs.line12 = Math.Min(divCgWs.line1, divCgWs.line6);
			divCgWs.line13 = divCgWs.line11;
			divCgWs.line14 = divCgWs.line12 - divCgWs.line13;

			decimal[] range2 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35M);
			divCgWs.line15 = range2[1];
			divCgWs.line16 = Math.Min(divCgWs.line1, divCgWs.line15);
			divCgWs.line17 = divCgWs.SumDec(DivCgWs.L7, DivCgWs.L11);
			divCgWs.line18 = NotLessThanZero(divCgWs.line16 - divCgWs.line17);
			divCgWs.line19 = Math.Min(divCgWs.line14, divCgWs.line18);
			divCgWs.line20 = divCgWs.line19 * 0.15M;
			divCgWs.line21 = divCgWs.line11 + divCgWs.line19;
			divCgWs.line22 = divCgWs.line12 - divCgWs.line21;
			divCgWs.line23 = divCgWs.line22 * 0.20M;
			divCgWs.line24 = getTaxOwed(settings.FilingStatus, divCgWs.line7, out bracketQualifiedDiv);
			divCgWs.line25 = divCgWs.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
			divCgWs.line26 = getTaxOwed(settings.FilingStatus, divCgWs.line1, out bracketTaxableInc);
			// The smaller of the worksheet tax and the regular tax is used; the bracket goes with
			// it, and a tie takes the worksheet bracket.
			bracket = divCgWs.line26 < divCgWs.line25 ? bracketTaxableInc : bracketQualifiedDiv;
			return divCgWs.line27 = Math.Min(divCgWs.line25, divCgWs.line26);
		}

		private decimal calcStandardDeduction()
		{
			decimal amount = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
			int amtMultiplier = ustp.F1040.line39a;
			if (amtMultiplier > 0)
			{
				if (settings.IsFilingAsMarried)
				{
					amount += ((decimal)amtMultiplier) * Data.ElderlyBlindStdExemptionMarried;
				}
				else
				{
					amount += ((decimal)amtMultiplier) * Data.ElderlyBlindStdExemptionUnmarried;
				}

			}

			return amount;
		}

		private decimal calcPersonalExemption()
		{
			FilingStatusData filingData = Data.FilingStatusData[settings.FilingStatus];
			ExemptionPhaseoutWs expo = ustp.ExemptionPhaseoutWs;
			expo.Clear();
			// AGI at or below the phaseout start gives the full count times PersonalExemption.
			expo.line1 = ustp.Agi > filingData.ExemptionPhaseout;
			if (!expo.line1)
				return calculateNumberOfExemptions() * Data.PersonalExemption;
			else
			{
				expo.line2 = Data.PersonalExemption * ustp.F1040.line6d;
				expo.line3 = ustp.Agi;
				expo.line4 = filingData.ExemptionPhaseout;
				expo.line5 = expo.line3 - expo.line4;

				// The exemption is 0 past 61,250 of excess for married filing separately and past
				// 122,500 for the rest.
				if (ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && expo.line5 > 61250.0M)
				{
					return 0;
				}

				if (expo.line5 > 122500.0M)
				{
					return 0;
				}

				decimal denominatorAmt = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? (decimal)1250.0 : (decimal)2500.0;
				// The cut is 2% per 2,500 of excess (1,250 for married filing separately) or any
				// part of it. Example: an excess of 5,001 gives ceil(2.0004) = 3, a 6% reduction.
				expo.line6 = Math.Ceiling(expo.line5 / denominatorAmt);
				expo.line7 = expo.line6 * 0.02M;
				expo.line8 = expo.line2 * expo.line7;
				expo.line9 = expo.line2 - expo.line8;
			}
			return expo.line9;
		}

		private decimal calcPub972()
		{
			FilingStatusData filingData = Data.FilingStatusData[settings.FilingStatus];
			Pub972 pub972 = ustp.Pub972;
			Form1040 f1040 = ustp.F1040;
			pub972.Clear();
			pub972.Used = true;

			pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
			pub972.line2 = f1040.line38;
			pub972.line3 = 0; // Add the amounts, if applicable, to amount carried over from previous year(s)
			pub972.line4 = pub972.line2 + pub972.line3;
			decimal line5 = filingData.CtcPhaseout;
			pub972.line5 = line5;
			if (pub972.line4 > line5)
			{
				pub972.line6 = m.RoundUp(pub972.line4 - line5, 1000);
				pub972.line7 = pub972.line6 * 0.05M;
			}
			else
			{
				pub972.line6 = 0;
				pub972.line7 = 0;
			}

			if (pub972.line1 > pub972.line7)
			{
				pub972.line8 = pub972.line1 - pub972.line7;
				pub972.line9 = f1040.line47;
				pub972.line10 = f1040.SumRangeDec(Form1040.L48, Form1040.L51);
				pub972.line11 = pub972.line10;
				pub972.line12 = pub972.line9 - pub972.line11;
				pub972.line13 = Math.Min(pub972.line12, pub972.line8);
			}
			return pub972.line13;
		}

		/// <summary>
		/// Gets whether either taxpayer in a joint filing is at least the specified age
		/// as of the last day of the tax year.
		/// </summary>
		private bool EitherTaxPayerIsAge(int age)
		{
			// True when the primary payer or, on a joint return, the spouse is at least age as of
			// LastDayOfTaxYear.
			return (payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age) ||
				(IncludeSpouse && !(payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) < age));
		}

		private decimal calcForm6251()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			Form1040 f1040 = ustp.F1040;
			Form6251 f6251 = ustp.F6251;
			SchedA schA = ustp.SchedA;
			if (f6251.Used)
				f6251.Clear();
			f6251.Used = true;

			if (ustp.Itemized)
			{
				f6251.line1 = f1040.line41;
				f6251.line2 = EitherTaxPayerIsAge(65) ? Math.Min(.025M * ustp.Agi, schA.line4) : 0;
				f6251.line3 = schA.line9;
				f6251.line4 = payer.AmtMortgageInterestAjustment;
				f6251.line5 = schA.line27;
				// The itemized phaseout reduction is given back as a negative when AGI is above
				// the threshold.
				f6251.line6 = ustp.Agi > fsData.ItemDedThresh ? -ustp.ItemDedWs.line9 : 0;
			}
			else
			{
				f6251.line1 = f1040.line38;
				f6251.line6 = 0;
			}

			f6251.line7 = -f1040.line10;
			f6251.line8 = payer.AmtInvestmentInterestExpense;
			f6251.line9 = 0;
			f6251.line10 = payer.OperatingLosses;
			f6251.line11 = 0;
			f6251.line12 = payer.AmtPrivateActivityBondInterest;
			f6251.line13 = 0;
			f6251.line14 = payer.AmtExcerciseOfIso;
			f6251.line15 = payer.AmtEstatesAndTrusts;
			f6251.line16 = 0;
			f6251.line17 = 0;
			f6251.line18 = payer.AmtPost1986Depreciation;
			f6251.line19 = payer.AmtPassiveActivities;
			f6251.line20 = 0;
			f6251.line21 = 0;
			f6251.line22 = 0;
			f6251.line23 = 0;
			f6251.line24 = payer.AmtResearchAndExperimentalCosts;
			f6251.line25 = 0;
			f6251.line26 = 0;
			f6251.line27 = payer.AmtOtherAdjustments;
			decimal subtotalOfPartIReductionLine11
			= f6251.SumRangeDec(Form6251.L1, Form6251.L27) + payer.DomesticProductionDed;
			f6251.line11 = -Math.Min(0.9M * subtotalOfPartIReductionLine11, payer.AmtNetOperatingLossDeduction);
			f6251.line28 = f6251.SumRangeDec(Form6251.L1, Form6251.L27);
			// Married filing separately above the ceiling adds back the smaller of the exemption
			// and 25% of the excess.
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				if (f6251.line28 > fsData.AmtCeiling)
				{
					f6251.line28 += Math.Min(fsData.AmtExemption,
						(f6251.line28 - fsData.AmtCeiling) * 0.25M);
				}
			}
			// The full exemption applies up to the phaseout start; above it the worksheet reduces
			// it.
			f6251.line29 = (f6251.line28 <= fsData.AmtPhaseoutStart) ? fsData.AmtExemption
				: calculateAmtExemptionWorkSheet();
			f6251.line30 = NotLessThanZero(f6251.line28 - f6251.line29);
			if (f6251.line30 <= 0)
			{
				return f6251.line31 = f6251.line33 = f6251.line35 = 0;
			}
			// Gains or qualified dividends send the tax through Part III at capital gain rates;
			// otherwise the flat AMT rates apply.
			if (f1040.line13 > 0 || f1040.line9b > 0 || (ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0))
			{
				f6251.line31 = calcForm6251PartIII();
			}
			else
			{
				f6251.line31 = calcAmtTax(f6251.line30);
			}
			f6251.line32 = payer.AmtForeignTaxCredit;
			f6251.line33 = f6251.line31 - f6251.line32;
			f6251.line34 = f1040.line44;
			// Only the excess of tentative minimum tax over regular tax is AMT, floored at 0.
			return f6251.line35 = NotLessThanZero(f6251.line33 - f6251.line34);
		}


		/// <summary>
		/// 26% up to AmtLine30Cap and 28% less AmtLine30Reduction above it; the two formulas meet
		/// at the cap when the reduction is 2% of the cap.
		/// </summary>
		private decimal calcAmtTax(decimal amount)
		{
			decimal amtLine30Cap = fsData.AmtLine30Cap;
			decimal amtLine30Reduction = fsData.AmtLine30Reduction;
			if (amount <= amtLine30Cap)
				return amount * 0.26M;

			return amount * 0.28M - amtLine30Reduction;
		}

		protected decimal calculateAmtExemptionWorkSheet()
		{
			AMTexemptionWS ws = ustp.AMTexemptionWS;
			ws.Clear();

			// Above the ceiling the exemption is 0 and the worksheet stays unused.
			if (ustp.F6251.line28 > fsData.AmtCeiling)
			{
				return 0;
			}

			ws.Used = true;
			// The exemption is cut by 25% of AMT income above the phaseout start. Example:
			// exemption 80,000, income 200,000, start 150,000 give 80,000 − 12,500 = 67,500.
			ws.line1 = fsData.AmtExemption;
			ws.line2 = ustp.F6251.line28;
			ws.line3 = fsData.AmtPhaseoutStart;
			ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
			ws.line5 = ws.line4 * 0.25M;
			return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
		}

		protected virtual decimal calcForm6251PartIII()
		{
			Form6251 f6251 = ustp.F6251;
			DivCgWs divCgWs = ustp.DivCgWs;
			SchedD schedD = ustp.SchedD;
			SchedDTaxWs schedDtaxWs = ustp.SchedDTaxWs;
			// Part III taxes AMT income at the same 0%, 15%, 20% and 25% gain rates, using the
			// amounts from whichever worksheet regular tax used, then keeps the smaller of that
			// and the flat AMT.
			f6251.line36 = f6251.line30;
			if (ustp.TaxWorksheet == divCgWs)
			{
				f6251.line37 = divCgWs.line6;
			}
			else if (ustp.TaxWorksheet == schedDtaxWs)
			{
				f6251.line37 = schedDtaxWs.line13;
			}
			else
			{
				f6251.line37 = 0;
			}
			f6251.line38 = schedD.line19;
			f6251.line39 = ustp.TaxWorksheet == schedDtaxWs ? Math.Min(f6251.line37 + f6251.line38, schedDtaxWs.line10) : f6251.line37;
			f6251.line40 = Math.Min(f6251.line36, f6251.line39);
			f6251.line41 = f6251.line36 - f6251.line40;
			// Ordinary AMT income, the part that is not a gain, gets the flat AMT rates.
			f6251.line42 = calcAmtTax(f6251.line41);
			// The bands mirror the regular worksheets: 0% up to the 15% bracket top less ordinary
			// taxable income, 15% up to the 35% top, and 20% above.
			f6251.line43 = fsData.IncomeTaxSchedule.getBracketIncomeRange(.15M)[1];
			if (ustp.TaxWorksheet == divCgWs)
			{
				f6251.line44 = divCgWs.line7;
			}
			else if (ustp.TaxWorksheet == schedDtaxWs)
			{
				f6251.line44 = schedDtaxWs.line14;
			}
			else
			{
				f6251.line44 = NotLessThanZero(ustp.F1040.line43);
			}
			
			f6251.line45 = NotLessThanZero(f6251.line43 - f6251.line44);
			f6251.line46 = Math.Min(f6251.line36, f6251.line37);
			f6251.line47 = Math.Min(f6251.line45, f6251.line46);
			f6251.line48 = f6251.line46 - f6251.line47;
			f6251.line49 = fsData.IncomeTaxSchedule.getBracketIncomeRange(.35M)[1];

			f6251.line50 = f6251.line45;

			if (ustp.TaxWorksheet == divCgWs)
			{
				f6251.line51 = divCgWs.line7;
			}
			else if (ustp.TaxWorksheet == schedDtaxWs)
			{
				f6251.line51 = schedDtaxWs.line19;
			}
			else
			{
				f6251.line51 = NotLessThanZero(ustp.F1040.line43);
			}
			f6251.line52 = f6251.line50 + f6251.line51;
			f6251.line53 = NotLessThanZero(f6251.line49 - f6251.line52);
			f6251.line54 = Math.Min(f6251.line48, f6251.line53);
			f6251.line55 = f6251.line54 * .15M;
			f6251.line56 = f6251.line47 + f6251.line54;
			if (f6251.line56 != f6251.line36)
			{
				f6251.line57 = f6251.line46 - f6251.line56;
				f6251.line58 = f6251.line57 * .20M;
				if (f6251.line38 != 0)
				{
					f6251.line59 = f6251.line41 + f6251.line56 + f6251.line57;
					f6251.line60 = f6251.line36 - f6251.line59;
					f6251.line61 = f6251.line60 * .25M;
				}
			}
			f6251.line62 = f6251.line42 + f6251.line55 + f6251.line58 + f6251.line61;
			f6251.line63 = calcAmtTax(f6251.line36);
			f6251.line64 = Math.Min(f6251.line62, f6251.line63);
			return f6251.line64;
		}

		#region US Form 2441

		private decimal calcForm2441()
		{
			FilingStatusData filingData = Data.FilingStatusData[settings.FilingStatus];
			Form2441 f2441 = ustp.F2441;
			Form1040 f1040 = ustp.F1040;

			// Married filing separately while living with the spouse gets no credit; the form is
			// cleared.
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
			{
				f2441.Clear();
				return 0;
			}

			f2441.Used = true;
			long kidCount = ustp.EffectiveCccCount;
			f2441.line2 = (int)kidCount;
			// The note naming each qualifying child is written only in annotation mode with QA
			// debug on.
			if (AnnotationMode && M.QaDebugMode)
			{
				string dcAnno = string.Empty;
				if (ustp.OverridingCccCount)
				{
					dcAnno = string.Format("Using user count for CCC of {0} qualifying dependents", kidCount);
				}
				else
				{
					StringBuilder sb = new StringBuilder("Children qualifying for CCC: ");
					if (ustp.QualifiedCcdcChildIds.Count > 0)
					{
						int i = 0;
						foreach(string id in ustp.QualifiedCcdcChildIds)
						{
							Child kid = payer.Dependents[id];
							if (i > 0)
								sb.Append(", ");
							sb.Append(kid.Name);
							i++;
						}
					}
					else
					{
						sb.Append("None");
					}
					dcAnno = sb.ToString();
				}
				ustp.Annotate(f2441.Lines[Form2441.L2], dcAnno);
			}

			decimal qualifiedExpenses = CalcQualifiedChildCareExpenses(ustp, payer,LastDayOfTaxYear);


			// This is based on number of qualifying dependents, not number of exemptions being claimed
			if (kidCount <= 0)
			{
				f2441.line3 = 0;
			}
			else if (kidCount == 1)
			{
				// Expenses are limited by CccBase[0] for one child and CccBase[1] for two or more.
				f2441.line3 = Math.Min(qualifiedExpenses, Data.CccBase[0]);
			}
			else // >=2
			{
				f2441.line3 = Math.Min(qualifiedExpenses, Data.CccBase[1]);
			}
			// The lesser of expenses, the payer's earned income and, on a joint return, the
			// spouse's earned income; other statuses use the payer's income twice.
			f2441.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);
			if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
			{
				f2441.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);
			}
			else
			{
				f2441.line5 = f2441.line4;
			}
			f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4), f2441.line5);
			f2441.line7 = ustp.Agi;
			f2441.line8 = Data.Cdcc.getRate(f2441.line7);
			f2441.line9 = f2441.line6 * f2441.line8;
			// Child & dependent care expense credit worksheet
			decimal taxBeforeCredits = f1040.line47;
			decimal foreignTaxCredit = f1040.line48;
			decimal ws29ln11 = taxBeforeCredits - foreignTaxCredit;
			f2441.line10 = ws29ln11;
			if (ws29ln11 <= 0)
			{
				if (AnnotationMode == true)
				{
					ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
				}
				f2441.line11 = (decimal)0;
				return f2441.line11;
			}
			f2441.line11 = Math.Min(f2441.line9, f2441.line10);
			return f2441.line11;
		}

		#endregion

		private decimal calcCtc()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			CtcWs ctcWs = ustp.CtcWs;
			Form1040 f1040 = ustp.F1040;
			ctcWs.Clear();
			ctcWs.Used = true;

			ctcWs.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
			ctcWs.line2 = f1040.line38;

			ctcWs.line3 = fsData.CtcPhaseout;

			if (ctcWs.line2 > ctcWs.line3)
			{
				ctcWs.line4 = m.RoundUp(ctcWs.line2 - ctcWs.line3, 1000);
				ctcWs.line5 = ctcWs.line4 * 0.05M;
			}
			ctcWs.line6 = NotLessThanZero(ctcWs.line1 - ctcWs.line5);

			ctcWs.line7 = f1040.line47;
			ctcWs.line8 = f1040.SumRangeDec(Form1040.L48, Form1040.L51);

			// When that tax, rounded to whole dollars, is used up, the credit is 0.
			if (Math.Round(ctcWs.line7) == Math.Round(ctcWs.line8))
				return 0;

			ctcWs.line9 = ctcWs.line7 - ctcWs.line8;
			return ctcWs.line10 = Math.Min(ctcWs.line6, ctcWs.line9);
		}

		protected virtual decimal calcForm8812()
		{
			FilingStatusData filingData = Data.FilingStatusData[settings.FilingStatus];
			Form8812 f8812 = ustp.F8812;
			Form1040 f1040 = ustp.F1040;
			Pub972 pub972 = ustp.Pub972;
			CtcWs ctcWs = ustp.CtcWs;

			if (pub972.Used)
			{
				f8812.line1 = pub972.line8;
			}
			else
			{
				f8812.line1 = ctcWs.line6;
			}

			f8812.Used = true;
			f8812.line2 = ustp.CTC;
			f8812.line3 = f8812.line1 - f8812.line2;
			if (f8812.line3 <= 0)
			{
				f8812.line3 = 0;
				return 0;
			}

			decimal nonTaxableCombatPay = payer.NonTaxableCombatPay;
			// Earned income comes from the Pub 972 worksheet, from the EIC worksheets, from the
			// Pub 972 worksheet again when there is SE income, or from taxable wages. Combat pay
			// is added where the EIC setting has not already included it.
			if (pub972.Used)
			{
				f8812.line4a = calcPub972TaxableEarnedIncomeWs();
			}
			else if (ustp.EIC > 0)
			{
				EicWsB eicWsB = ustp.EicWsB;
				EicQualWs eicWs = ustp.EicQualWs;
				decimal eicWsBLn4B = 0;
				if (eicWsB.Used)
				{
					eicWsBLn4B = eicWsB.line4b;
				}
				else
				{
					eicWsBLn4B = eicWs.line5_1_9;
				}
				if (!settings.IncludeNonTaxableCombatPayForEic)
				{
					eicWsBLn4B += nonTaxableCombatPay;
				}
				f8812.line4a = eicWsBLn4B;
			}
			else if (payer.SelfEmployedIncome > 0)
			{
				f8812.line4a = calcPub972TaxableEarnedIncomeWs();
			}
			else
			{
				decimal line4a = 0;
				line4a = payer.TaxableWages;
				if (!settings.IncludeNonTaxableCombatPayForEic)
				{
					line4a += nonTaxableCombatPay;
				}
				f8812.line4a = line4a;
			}
			f8812.line4b = nonTaxableCombatPay;
			// Refundable credit is 15% of earned income above the threshold.
			decimal thresholdAmt = Data.CtcRefundThreshhold;
			decimal additionalCtc = 0;
			if (f8812.line4a > thresholdAmt)
			{
				f8812.line5 = f8812.line4a - thresholdAmt;
				f8812.line6 = f8812.line5 * 0.15M;
			}
			else
			{
				f8812.line5 = f8812.line6 = 0;
			}

			// Line 12 of Form 8812. Note that this check is also made regarding Additional CTC on Form 1040.
			if (ustp.EffectiveCtcCount < 3)
			{
				// Line 13 of Form 8812
				if (f8812.line6 == (decimal)0)
				{
					return additionalCtc = f8812.line13 = 0;
				}
				else
				{
					return additionalCtc = f8812.line13 = Math.Min(f8812.line6, f8812.line3);
				}
			}
			else
			{
				if (f8812.line6 >= f8812.line3)
					return additionalCtc = f8812.line13 = f8812.line3;

				f8812.line7 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
				f8812.line8 = f1040.line27 + f1040.line58;
				f8812.line9 = f8812.line7 + f8812.line8;
				f8812.line10 = f1040.line66a + f1040.line71;
				f8812.line11 = NotLessThanZero(f8812.line9 - f8812.line10);
				f8812.line12 = Math.Max(f8812.line6, f8812.line11);
				return additionalCtc = f8812.line13 = Math.Min(f8812.line3, f8812.line12);
			}
		}

		protected virtual decimal calcPub972TaxableEarnedIncomeWs()
		{
			decimal line1 = 0;
			decimal form1040Line7Wages = ustp.F1040.line7;
			decimal line12 = payer.NonTaxableCombatPay;
			decimal line13 = payer.SelfEmployedIncome;
			// Wages, combat pay and SE income together; when positive, half of the SE tax is
			// subtracted, and otherwise the result is 0.
			decimal line4a = form1040Line7Wages + line12 + line13;
			if (line4a > (decimal)0)
			{
				decimal ln14biii_se_tax = ustp.SelfEmploymentTax / (decimal)2;
				line1 = line4a - ln14biii_se_tax;
			}
			else
			{
				line1 = (decimal)0;
			}
			return line1;
		}

		protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
		{
			// Strip off any 3+ formula that might be returened for numKids above 2
			int maxF = 0;
			foreach (int k in Data.EicFormulas.Keys)
			{
				if (k > maxF)
					maxF = k;
			}

			// The formula for the exact child count if there is one; above the largest key the
			// largest is used. Example: keys 0 to 3 and 5 children use formula 3.
			if (Data.EicFormulas.ContainsKey(numberOfKids))
				return Data.EicFormulas[numberOfKids];

			if (numberOfKids > maxF)
				return Data.EicFormulas[maxF];

			// A count below every key or in a gap gets a new default formula.
			return new EarnedIncomeCreditFormula();
		}

		protected virtual decimal calcSchedEic()
		{
			EicQualWs eicWS = ustp.EicQualWs;
			Form1040 f1040 = ustp.F1040;
			decimal eic = 0;
			if (eicWS.Used) eicWS.Clear();
			eicWS.Used = true;

			EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

			// Runs the EIC eligibility checks in order and stops with 0 at the first one that
			// fails: AGI limit, married filing separately, investment income, and the no-child
			// rules.
			if (ustp.Agi >= eicFormula.getEarnedIncomeCap(settings.FilingStatus))
			{
				eicWS.line1_1 = false;
				return 0;
			}
			eicWS.line1_1 = true;
			
			eicWS.line1_2 = true;
			if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
			{
				eicWS.line1_3 = true;
				return 0;
			}
			eicWS.line1_3 = false;
			eicWS.line1_4 = false;
			eicWS.line1_5 = false;

			// Investment income includes tax-exempt interest and only a positive capital gain.
			eicWS.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a + NotLessThanZero(f1040.line13);
			if ((eicWS.line2_2 = eicWS.line2_1 > Data.EicInvestCap))
				return 0;

			eicWS.line2_3 = false;
			eicWS.line2_4 = false;

			if (ustp.EffectiveEicCount == 0)
			{
				eicWS.line3_1 = false;

				if (f1040.line38 < eicFormula.getEarnedIncomeCap(settings.FilingStatus))
				{
					eicWS.line4_1 = true;
				}
				else
				{
					eicWS.line4_1 = false;
					return 0;
				}
				// With no qualifying child the payer, or on a joint return either spouse, must be
				// at least 25 and under 65.
				short age = payer.GetAgeAsOf(LastDayOfTaxYear);
				eicWS.line4_2 = (age >= 25 && age < 65);
				if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
				{
					short tsAge = payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear);
					eicWS.line4_2 |= (tsAge >= 25 && tsAge < 65);
				}
				if (!eicWS.line4_2)
					return 0;
				eicWS.line4_3 = true;
				eicWS.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
				eicWS.line4_5 = eicWS.line4_6 = false;
			}
			else
			{
				eicWS.line3_1 = true;
				eicWS.line3_2 = false;
			}

			eicWS.line5_1 = false;
			// Combat pay counts toward earned income for the credit only; 1040 line 7 is left as
			// it is.
			eicWS.line5_1_9 = f1040.line7;
			if (settings.IncludeNonTaxableCombatPayForEic)
			{
				eicWS.line5_1_9 += payer.NonTaxableCombatPay;
			}
			// Any SE income sends the credit to worksheet B; otherwise worksheet A runs only when
			// earned income is below the cap.
			if (payer.SelfEmployedIncome > 0)
			{
				eicWS.line5_2 = true;
				return calcEicWorksheetB();
			}
			if (eicWS.line5_1_9 < eicFormula.getEarnedIncomeCap(settings.FilingStatus))
			{
				eicWS.line5_3 = true;
				eic = calcEicWorksheetA();
			}
			else
			{
				eicWS.line5_3 = false;
				return 0;
			}

			eicWS.line6_1 = false;
			return eic;
		}

		protected virtual decimal calcEicWorksheetA()
		{
			EicWsA ws = ustp.EicWsA;
			Form1040 f1040 = ustp.F1040;
			if (ws.Used)
				ws.Clear();
			ws.Used = true;

			decimal eic = (Decimal)0.0;
			EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

			// The credit is first found on earned income. If AGI equals earned income or is below
			// the phaseout start, that credit stands; otherwise the smaller of the credits at AGI
			// and at earned income is used. Example: 3,000 at earned income and 2,500 at AGI give
			// 2,500.
			ws.line1 = ustp.EicQualWs.line5_1_9;
			ws.line2 = eicFormula.GetCredit(ws.line1, settings.FilingStatus);
			if (ws.line2 <= 0)
				return eic;

			ws.line3 = f1040.line38;
			if (ws.line1 == ws.line3)
				return eic = ws.line6 = ws.line2;

			if (ws.line3 < eicFormula.StartPhaseOut(settings.FilingStatus))
			{
				ws.line6 = ws.line2;
			}
			else
			{
				ws.line5 = eicFormula.GetCredit(ws.line3, settings.FilingStatus);
				ws.line6 = Math.Min(ws.line5, ws.line2);
			}

			return eic = ws.line6;
		}

		protected virtual decimal calcEicWorksheetB()
		{
			EicWsB ws = ustp.EicWsB;
			Form1040 f1040 = ustp.F1040;
			if (ws.Used)
				ws.Clear();
			ws.Used = true;

			decimal eic = 0;
			EarnedIncomeCreditFormula eicFormula = getEicFormula(ustp.EffectiveEicCount);

			ws.line1a = payer.SelfEmployedIncome;
			ws.line1b = 0;
			ws.line1c = ws.line1a + ws.line1b;
			ws.line1d = f1040.line27;
			ws.line1e = ws.line1c - ws.line1d;
			ws.line2a = 0;
			ws.line2b = 0;
			ws.line2c = ws.line2b + ws.line2a;
			ws.line4a = ustp.EicQualWs.line5_1_9;
			ws.line4b = ws.line1e + ws.line2c + ws.line3 + ws.line4a;

			// Earned income of zero or less, or at or above the cap, gives no credit.
			if (ws.line4b <= 0 || ws.line4b >= eicFormula.getEarnedIncomeCap(settings.FilingStatus))
			{
				ws.line5 = false;
				return eic;
			}
			ws.line5 = true;
			ws.line6 = ws.line4b;
			ws.line7 = eicFormula.GetCredit(ws.line6, settings.FilingStatus);
			if (ws.line7 <= 0)
				return eic;

			ws.line8 = f1040.line38;
			// The same phaseout rule as worksheet A: credit at earned income unless AGI is at or
			// past the phaseout start and gives less.
			if (ws.line8 == ws.line6)
				return eic = ws.line11 = ws.line7;

			if (ws.line8 < eicFormula.StartPhaseOut(settings.FilingStatus))
				return eic = ws.line11 = ws.line7;

			ws.line10 = eicFormula.GetCredit(ws.line8, settings.FilingStatus);
			return eic = ws.line11 = Math.Min(ws.line7, ws.line10);
		}

		private void qualifyDependents()
		{
			// Criteria for "qualifying" a dependent as to the eligibility for who each tax credit goes to
			// and whether a dependent should receive an exemption either by indicating an intent to claim
			// them or indicating an intent to release the exemption.
			foreach(Child c in payer.Dependents.Values)
			{
				// Omitted children and ages below 0 as of LastDayOfTaxYear are skipped and not
				// added to the package.
				int age = c.GetAgeAsOf(LastDayOfTaxYear);
				if (c.Omit || age < 0)
					continue;

				DependentQualifications dq = ustp.AddDependent(c.Id);

				IChildSettings cs = ChildSettings[c];
				bool qualExemption = settings.ReceivesExemption(c);
				// For a custodian each credit is forced on, forced off or decided by the age
				// limit. The CTC also needs the exemption, and an exemption not received is marked
				// as released.
				if (settings.IsCustodianOf(c))
				{
					dq.Ccdc = resolveCreditOption(cs.EnableChildCareCredit, age <= MaxCdccAge);
					dq.Eic = resolveCreditOption(cs.EnableEarnedIncomeCredit, age <= MaxEicAge);
					dq.Ctc = resolveCreditOption(cs.EnableChildTaxCredit, age <= MaxCtcAge) && qualExemption;
					dq.ExemptionRelease = !qualExemption;
					dq.Dependent = qualExemption;
				}
				else if (qualExemption)
				{
					// A non-custodian who receives the exemption qualifies only for the CTC and
					// the dependent exemption. A non-custodian without it is added with no flags
					// set.
					dq.Ctc = resolveCreditOption(cs.EnableChildTaxCredit, age <= MaxCtcAge);
					dq.Dependent = true;
					dq.ExemptionRelease = true;
				}
			}
		}

		/// <summary>
		/// Qualify returns true, Exclude returns false, and any other mode returns autoAnswer.
		/// </summary>
		private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
		{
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

		private void determineDependentCount()
		{
			ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
			// -1 marks no override for CTC and dependent counts.
			ustp.CtcCountOverride = -1;
			ustp.DependentCountOverride = -1;

			// Any non-automatic method caps the CTC and CCC counts at the user's dependent count;
			// the EIC count is taken as given.
			if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
			{
				ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
				ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
				ustp.EicCountOverride = settings.UserExemptions.EicKids;
			}

			// The dependent override is set only when the user count differs from the qualified
			// count.
			if (settings.ExemptionCountMethod == ExemptionCountMethod.User &&
				ustp.QualifiedDependentCount != settings.UserExemptions.Dependent)
			{
				ustp.DependentCountOverride = settings.UserExemptions.Dependent;
			}
		}

		public override WithholdingDetails CalculateOptimalWithholding (	Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg)
		{
			WithholdingDetails ret = new WithholdingDetails();
			bool marriedFilingSeparately = pSettings.IsFilingAsMarried;
			ret.WithholdingAllowance = 0;
			ret.WithholdingAllowanceCount = 0;
			ret.Withholding = 0;

			// Works monthly: wages and the target tax, with EIC added back to the target, are
			// divided by 12, and the target is floored at 0.
			decimal wage = p.TaxableWages / 12;
			decimal taxToTry = Math.Max((targetAnnualIncomeTax + ((TaxPackage2015)fedTaxPkg).EIC) / 12, 0);
			// The married table is used when pSettings.IsFilingAsMarried is true, whatever the
			// local variable's name.
			TaxRateSchedule table = Data.WithholdingTables[marriedFilingSeparately ? MaritalStatus.Married : MaritalStatus.Unmarried];
			Bracket bracket = null;
			ret.Aeic = 0;
			if (wage > 0)
			{
				ret.WithholdingAllowance = Data.PersonalExemption / 12;
				ret.Withholding = table.getTax(wage, out bracket);
				// Allowances are added until withholding is at or below the target, then one is
				// taken back so withholding is at or above it. Example: 600, 500 and 440 for 0, 1
				// and 2 allowances with a target of 450 end at 1 allowance and 500.
				while (ret.Withholding - taxToTry > 0)
				{
					++ret.WithholdingAllowanceCount;
					ret.Withholding = table.getTax(wage - ret.WithholdingAllowanceCount * ret.WithholdingAllowance, out bracket);
				}
				if (ret.WithholdingAllowanceCount > 0)
				{
					--ret.WithholdingAllowanceCount;
					ret.Withholding = table.getTax(wage - ret.WithholdingAllowanceCount * ret.WithholdingAllowance, out bracket);
				}
			}
			else
			{
				ret.Withholding = table.getTax(wage, out bracket);
			}
			// Estimated taxes cover any shortfall, but only when no allowances are claimed.
			ret.EstimatedTaxes = ret.WithholdingAllowanceCount == 0 ? Math.Max(taxToTry - ret.Withholding, (decimal)0) : (decimal)0;

			IUsTaxSettings ourSettings = (IUsTaxSettings)pSettings;
			// Advance EIC needs IncludeAeic, a positive EIC and Year before 2011.
			if (ourSettings.IncludeAeic && ((TaxPackage2015)fedTaxPkg).EIC > 0.0M && Year < 2011)
			{
				MaritalStatus ms = (ourSettings.FilingStatus == FilingStatus.HeadOfHousehold || ourSettings.FilingStatus == FilingStatus.Single) ? MaritalStatus.Unmarried : MaritalStatus.Married;
				ret.Aeic = Data.AeicFormulas[ms].GetCredit(wage);
			}
			else
			{
				ret.Aeic = 0;
			}

			return ret;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Age limits are inclusive: the code tests age &lt;= MaxEicAge, so 18 qualifies.
		/// </summary>
		protected static readonly int MaxEicAge = 18;

		/// <summary>
		/// Inclusive as well: 16 qualifies for the child tax credit and 17 does not.
		/// </summary>
		protected static readonly int MaxCtcAge = 16;

		#endregion
	}
}
