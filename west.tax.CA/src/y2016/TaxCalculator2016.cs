using System;
using System.Collections.Generic;
using west.tax;
using west.support;
using west.tax.us;

namespace west.tax.state.ca.y2016
{
	/// <summary>Base class for California Tax Calculations</summary>
	[TaxCalculatorAttribute(Jurisdiction.CA, 2016)]
	public class TaxCalculator2016 : StateTaxCalculator
	{
		#region Constructors
		/// <summary>
		/// Fixes the tax year at 2016 for both Year and the package it creates.
		/// </summary>
		public TaxCalculator2016(MasterTaxPackage tp,
			ITaxPayer payer,
			ITaxSettings settings,
			Dictionary<Child, IChildSettings> childSettings)
			: base(Jurisdiction.CA, tp, payer, settings, childSettings, 2016)
		{
		}

		/// <summary>
		/// Passes the caller's year to the base, so Year and new packages follow it while the rate
		/// tables still come from TaxData.
		/// </summary>
		public TaxCalculator2016(MasterTaxPackage tp,
			ITaxPayer payer,
			ITaxSettings settings,
			Dictionary<Child, IChildSettings> childSettings,
			int year)
			: base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
		{
		}
		#endregion Constructors: year
		#region Interface Implementation
		/// <summary>
		/// Every instance reads the one object returned by TaxData.GetInstance; Data is virtual, so
		/// a subclass can supply other tables.
		/// </summary>
		public static ITaxData TaxDataClass
		{
			get { return TaxData.GetInstance(); }
		}
		public virtual ITaxData Data
		{
			get { return TaxDataClass; }
		}
		#endregion Interface Implementation
		#region Methods
		#region Calculator Management
		public override west.tax.TaxPackage CreateTaxPackage()
		{
			return new TaxPackage(Year);
		}
		#endregion

		#region Simple Accessors
		/// <summary>
		/// Creates the state package on the master package the first time it is needed, so any step
		/// may be the first to touch it; later reads return that same stored object cast to this
		/// namespace's TaxPackage.
		/// </summary>
		protected TaxPackage catp
		{
			get
			{
				if (MasterTaxPackage.StateTaxPackage == null)
					MasterTaxPackage.StateTaxPackage = new TaxPackage(Year);
				return (TaxPackage)MasterTaxPackage.StateTaxPackage;
			}
		}
		protected IStateTaxSettings caSettings
		{
			get
			{
				return (IStateTaxSettings)Settings;
			}
		}
		/// <summary>
		/// Like catp, creates the federal package on first use; federal AGI, Form 1040 and Schedule
		/// A values are read through it.
		/// </summary>
		protected us.y2016.TaxPackage2016 ustp
		{
			get
			{
				if (MasterTaxPackage.UsTaxPackage == null)
					MasterTaxPackage.UsTaxPackage = new us.y2016.TaxPackage2016(Year);
				return ((us.y2016.TaxPackage2016)mMasterTp.UsTaxPackage);
			}
		}
		protected us.IUsTaxSettings fedSettings
		{
			get
			{
				return caSettings.FederalTaxSettings;
			}
		}
		protected ITaxPayer payer
		{
			get
			{
				return Payer;
			}
		}
		/// <summary>
		/// Looks up this year's thresholds and amounts for the effective state filing status; every
		/// worksheet below calls it again rather than caching the result.
		/// </summary>
		protected FilingStatusData getFsData()
		{
			return Data.FilingStatusData[caSettings.EffectiveStateFilingStatus];
		}
		#endregion

		#region Main Algorithm
		/// <summary>
		/// SDI is computed before the form so it is in the package when liabilities are tallied.
		/// The spouse's SDI is considered only for MFJ settings, and the cast to MfjTaxSettings
		/// relies on IsStateMfj being checked first.
		/// </summary>
		public override MasterTaxPackage Calculate()
		{
			catp.Multiplier = caSettings.StateTaxMultiplier;

			catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
			catp.SpouseCasdiOwed = caSettings.IsStateMfj && ((MfjTaxSettings)caSettings).SpouseSettings.IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;

			calcForm540();
			Dictionary<string, decimal> liability = mMasterTp.StateTaxPackage.PayerLiability;
			calculatePayerLiabilites(ref liability);

			return mMasterTp;
		}

		/// <summary>
		/// Non-positive wages give 0; otherwise wages are capped before the rate is applied.
		/// Example: wages 150,000 with a cap of 100,000 are taxed on 100,000.
		/// </summary>
		protected decimal calculateCasdi(decimal wages)
		{
			return wages > 0 ? Data.CasdiRate * Math.Min(wages, Data.CasdiCap) : 0;
		}

		#region Form 540
		/// <summary>
		/// Fills Form 540 top to bottom, because later lines read earlier ones through h and
		/// through the schedules it calls.
		/// </summary>
		protected void calcForm540()
		{
			Form540 h = catp.F540;
			// Clearing a previously used form keeps values from an earlier run out of this one.
			if (h.Used) h.Clear();
			h.Used = true;

			SetFilingStatus(h);

			bool isMfj = (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint);

			// Two personal exemptions apply for joint or surviving-spouse status unless the
			// federal count method is AutomaticForDependents, which keeps the count at one.
			catp.PersonalExemptions = 1;
			if (fedSettings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents && (isMfj || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse))
				catp.PersonalExemptions = 2;

			// Every status uses the Single per-exemption amount. Joint and qualifying widow(er) filers get twice as much
			// through PersonalExemptions = 2, not through a larger amount.
			decimal personalExemption = Data.FilingStatusData[FilingStatus.Single].PersonalExemption;

			h.line7 = catp.PersonalExemptions * personalExemption;

			// Blindness and age 65 by December 31 of Year each add one Single-amount exemption;
			// the spouse counts only on a joint return.
			int c = 0;
			if (payer.Blind)
				c++;
			if (isMfj && payer.TaxSpouse.Blind)
				c++;
			h.line8 = c * personalExemption;

			c = 0;
			DateTime E = new DateTime(Year, 12, 31);
			if (payer.GetAgeAsOf(E) >= 65) c++;
			if (isMfj && payer.TaxSpouse.GetAgeAsOf(E) >= 65) c++;
			h.line9 = c * personalExemption;

			// Dependent exemptions use the federal effective dependent count plus special
			// exemptions, at the state per-dependent amount.
			h.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * Data.DependentExemption : 0;

			h.line11 = h.SumRangeDec(Form540.L7, Form540.L10);
			h.line12 = payer.Wages;
			h.line13 = ustp.Agi;

			calcSchedCa540();
			SchedCa540 A = (SchedCa540)catp.SchedCa540;

			if (A.line37B < 0)
				h.line16 = Math.Abs(A.line37B);
			else
				h.line14 = A.line37B;
			if (A.line37C < 0)
				h.line14 += Math.Abs(A.line37C);
			else
				h.line16 += A.line37C;

			h.line15 = h.line13 - h.line14;
			h.line17 = h.line15 + h.line16;

			FilingStatusData d = getFsData();
			catp.StandardDeduction = d.StandardDeduction;

			catp.ItemizedDeduction = catp.SchedCa540.line44;

			// Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
			// standard deduction; Itemized always takes the itemized figure.
			if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction)
			 || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
			{
				h.line18 = catp.ItemizedDeduction;
				catp.Itemized = true;
			}
			else
			{
				h.line18 = catp.StandardDeduction;
				catp.Itemized = false;
			}

			// Taxable income is floored at zero before the table lookup, which also reports the
			// bracket through B.
			h.line19 = NotLessThanZero(h.line17 - h.line18);
			Bracket B;
			h.line31 = d.IncomeTaxSchedule.getTax(h.line19, out B);
			catp.IncomeTaxBracket = B;
			h.line32 = h.line13 > d.ExemptionPhaseout ? calcAgiLimitationWorksheet() : h.line11;
			h.line33 = NotLessThanZero(h.line31 - h.line32);
			h.line34 = 0;
			h.line35 = h.line33 + h.line34;

			if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
				h.line40 = Math.Max(0, ustp.F2441.line9) * Data.CdccWorksheet.getRate(h.line17);
			else
				h.line40 = 0;

			if (caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse
				&& caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
			 && testIfQualifiesForJchhCredit()
			 && caSettings.IncludeJchhCredit)
			{
				catp.QualifiesForJchhCredit = true;
				h.line43 = Math.Min(Data.JchhCredit, 0.3M * h.line35);
				catp.Annotate(h.Lines[Form540.L43], "JCHH Credit");
			}
			else
			{
				catp.QualifiesForJchhCredit = false;
				h.line43 = 0;
			}

			h.line44 = 0;
			h.line45 = 0;

			// The renter's credit needs property tax at or below 1,200 and state AGI at or below
			// the status cap, and then pays the status's fixed amount.
			if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && h.line17 <= d.RentersCreditCap)
			{
				catp.QualifiesForRentCredit = true;
				h.line46 = d.RentersCredit;
			}
			else
			{
				catp.QualifiesForRentCredit = false;
				h.line46 = 0;
			}

			h.line47 = h.line40 + h.SumRangeDec(Form540.L43, Form540.L46);
			h.line48 = NotLessThanZero(h.line35 - h.line47);

			h.line61 = calcScheduleP540();

			// The 1% surcharge applies only to taxable income above 1,000,000. Example: line19 =
			// 1,250,000 gives 2,500.
			if (h.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
			{
				h.line62 = (h.line19 - OnePercentSurchargeThreshhold) * 0.01M;
				catp.Annotate(h.Lines[Form540.L63], String.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", OnePercentSurchargeThreshhold, h.line19));
			}
			else
			{
				h.line62 = 0;
			}

			h.line64 = h.line48 + h.SumRangeDec(Form540.L61, Form540.L63);

			h.line71 = 0;
			h.line72 = 0;
			h.line73 = 0;
			h.line74 = 0;

			h.line75 = caSettings.IncludeEarnedIncomeCredit ? calculateEitc() : 0;
			h.line76 = h.SumRangeDec(Form540.L71, Form540.L75);

			h.line91 = 0;

			h.line97 = h.line64 - h.line76;
		}

		/// <summary>
		/// Marks exactly one status checkbox; any other status leaves all five unset.
		/// </summary>
		private void SetFilingStatus(Form540 f540)
		{
			switch (caSettings.EffectiveStateFilingStatus)
			{
				case FilingStatus.Single:
					f540.line1 = true;
					break;
				case FilingStatus.MarriedFilingJoint:
					f540.line2 = true;
					break;
				case FilingStatus.MarriedFilingSeparate:
					f540.line3 = true;
					break;
				case FilingStatus.HeadOfHousehold:
					f540.line4 = true;
					break;
				case FilingStatus.SurvivingSpouse:
					f540.line5 = true;
					break;
			}
		}

		protected decimal calculateEitc()
		{
			if (!qualifiesForEitc())
				return 0;

			Form3514 H = catp.F3514;
			us.y2016.Form1040 F = ustp.F1040;
			if (H.Used) H.Clear();
			H.Used = true;

			H.line1 = false;
			H.line2 = ustp.Agi;
			H.line3 = ustp.EIC;

			if (InvestmentIncomeExceedsThreshold())
				return 0;

			H.line4 = catp.CaEicInvestmentWs.line12;
			H.line13 = catp.F540.line12;
			H.line14 = 0;
			H.line15 = payer.PensionDistributions;
			H.line16 = H.SumRangeDec(Form3514.L13, Form3514.L15);
			return H.line17 = calculateEitcWorksheet();
		}

		/// <summary>
		/// The formula table is indexed by the number of qualifying children, 0 to 3; a subclass
		/// can override the lookup.
		/// </summary>
		protected virtual ICreditFormula getEITCFormula(int numkids)
		{
			return Data.EitcFormulas[numkids];
		}

		/// <summary>
		/// The child count is capped at 3. AGI at or above the formula's phase-out point, or MFS
		/// status, disqualifies the taxpayer.
		/// </summary>
		protected bool qualifiesForEitc()
		{
			int numkids = Math.Min(3, ustp.EffectiveEicCount);
			ICreditFormula f = getEITCFormula(numkids);

			if (ustp.Agi >= f.PhasedOutAt)
				return false;
			if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate)
				return false;

			return true;
		}

		/// <summary>
		/// Computes the credit on earned income and stops if it is zero. If AGI differs from earned
		/// income and is at least IncomeBase, the lesser of the credits on each is kept. Example:
		/// 600 on earned income and 450 on a higher AGI yields 450.
		/// </summary>
		protected decimal calculateEitcWorksheet()
		{
			CaEicWorksheet A = catp.CaEicWs;
			if (A.Used) A.Clear();
			A.Used = true;

			int numkids = Math.Min(3, ustp.EffectiveEicCount);
			ICreditFormula f = getEITCFormula(numkids);

			A.line1 = catp.F3514.line16;
			A.line2 = f.GetRoundedCredit(A.line1);
			if (A.line2 == 0)
				return 0;
			A.line3 = ustp.Agi;
			A.line4 = A.line3 == A.line1;
			if (!A.line4)
			{
				if (A.line3 < f.IncomeBase)
					return A.line6 = A.line2;
				A.line5 = f.GetRoundedCredit(A.line3);
				return A.line6 = Math.Min(A.line5, A.line2);
			}
			return A.line6 = A.line2;
		}

		/// <summary>
		/// Builds investment income from Schedule CA columns (A less B plus C, floored where
		/// shown), stores the comparison with the cap in line13, and returns it; true makes the
		/// EITC zero.
		/// </summary>
		protected bool InvestmentIncomeExceedsThreshold()
		{
			CaEicInvestmentWorksheet I = catp.CaEicInvestmentWs;

			SchedCa540 d = catp.SchedCa540;

			if (I.Used) I.Clear();
			I.Used = true;

			I.line1 = d.line8A + d.line8B;
			I.line2 = 0;
			I.line3 = d.line9aA - d.line9aB + d.line9aC;
			I.line4 = d.line21A - d.line21fB + d.line21fC;
			I.line5 = d.line13A - d.line13B + d.line13C;
			I.line6 = 0;
			I.line7 = NotLessThanZero(I.line5 - I.line6);
			I.line8 = d.line17A - d.line17B + d.line17C;
			I.line9 = NotLessThanZero(d.line21A - d.line21fB + d.line21fC);
			I.line10 = d.line36A - d.line36B + d.line36C;
			I.line11 = NotLessThanZero(I.line9 - I.line10);
			I.line12 = I.SumRangeDec(CaEicInvestmentWorksheet.L1, CaEicInvestmentWorksheet.L4)
			 + I.SumDec(CaEicInvestmentWorksheet.L7, CaEicInvestmentWorksheet.L8, CaEicInvestmentWorksheet.L11)
			 ;
			return I.line13 = I.line12 > Data.EitcInvestmentCap;
		}

		/// <summary>
		/// Qualifies if any non-omitted dependent's custodial share lies between 40% and 60%
		/// inclusive, e.g. 0.50 passes and 0.61 fails; HoH and MFJ never qualify.
		/// </summary>
		protected bool testIfQualifiesForJchhCredit()
		{
			bool qualifies = false;
			if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
				&& caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
			{
				foreach (ITaxDependent child in payer.Dependents.Values)
					if (!child.Omit)
					{
						decimal pct = caSettings.GetCustodialTime(child);
						if (pct >= 0.40M && pct <= 0.60M)
							qualifies = true;
					}
			}
			return qualifies;
		}

		protected void calcSchedCa540()
		{
			FilingStatusData fsd = getFsData();
			us.y2016.Form1040 f1040 = ustp.F1040;
			us.y2016.SchedA A = ustp.SchedA;
			Form540 h = catp.F540;
			SchedCa540 c = catp.SchedCa540;
			if (c.Used) c.Clear();
			c.Used = true;

			c.line7A = f1040.line7;
			c.line8A = f1040.line8a;
			c.line9aA = f1040.line9a;
			c.line10A = c.line10B = f1040.line10;
			c.line11A = f1040.line11;
			c.line12A = f1040.line12;
			c.line13A = f1040.line13;
			c.line14A = f1040.line14;
			c.line15bA = f1040.line15b;
			c.line16bA = f1040.line16b;
			c.line17A = f1040.line17;
			c.line18A = f1040.line18;
			c.line19A = c.line19B = f1040.line19;
			c.line20a = payer.SocialSecurityBenefits;
			c.line20bA = c.line20bB = f1040.line20b;
			c.line21A = f1040.line21;
			c.line21cC = payer.OperatingLosses;
			c.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;
			// The sign of the payer's adjustment picks the column. Example: -300 puts 300 in 7B
			// and 0 in 7C.
			decimal adj = payer.CaAdjustmentToAgi;
			if (adj < 0)
			{
				c.line7B = Math.Abs(adj);
				c.line7C = 0;
			}
			else
			{
				c.line7B = 0;
				c.line7C = adj;
			}
			c.line22A = c.line7A + c.line8A + c.line9aA + c.line10A + c.line11A + c.line12A + c.line13A + c.line14A
				+ c.line15bA + c.line16bA + c.line17A + c.line18A + c.line19A + c.line20bA + c.line21A;
			c.line22B = c.line7B + c.line10B + c.line19B + c.line20bB + c.line21dB;
			c.line22C = c.line7C + c.line21cC;
			c.line23A = c.line23B = f1040.line23;
			c.line24A = f1040.line24;
			c.line25A = c.line25B = f1040.line25;
			c.line26A = f1040.line26;
			c.line27A = f1040.line27;
			c.line27B = 
				NotLessThanZero(f1040.line27 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
			c.line28A = f1040.line28;
			c.line29A = f1040.line29;
			c.line30A = f1040.line30;
			c.line31aA = f1040.line31a;
			c.line32A = f1040.line32;
			c.line33A = f1040.line33;
			c.line34A = c.line34B = f1040.line34;
			c.line35A = c.line35B = f1040.line35;

			c.line36A = c.line23A + c.line24A + c.line25A + c.line26A + c.line27A + c.line28A + c.line29A
				+ c.line30A + c.line31aA + c.line32A + c.line33A + c.line34A + c.line35A;
			c.line36B = c.line23B + c.line24B + c.line25B + c.line27B + c.line34B + c.line35B;

			if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint
				&& Settings.UseDomesticPartnerRules)
			 c.line31aC = payer.CalculateSupportPaid(fedSettings) - f1040.line31a;

			c.line36C = c.line24C + c.line31aC + c.line33C;
			c.line37A = c.line22A - c.line36A;
			c.line37B = c.line22B - c.line36B;
			c.line37C = c.line22C - c.line36C;

			c.line38 = A.SumDec(us.y2016.SchedA.L4, us.y2016.SchedA.L9,
				us.y2016.SchedA.L15, us.y2016.SchedA.L19, us.y2016.SchedA.L20, us.y2016.SchedA.L27, us.y2016.SchedA.L28);
			c.line39 = A.line5 + A.line8;
			c.line40 = c.line38 - c.line39;

			c.line41 = payer.CaAdjustmentToItemizedDeductions;
			if (A.line1 > 0)
				c.line41 += NotLessThanZero(A.line1 - A.line2 * 0.075M) - NotLessThanZero(A.line4);

			c.line42 = c.line40 + c.line41;

			if (h.line13 > fsd.ItemizedDeductionPhaseout)
				c.line43 = calcItemizedDeductionWs();
			else
				c.line43 = c.line42;
			c.line44 = Math.Max(c.line43, fsd.StandardDeduction);
		}

		/// <summary>
		/// Interest is capped at 2,500 and reduced over a 15,000 range (30,000 joint) above 60,000
		/// (120,000 joint), with the ratio rounded to three places and capped at 1. Example: single
		/// MAGI of 67,500 gives a ratio of 0.5.
		/// </summary>
		protected decimal calculateStudentInterestWorksheet()
		{
			StudentLoanWS I = catp.StudentLoanWS;

			FilingStatusData fsd = getFsData();

			I.Clear();
			I.Used = true;

			I.line1 = catp.SchedCa540.line33A;
			if (I.line1 == 0)
				return 0;
			I.line2 = Math.Min(2500M, payer.StudentLoanInterest);
			I.line3 = ustp.F1040.line33 + ustp.Agi;
			I.line4 = 0;
			I.line5 = I.line3 - I.line4;
			I.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000M : 60000M;
			if (I.line5 > I.line6)
			{
				I.line7 = I.line5 - I.line6;
				decimal C = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000M : 15000M;
				I.line8 = Math.Min(1.000M, Math.Round(I.line7 / C, 3));
				I.line9 = I.line2 * I.line8;
			}
			else
			{
				I.line9 = 0;
			}
			I.line10 = I.line2 - I.line9;
			return I.line11 = Math.Max(I.line10 - I.line1, 0.0M);
		}

		protected decimal calcAgiLimitationWorksheet()
		{
			Form540 h = catp.F540;

			decimal threshhold = getFsData().ItemizedDeductionPhaseout;
			decimal dist_steps = west.util.Math.RoundUp((h.line13 - threshhold) / (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250M : 2500M), 1M);

			decimal a_amt = dist_steps * 6;

			decimal personal_deduction = (h.line7 + h.line8 + h.line9) / Data.FilingStatusData[FilingStatus.Single].PersonalExemption * a_amt;
			decimal a = h.line7 + h.line8 + h.line9;
			decimal b = NotLessThanZero(a - personal_deduction);
			decimal child_deduction = ustp.EffectiveDependentCount * a_amt;
			decimal c = h.line10;
			decimal d = NotLessThanZero(c - child_deduction);
			return b + d;
		}

		/// <summary>
		/// The AMTI at which a 25% reduction uses up the whole exemption. Example: exemption 80,000
		/// with phaseout 300,000 gives 620,000.
		/// </summary>
		protected decimal MaxAmtExemptionPhaseout
		{
			get
			{
				FilingStatusData fsd = getFsData();
				return fsd.AmtExemptionPhaseout + fsd.AmtExemption / 0.25M;
			}
		}

		protected decimal calcScheduleP540()
		{
			FilingStatusData fsd = getFsData();

			us.y2016.SchedA A = ustp.SchedA;

			SchedP540 P = catp.SchedP540;
			SchedCa540 d = catp.SchedCa540;

			Form540 h = catp.F540;

			if (P.Used) P.Clear();
			P.Used = true;

			if (catp.Itemized)
			{
				P.line1 = 0;
				P.line2 = Math.Min(A.line4, ustp.Agi * 0.025M);
				P.line3 = payer.PropertyTax;
				P.line4 = payer.AmtMortgageInterestAjustment;
				P.line5 = A.line26;
			}
			else
			{
				P.line1 = catp.StandardDeduction;
			}
			P.line7 = payer.AmtInvestmentInterestExpense;
			P.line8 = payer.AmtPost1986Depreciation;
			P.line9 = payer.AmtOtherAdjustments;
			P.line10 = payer.AmtExcerciseOfIso;
			P.line11 = payer.AmtPassiveActivities;
			P.line12 = payer.AmtEstatesAndTrusts;
			P.line13l = payer.AmtPrivateActivityBondInterest;
			P.line13j = payer.AmtResearchAndExperimentalCosts;
			P.line13 = P.SumRangeDec(SchedP540.L13a, SchedP540.L13l);
			P.line14 = P.SumRangeDec(SchedP540.L1, SchedP540.L12) + P.line13;
			P.line15 =  
				h.line19 == 0 ? 
					h.line17 - h.line18 
						: h.line19;

			P.line16 = d.line21dB + d.line21eB;
			P.line17 = payer.CaAmtIncomeExclusion;
			if (ustp.Agi > fsd.ItemizedDeductionPhaseout && catp.Itemized)
				P.line18 = - catp.F540ItemDeducWs.line9;
			else
				P.line18 = 0;
			P.line19 = P.SumRangeDec(SchedP540.L14, SchedP540.L18);
			P.line20 = Math.Min(0.9M * P.line19, payer.CaAmtNetOperatingLoss);
			P.line21 = P.line19 - P.line20;

			// For MFS filers above the full phaseout point, AMTI is increased by the AMTI
			// worksheet before the exemption is computed.
			if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate
				&& P.line21 > MaxAmtExemptionPhaseout)
			{
				P.line21 = calcForm540AmtiWs();
			}

			if (P.line21 > fsd.AmtExemptionPhaseout)
			{
				P.line22 = calcForm540AmtExemptWs();
			}
			else
			{
				P.line22 = fsd.AmtExemption;
			}
			P.line23 = NotLessThanZero(P.line21 - P.line22);
			P.line24 = P.line23 * Data.AmtRate;
			P.line25 = catp.F540.line31;
			return P.line26 = NotLessThanZero(P.line24 - P.line25);
		}

		/// <summary>
		/// Cuts the exemption by 25% of AMTI above the phaseout, floored at zero. Example: 80,000
		/// exemption, 300,000 phaseout and 340,000 AMTI give 70,000.
		/// </summary>
		protected decimal calcForm540AmtExemptWs()
		{
			TaxPackage pkg = (TaxPackage)mMasterTp.StateTaxPackage;
			AmtExemptWs W = pkg.AmtExemptWs;
			FilingStatusData fsd = getFsData();
			if (W.Used) W.Clear();
			W.Used = true;

			W.line1 = fsd.AmtExemption;
			W.line2 = pkg.SchedP540.line21;
			W.line3 = fsd.AmtExemptionPhaseout;
			W.line4 = NotLessThanZero(W.line2 - W.line3);
			W.line5 = W.line4 * 0.25M;
			return W.line6 = NotLessThanZero(W.line1 - W.line5);
		}

		protected decimal calcForm540AmtiWs()
		{
			TaxPackage pkg = (TaxPackage)mMasterTp.StateTaxPackage;
			AmtiWs W = pkg.AmtiWs;
			FilingStatusData fsd = getFsData();
			if (W.Used) W.Clear();
			W.Used = true;
			W.line1 = pkg.SchedP540.line21;
			W.line2 = MaxAmtExemptionPhaseout;
			W.line3 = W.line1 - W.line2;
			W.line4 = W.line3 * 0.25M;
			W.line5 = Math.Min(W.line4, fsd.AmtExemption);
			return W.line6 = W.line1 + W.line5;
		}

		/// <summary>
		/// The reduction is the lesser of 80% of the deductions subject to the limit and 6% of AGI
		/// over the phaseout. Example: 50,000 total, 10,000 excluded and AGI 100,000 over the
		/// phaseout give min(32,000, 6,000) and a result of 44,000.
		/// </summary>
		protected decimal calcItemizedDeductionWs()
		{
			FilingStatusData fsd = getFsData();

			us.y2016.SchedA A = ustp.SchedA;
			Form540ItemDeducWs W = catp.F540ItemDeducWs;
			if (W.Used) W.Clear();
			W.Used = true;

			W.line1 = catp.SchedCa540.line42;
			W.line2 = A.line4 + A.line14 + A.line20 + A.line28;
			W.line3 = W.line1 - W.line2;
			if (W.line3 <= 0)
				return W.line1;

			W.line4 = W.line3 * 0.8M;
			W.line5 = catp.F540.line13;
			W.line6 = fsd.ItemizedDeductionPhaseout;
			W.line7 = W.line5 - W.line6;
			if (W.line7 <= 0)
				return W.line1;

			W.line8 = W.line7 * 0.06M;
			W.line9 = Math.Min(W.line4, W.line8);
			return W.line10 = W.line1 - W.line9;
		}
		
		/// <summary>
		/// MFJ uses Married1 below two allowances and Married2 otherwise; MFS and any other status
		/// fall to Single.
		/// </summary>
		protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances)
		{
			switch (status)
			{
				case FilingStatus.Single:
					return WitholdingCategory.Single;
				case FilingStatus.MarriedFilingSeparate:
					return WitholdingCategory.Single;
				case FilingStatus.HeadOfHousehold:
					return WitholdingCategory.HeadOfHousehold;
				case FilingStatus.MarriedFilingJoint:
					{
						return allowances < 2 ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
					}
				default:
					return WitholdingCategory.Single;
			}
		}
		/// <summary>
		/// Monthly income at or below the low-income level withholds nothing. Above it, the
		/// standard deduction is taken, the table tax computed (MFS and surviving spouse use the
		/// Single table), and allowance credits subtracted, floored at zero.
		/// </summary>
		protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
		{
			if (income <= 0)
				return 0;

			WitholdingCategory wc = fsToDeductStatus(fs, allowances);
			decimal low_income_exempt_level = Data.LowIncExempt[wc];
			Bracket dummy = null;
			if (income > low_income_exempt_level)
			{
				decimal deduction = Data.WhStandardDeduction[wc];
				income -= deduction;
				FilingStatus fs2 = fs;
				if (fs == FilingStatus.MarriedFilingSeparate || fs == FilingStatus.SurvivingSpouse)
					fs2 = FilingStatus.Single;
				decimal wh_tax = Data.WithholdingTables[fs2].getTax(income, out dummy);
				decimal total_dep_exempt = allowances * Data.ExemptAllow;
				return Math.Max(wh_tax - total_dep_exempt, 0);
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Raises the allowance count until withholding no longer exceeds the target monthly tax,
		/// then steps back one so withholding stays just above the target. The target is floored at
		/// zero. Estimated taxes cover any shortfall only when no allowances are used.
		/// </summary>
		public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
		{
			WithholdingDetails rc = new WithholdingDetails();

			rc.WithholdingAllowance = 0;
			rc.WithholdingAllowanceCount = 0;
			rc.Withholding = 0;

			decimal annualWages = p.Wages;
			decimal monthlyIncome = annualWages / 12;
			decimal monthlyIncomeTax = Math.Max(targetAnnualIncomeTax / 12, 0);
			if (annualWages > 0)
			{
				rc.Withholding = calculateWithholding(
					((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
					monthlyIncome,
					rc.WithholdingAllowanceCount);
				while (rc.Withholding - monthlyIncomeTax > 0)
				{
					rc.WithholdingAllowanceCount++;
					rc.Withholding = calculateWithholding(
						((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
						monthlyIncome,
						rc.WithholdingAllowanceCount);
				}
				if (rc.WithholdingAllowanceCount > 0)
				{
					rc.WithholdingAllowanceCount--;
					rc.Withholding = calculateWithholding(
						((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
						monthlyIncome,
						rc.WithholdingAllowanceCount);
				}
			}
			else
				rc.Withholding = 0;

			rc.EstimatedTaxes = rc.WithholdingAllowanceCount == 0 ? Math.Max(monthlyIncomeTax - rc.Withholding, 0) : 0;
			return rc;
		}

		/// <summary>
		/// Uses the caller's allowance count as given. Estimated taxes cover the monthly shortfall
		/// against the target only when that count is zero.
		/// </summary>
		public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
		{
			WithholdingDetails rc = new WithholdingDetails();

			rc.WithholdingAllowance = 0;
			rc.WithholdingAllowanceCount = allowances;

			decimal monthlyIncome = p.Wages / 12;
			rc.Withholding = calculateWithholding(
				((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
				monthlyIncome,
				rc.WithholdingAllowanceCount);

			rc.EstimatedTaxes = rc.WithholdingAllowanceCount == 0 ? Math.Max((targetAnnualTaxes / 12) - rc.Withholding, 0) : 0;
			return rc;
		}
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Taxable income above this amount is subject to the 1% surcharge.
		/// </summary>
		protected static readonly decimal OnePercentSurchargeThreshhold = new decimal(1000000);
		/// <summary>
		/// Property tax above this amount disqualifies the renter's credit.
		/// </summary>
		protected static readonly decimal sRentersCreditPropertyTaxThreshhold = new decimal(1200);
	}
}
