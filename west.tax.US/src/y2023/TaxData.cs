/*
 * Holds the 2023 US tax figures that the rest of the program reads through the ITaxData
 * properties: payroll and self-employment rates, credit limits, capital gains thresholds, EIC and
 * CDCC tables, monthly withholding schedules, and per-filing-status brackets and limits. The
 * protected constructor sets these values. GetInstance builds one object on its first call and
 * caches it, and every later call returns that same object. Each property is a plain get/set over
 * a protected field, so a setter call or an in-place edit to a returned dictionary or array
 * changes the figures for every caller. The collection fields get empty dictionaries from their
 * initializers before the constructor body runs, which is why the constructor can index into them
 * directly.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2023
{
	/// <summary>
	/// The constructor is protected, so code outside this class and its subclasses gets the figures
	/// through GetInstance, not through new.
	/// </summary>
	public class TaxData : ITaxData
	{
		// Begin TaxData interface
		public decimal SelfEmpNetMult{
			get{return mSelfEmpNetMult;}
			set{mSelfEmpNetMult = value;}
		}

		public decimal SelfEmpHeaInsDed{
			get{return mSelfEmpHeaInsDed;}
			set{mSelfEmpHeaInsDed = value;}
		}

		public decimal MFSMax15RateCapitalGains{
			get{return mMFSMax15RateCapitalGains;}
			set{mMFSMax15RateCapitalGains = value;}
		}

		public decimal CtcRefundThreshhold{
			get{return mCtcRefundThreshhold;}
			set{mCtcRefundThreshhold = value;}
		}

		public decimal EicInvestCap{
			get{return mEicInvestCap;}
			set{mEicInvestCap = value;}
		}

		/// <summary>
		/// Keyed by integer, and the constructor fills keys 0 through 3. Each formula's
		/// EarnedIncomeCap is a second dictionary keyed by MaritalStatus, so a full lookup needs
		/// both keys. An indexer lookup with any other int key throws KeyNotFoundException.
		/// </summary>
		public Dictionary<int,EarnedIncomeCreditFormula> EicFormulas{
			get{return mEicFormulas;}
			set{mEicFormulas = value;}
		}

		public decimal QbiThresholdMFS{
			get{return mQbiThresholdMFS;}
			set{mQbiThresholdMFS = value;}
		}

		/// <summary>
		/// CccBase and CccRate are paired by index. The constructor gives each two entries, 3000
		/// with 0.35 and 6000 with 0.35, so the two arrays must keep the same length if either is
		/// replaced.
		/// </summary>
		public decimal[] CccBase{
			get{return mCccBase;}
			set{mCccBase = value;}
		}

		public decimal[] CccRate{
			get{return mCccRate;}
			set{mCccRate = value;}
		}

		public decimal MedicalDeductionCap{
			get{return mMedicalDeductionCap;}
			set{mMedicalDeductionCap = value;}
		}

		public decimal SelfEmpFloor{
			get{return mSelfEmpFloor;}
			set{mSelfEmpFloor = value;}
		}

		/// <summary>
		/// Keyed by MaritalStatus, with only Unmarried and Married entries. Per the constructor's
		/// notes, the amounts in these schedules are monthly.
		/// </summary>
		public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables{
			get{return mWithholdingTables;}
			set{mWithholdingTables = value;}
		}

		public decimal MedicareSelfEmpRate{
			get{return mMedicareSelfEmpRate;}
			set{mMedicareSelfEmpRate = value;}
		}

		public decimal StuLoanIntDedMFJ{
			get{return mStuLoanIntDedMFJ;}
			set{mStuLoanIntDedMFJ = value;}
		}

		public decimal HOHMax15RateCapitalGains{
			get{return mHOHMax15RateCapitalGains;}
			set{mHOHMax15RateCapitalGains = value;}
		}

		public decimal ElderlyBlindStdExemptionUnmarried{
			get{return mElderlyBlindStdExemptionUnmarried;}
			set{mElderlyBlindStdExemptionUnmarried = value;}
		}

		public decimal SingleMax15RateCapitalGains{
			get{return mSingleMax15RateCapitalGains;}
			set{mSingleMax15RateCapitalGains = value;}
		}

		/// <summary>
		/// The constructor sets this to exactly twice EducatorExpenseMax (600 against 300).
		/// </summary>
		public decimal EducatorExpenseMaxMFJ{
			get{return mEducatorExpenseMaxMFJ;}
			set{mEducatorExpenseMaxMFJ = value;}
		}

		public decimal ElderlyBlindStdExemptionMarried{
			get{return mElderlyBlindStdExemptionMarried;}
			set{mElderlyBlindStdExemptionMarried = value;}
		}

		public decimal SingleMax0RateCapitalGains{
			get{return mSingleMax0RateCapitalGains;}
			set{mSingleMax0RateCapitalGains = value;}
		}

		/// <summary>
		/// The constructor builds sixteen brackets. The rate is 0.35 from 0, then 0.34 at 15000,
		/// and it drops by 0.01 at each further 2000 step until it reaches 0.20 at 43000.
		/// </summary>
		public TaxRateSchedule Cdcc{
			get{return mCdcc;}
			set{mCdcc = value;}
		}

		public decimal SelfEmpRate{
			get{return mSelfEmpRate;}
			set{mSelfEmpRate = value;}
		}

		public decimal EducatorExpenseMax{
			get{return mEducatorExpenseMax;}
			set{mEducatorExpenseMax = value;}
		}

		public decimal FicaBasis{
			get{return mFicaBasis;}
			set{mFicaBasis = value;}
		}

		public decimal StuLoanIntDedSingle{
			get{return mStuLoanIntDedSingle;}
			set{mStuLoanIntDedSingle = value;}
		}

		public decimal MFJMax15RateCapitalGains{
			get{return mMFJMax15RateCapitalGains;}
			set{mMFJMax15RateCapitalGains = value;}
		}

		/// <summary>
		/// In every filing-status entry built by the constructor, ExemptionCap exceeds
		/// ExemptionPhaseout by 122500 (Single: 432800 − 310300). For MarriedFilingSeparate the gap
		/// is half that, 61250 (247300 − 186050).
		/// </summary>
		public decimal PersonalExemption{
			get{return mPersonalExemption;}
			set{mPersonalExemption = value;}
		}

		public decimal FicaRate{
			get{return mFicaRate;}
			set{mFicaRate = value;}
		}

		public decimal MFJMax0RateCapitalGains{
			get{return mMFJMax0RateCapitalGains;}
			set{mMFJMax0RateCapitalGains = value;}
		}

		/// <summary>
		/// Returns the live dictionary, not a copy, so the constructor's FilingStatusData[...]
		/// assignments and any caller edits go straight into mFilingStatusData. Entries exist for
		/// Single, MarriedFilingJoint, MarriedFilingSeparate and HeadOfHousehold.
		/// MarriedFilingJoint bracket amounts are twice the Single ones up to the 0.35 bracket
		/// (231250 × 2 = 462500). The MarriedFilingSeparate top bracket, 346875, is half the
		/// MarriedFilingJoint 693750.
		/// </summary>
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData{
			get{return mFilingStatusData;}
			set{mFilingStatusData = value;}
		}

		public decimal CtcCredit{
			get{return mCtcCredit;}
			set{mCtcCredit = value;}
		}

		public decimal Urecap1250GainsRate{
			get{return mUrecap1250GainsRate;}
			set{mUrecap1250GainsRate = value;}
		}

		public decimal RefundableCTC{
			get{return mRefundableCTC;}
			set{mRefundableCTC = value;}
		}

		public decimal CtcRefundRate{
			get{return mCtcRefundRate;}
			set{mCtcRefundRate = value;}
		}

		public Dictionary<MaritalStatus, CreditFormula> AeicFormulas{
			get{return mAeicFormulas;}
			set{mAeicFormulas = value;}
		}

		public decimal WithholdingAllowance{
			get{return mWithholdingAllowance;}
			set{mWithholdingAllowance = value;}
		}

		public decimal HOHMax0RateCapitalGains{
			get{return mHOHMax0RateCapitalGains;}
			set{mHOHMax0RateCapitalGains = value;}
		}

		public decimal MedicareWageRate{
			get{return mMedicareWageRate;}
			set{mMedicareWageRate = value;}
		}

		public decimal MFSMax0RateCapitalGains{
			get{return mMFSMax0RateCapitalGains;}
			set{mMFSMax0RateCapitalGains = value;}
		}
		/// <summary>
		/// The cached object handed out by GetInstance. It stays null until the first call, and
		/// nothing in this class resets it.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		protected decimal mSelfEmpNetMult;
		protected decimal mSelfEmpHeaInsDed;
		protected decimal mMFSMax15RateCapitalGains;
		protected decimal mCtcRefundThreshhold;
		protected decimal mEicInvestCap;
		/// <summary>
		/// Created here so the constructor can assign keys 3, 2, 1 and 0 directly without
		/// allocating the dictionary first.
		/// </summary>
		protected Dictionary<int,EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, west.tax.EarnedIncomeCreditFormula>();
		protected decimal mQbiThresholdMFS;
		protected decimal[] mCccBase = new decimal[]{};
		protected decimal[] mCccRate = new decimal[]{ new decimal(2.0) };
		protected decimal mMedicalDeductionCap;
		protected decimal mSelfEmpFloor;
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		protected decimal mMedicareSelfEmpRate;
		protected decimal mStuLoanIntDedMFJ;
		protected decimal mHOHMax15RateCapitalGains;
		protected decimal mElderlyBlindStdExemptionUnmarried;
		protected decimal mSingleMax15RateCapitalGains;
		protected decimal mEducatorExpenseMaxMFJ;
		protected decimal mElderlyBlindStdExemptionMarried;
		protected decimal mSingleMax0RateCapitalGains;
		protected TaxRateSchedule mCdcc;
		protected decimal mSelfEmpRate;
		protected decimal mEducatorExpenseMax;
		protected decimal mFicaBasis;
		protected decimal mStuLoanIntDedSingle;
		protected decimal mMFJMax15RateCapitalGains;
		protected decimal mPersonalExemption;
		protected decimal mFicaRate;
		protected decimal mMFJMax0RateCapitalGains;
		/// <summary>
		/// Field initializers run before the constructor body, so this dictionary already exists
		/// when the constructor writes through the FilingStatusData property.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mCtcCredit;
		protected decimal mUrecap1250GainsRate;
		protected decimal mRefundableCTC;
		protected decimal mCtcRefundRate;
		protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, west.tax.CreditFormula>();
		protected decimal mWithholdingAllowance;
		protected decimal mHOHMax0RateCapitalGains;
		protected decimal mMedicareWageRate;
		protected decimal mMFSMax0RateCapitalGains;
		// End TaxData interface

		protected TaxData
			()
			{
			// At this basis, FicaRate gives 160200 × 0.062 = 9932.40.
			mFicaBasis = new decimal(160200.0);		// per SSA 2024-11-14
			mFicaRate = new decimal(0.062);
			// Twice FicaRate (2 × 0.062 = 0.124). MedicareSelfEmpRate below repeats this doubling
			// for Medicare.
			mSelfEmpRate = new decimal(0.124);
			mSelfEmpFloor = new decimal(400.00);
			// 0.9235 equals 1 − (0.124 + 0.029) / 2, that is, one minus half of SelfEmpRate plus
			// MedicareSelfEmpRate. It is a literal, so changing either rate does not update it.
			mSelfEmpNetMult = new decimal(0.9235);
			mSelfEmpHeaInsDed = new decimal(1.0);
			mMedicalDeductionCap = new decimal(0.075);
			mMedicareWageRate = new decimal(0.0145);
			mMedicareSelfEmpRate = new decimal(0.029); // MedicareSelfEmpRate = 2.9%, 2 * Medicare Wage Rate
			mPersonalExemption = new decimal(4050.00);
			mCtcCredit = new decimal(2000.00);		// 2023-09-11 per Per "Tax Cuts and Jobs Act Tax Extenders and Disaster Tax Relief Act of 2021"
			mCtcRefundThreshhold = new decimal(2500.00);
			mCtcRefundRate = new decimal(0.15);
			mElderlyBlindStdExemptionUnmarried = new decimal(1850);
			mElderlyBlindStdExemptionMarried = new decimal(1500);
			mUrecap1250GainsRate = new decimal(0.25);
			mEicInvestCap = new decimal(11000.00);
			// Both arrays are rebuilt together with two entries each, so index 0 and index 1 line
			// up across CccBase and CccRate.
			mCccBase = new decimal[]{ new decimal(3000.00), new decimal(6000.00) };
			mCccRate = new decimal[]{ new decimal(0.35), new decimal(0.35) };
			mStuLoanIntDedSingle = new decimal(75000.00);		// 2023-09-11 per 2024 IRS Pub 970 
			mStuLoanIntDedMFJ = new decimal(155000.00);
			mEducatorExpenseMax = new decimal(300.00);
			mEducatorExpenseMaxMFJ = new decimal(600.00);
			mRefundableCTC = new decimal(1600.00);
			// The same amount at which the Single and MarriedFilingSeparate income tax schedules
			// below switch to the 0.32 rate.
			mQbiThresholdMFS = new decimal(182100.00);		// 2023-10-26 per rev.proc. 2022-38
			// capital gains base amounts (for AMT calculation)
			mMFJMax0RateCapitalGains = new decimal(89250.00);
			// The MFJ 0-rate limit of 89250 is exactly twice the Single 44625. MFS shares the
			// Single 0-rate limit, and each 15-rate limit is set as its own literal.
			mMFJMax15RateCapitalGains = new decimal(553850.00);
			mHOHMax0RateCapitalGains = new decimal(59750.00);
			mHOHMax15RateCapitalGains = new decimal(523050.00);
			mSingleMax0RateCapitalGains = new decimal(44625.00);
			mSingleMax15RateCapitalGains = new decimal(492300.00);
			mMFSMax0RateCapitalGains = new decimal(44625.00);
			mMFSMax15RateCapitalGains = new decimal(276900.00);
			mWithholdingAllowance = new decimal(4610.89);	// 2023-09-11 per https://www.irs.gov/instructions/i1040esp#en_US_2023_linkid_6WaR7UTP

			// 2023 Standard EIC Tables
			mEicFormulas[3] = new EarnedIncomeCreditFormula
				{
				PhaseInRate = new decimal(0.45),
				PhaseOutRate = new decimal(0.2106),
				MaxCredit = new decimal(7430.00),
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
					{
					{MaritalStatus.Unmarried, new decimal(56838.0)},
					{MaritalStatus.Married, new decimal(63398.0)}
					}
				};

			// Keys 3, 2 and 1 each keep the Married cap 6560 above the Unmarried cap, for example
			// 59478 − 52918 = 6560 here. Key 0 below uses a gap of 6570 instead (24210 − 17640).
			mEicFormulas[2] = new EarnedIncomeCreditFormula
				{
				PhaseInRate = new decimal(0.4),
				PhaseOutRate = new decimal(0.2106),
				MaxCredit = new decimal(6604.00),
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
					{
					{MaritalStatus.Unmarried, new decimal(52918.0)},
					{MaritalStatus.Married, new decimal(59478.0)}
					}
				};

			mEicFormulas[1] = new EarnedIncomeCreditFormula
				{
				PhaseInRate = new decimal(0.34),
				PhaseOutRate = new decimal(0.1598),
				MaxCredit = new decimal(3995.00),
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
					{
					{MaritalStatus.Unmarried, new decimal(46560.0)},
					{MaritalStatus.Married, new decimal(53120.0)}
					}
				};
			
			// Key 0 uses the same 0.0765 rate to phase in and to phase out. That rate equals
			// FicaRate plus MedicareWageRate (0.062 + 0.0145), and its MaxCredit of 600 is far
			// below that of the other keys.
			mEicFormulas[0] = new EarnedIncomeCreditFormula
				{
				PhaseInRate = new decimal(0.0765),
				PhaseOutRate = new decimal(0.0765),
				MaxCredit = new decimal(600.00),
				EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
					{
					{MaritalStatus.Unmarried, new decimal(17640.0)},
					{MaritalStatus.Married, new decimal(24210.0)}
					}
				};
			// CDCC
			mCdcc = new TaxRateSchedule(new Bracket[]{
				new Bracket(new decimal(0.0), new decimal(0.35)),
				new Bracket(new decimal(15000.0), new decimal(0.34)),
				new Bracket(new decimal(17000.0), new decimal(0.33)),
				new Bracket(new decimal(19000.0), new decimal(0.32)),
				new Bracket(new decimal(21000.0), new decimal(0.31)),
				new Bracket(new decimal(23000.0), new decimal(0.30)),
				new Bracket(new decimal(25000.0), new decimal(0.29)),
				new Bracket(new decimal(27000.0), new decimal(0.28)),
				new Bracket(new decimal(29000.0), new decimal(0.27)),
				new Bracket(new decimal(31000.0), new decimal(0.26)),
				new Bracket(new decimal(33000.0), new decimal(0.25)),
				new Bracket(new decimal(35000.0), new decimal(0.24)),
				new Bracket(new decimal(37000.0), new decimal(0.23)),
				new Bracket(new decimal(39000.0), new decimal(0.22)),
				new Bracket(new decimal(41000.0), new decimal(0.21)),
				new Bracket(new decimal(43000.0), new decimal(0.20))
				});

			// Withholding Tables, based on Monthly Pay Dates
			// 2023-11-10 Note that this up-to-date info is for people who fill out new W4 (2020 forward) and follow steps 1b&2 ONLY:
			// https://www.irs.gov/pub/irs-pdf/p15t.pdf 
			decimal kMonthlyMAGui = new decimal(438.00);
			// kMonthlyMAGui and kMonthlyMAG serve only as the second and third bracket amounts of
			// the Unmarried table. The Married table writes all its amounts inline.
			decimal kMonthlyMAG = new decimal(1354.00);
			
			// Eight entries with rising amounts. The first pairs 0 with a 0.0 rate, so the 0.10
			// rate first appears at kMonthlyMAGui (438), and the table ends at 0.37 from 48615.
			mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]{
				new Bracket(new decimal(0.0), new decimal(0.0)),
				new Bracket(kMonthlyMAGui, new decimal(0.10)),
				new Bracket(kMonthlyMAG, new decimal(0.12)),
				new Bracket(new decimal(4165.00), new decimal(0.22)),
				new Bracket(new decimal(8385.00), new decimal(0.24)),
				new Bracket(new decimal(15613.00), new decimal(0.32)),
				new Bracket(new decimal(19708.00), new decimal(0.35)),
				new Bracket(new decimal(48615.00), new decimal(0.37))
				});
			

			// Uses the same eight-rate ladder as Unmarried (0, 0.10, 0.12, 0.22, 0.24, 0.32, 0.35,
			// 0.37) with higher amounts. For example, the 0.10 entry starts at 1233 against 438
			// for Unmarried.
			mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]{
				new Bracket(new decimal(0.0), new decimal(0.0)),
				new Bracket(new decimal(1233.00), new decimal(0.10)),
				new Bracket(new decimal(3067.00), new decimal(0.12)),
				new Bracket(new decimal(8688.00), new decimal(0.22)),
				new Bracket(new decimal(17129.00), new decimal(0.24)),
				new Bracket(new decimal(31583.00), new decimal(0.32)),
				new Bracket(new decimal(39775.00), new decimal(0.35)),
				new Bracket(new decimal(59046.00), new decimal(0.37))
				});
		
			// Assigned unchanged to ItemDedThresh in all four filing-status entries below, so
			// changing it here changes every one of them. In each of those entries, AmtCeiling −
			// AmtPhaseoutStart is exactly four times AmtExemption (Single: 903350 − 578150 =
			// 325200 = 4 × 81300). AmtLine30Reduction is 2% of AmtLine30Cap (220700 × 0.02 = 4414;
			// MFS 110350 × 0.02 = 2207).
			decimal kItemDedThresh = new decimal(10476658150.0);

			// 2023 Filing Status Limitations
			// Single
			FilingStatusData[FilingStatus.Single] = 
				new FilingStatusData
				{
					AmtPhaseoutStart = new decimal(578150.00),		// no Qualified dividento + Schedule D
					FicaWkshtLine10 = new decimal(9000.00),
					AmtCeiling = new decimal(903350.00),
					AmtExemption = new decimal(81300.00),
					ItemDedThresh = kItemDedThresh,
					CtcPhaseout = new decimal(200000.00),			// based on IRS Pub 970
					FicaWkshtLine8 = new decimal(25000.00),
					StandardDeduction = new decimal(13850.00),		// per Rev. Proc. 2022-38
					CapitalLossCap = new decimal(3000.00),
					ExemptionCap = new decimal(432800.00),			// per Rev. Proc. 2022-38
					ExemptionPhaseout = new decimal(310300.00),		// per Rev. Proc. 2022-38
					AmtLine30Cap = new decimal(220700.00),
					AmtLine30Reduction = new decimal(4414.00),		// 25% * (line 29 - line 30 ) added back in
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
						// per Rev. Proc. 2023-15
						new Bracket(new decimal(0.0), new decimal(0.10)),
						new Bracket(new decimal(11000.00), new decimal(0.12)),
						new Bracket(new decimal(44725.00), new decimal(0.22)),
						new Bracket(new decimal(95375.00), new decimal(0.24)),
						new Bracket(new decimal(182100.00), new decimal(0.32)),
						new Bracket(new decimal(231250.00), new decimal(0.35)),
						new Bracket(new decimal(578125.00), new decimal(0.37))
						}),
					AdditionalMedicareBracket = new Bracket(new decimal(200000.00), new decimal(0.009)),
					UnearnedIncomeMedicareContributionBracket = new Bracket(new decimal(200000.00), new decimal(0.038))
				};
		
			// Married Filing Jointly
			FilingStatusData[FilingStatus.MarriedFilingJoint] = 
				new FilingStatusData
				{
					AmtPhaseoutStart = new decimal(1156300.00),		// no Qualified dividento + Schedule D
					FicaWkshtLine10 = new decimal(12000.00),
					AmtCeiling = new decimal(1662300.00),
					AmtExemption = new decimal(126500.00),
					ItemDedThresh = kItemDedThresh,
					CtcPhaseout = new decimal(400000.00),
					FicaWkshtLine8 = new decimal(32000.00),
					StandardDeduction = new decimal(27700.00),		// per Rev. Proc. 2022-38
					CapitalLossCap = new decimal(3000.00),
					ExemptionCap = new decimal(494850.00),			// per Rev. Proc. 2022-38
					ExemptionPhaseout = new decimal(372350.00),		// per Rev. Proc. 2022-38
					AmtLine30Cap = new decimal(220700.00),
					AmtLine30Reduction = new decimal(4414.00),		// 25% * (line 29 - line 30 ) added back in
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
						// per Rev. Proc. 2023-15
						new Bracket(new decimal(0.0), new decimal(0.10)),
						new Bracket(new decimal(22000.00), new decimal(0.12)),
						new Bracket(new decimal(89450.00), new decimal(0.22)),
						new Bracket(new decimal(190750.00), new decimal(0.24)),
						new Bracket(new decimal(364200.00), new decimal(0.32)),
						new Bracket(new decimal(462500.00), new decimal(0.35)),
						new Bracket(new decimal(693750.00), new decimal(0.37))
						}),
					AdditionalMedicareBracket = new Bracket(new decimal(250000.00), new decimal(0.009)),
					UnearnedIncomeMedicareContributionBracket = new Bracket(new decimal(250000.00), new decimal(0.038))
				};

			// Married Filing Separately
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = 
				new FilingStatusData
				{
					AmtPhaseoutStart = new decimal(578150.00),		// no Qualified dividento + Schedule D
					FicaWkshtLine10 = new decimal(9000.00),
					AmtCeiling = new decimal(831150.00),
					AmtExemption = new decimal(63250.00),
					ItemDedThresh = kItemDedThresh,
					CtcPhaseout = new decimal(200000.00),
					FicaWkshtLine8 = new decimal(25000.00),
					StandardDeduction = new decimal(13850.00),		// per Rev. Proc. 2022-38
					CapitalLossCap = new decimal(1500.00),
					ExemptionCap = new decimal(247300.00),			// per Rev. Proc. 2022-38
					ExemptionPhaseout = new decimal(186050.00),		// per Rev. Proc. 2022-38
					AmtLine30Cap = new decimal(110350.00),
					AmtLine30Reduction = new decimal(2207.00),		// 25% * (line 29 - line 30 ) added back in
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
						// per Rev. Proc. 2023-15
						new Bracket(new decimal(0.0), new decimal(0.10)),
						new Bracket(new decimal(11000.00), new decimal(0.12)),
						new Bracket(new decimal(44725.00), new decimal(0.22)),
						new Bracket(new decimal(95375.00), new decimal(0.24)),
						new Bracket(new decimal(182100.00), new decimal(0.32)),
						new Bracket(new decimal(231250.00), new decimal(0.35)),
						new Bracket(new decimal(346875.00), new decimal(0.37))
						}),
					AdditionalMedicareBracket = new Bracket(new decimal(125000.00), new decimal(0.009)),
					UnearnedIncomeMedicareContributionBracket = new Bracket(new decimal(125000.00), new decimal(0.038))
				};
			
			// Head of Household
			// Note: see http://www.irs.ustreas.gov/uac/Tax-Rate-Schedules for info
			FilingStatusData[FilingStatus.HeadOfHousehold] = 
				new FilingStatusData
				{
					AmtPhaseoutStart = new decimal(578150.00),		// no Qualified dividento + Schedule D
					FicaWkshtLine10 = new decimal(9000.00),
					AmtCeiling = new decimal(903350.00),
					AmtExemption = new decimal(81300.00),
					ItemDedThresh = kItemDedThresh,
					CtcPhaseout = new decimal(200000.00),
					FicaWkshtLine8 = new decimal(25000.00),
					StandardDeduction = new decimal(20800.00),		// per Rev. Proc. 2022-38
					CapitalLossCap = new decimal(3000.00),
					ExemptionCap = new decimal(463850.00),			// per Rev. Proc. 2022-38
					ExemptionPhaseout = new decimal(341350.00),		// per Rev. Proc. 2022-38
					AmtLine30Cap = new decimal(220700.00),
					AmtLine30Reduction = new decimal(4414.00),		// 25% * (line 29 - line 30 ) added back in
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
						// per Rev. Proc. 2023-15
						new Bracket(new decimal(0.0), new decimal(0.10)),
						new Bracket(new decimal(15700.00), new decimal(0.12)),
						new Bracket(new decimal(59850.00), new decimal(0.22)),
						new Bracket(new decimal(95350.00), new decimal(0.24)),
						new Bracket(new decimal(182100.00), new decimal(0.32)),
						new Bracket(new decimal(231250.00), new decimal(0.35)),
						new Bracket(new decimal(578100.00), new decimal(0.37))
						}),
					AdditionalMedicareBracket = new Bracket(new decimal(200000.00), new decimal(0.009)),
					UnearnedIncomeMedicareContributionBracket = new Bracket(new decimal(200000.00), new decimal(0.038))
				};
			// Runs last, after all four filing-status entries are stored, so the dictionary handed
			// to SurvivingSpouseFigures.Add already holds them. The reference to the same
			// mFilingStatusData object is passed, not a copy.
			SurvivingSpouseFigures.Add(FilingStatusData);
			}

		
		/// <summary>
		/// Builds the shared TaxData on the first call and caches it in mTaxDataInstance. Every
		/// later call returns that same object, so all callers share one set of figures and see any
		/// change made through its setters.
		/// </summary>
		public static TaxData GetInstance()
			{
			// True only before the first successful call, since the constructor result is stored
			// before returning.
			if(mTaxDataInstance == null)
				{
				mTaxDataInstance = new TaxData();
				}
			return mTaxDataInstance;
			}
		}
	}
