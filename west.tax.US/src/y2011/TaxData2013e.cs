/*
 * Holds one fixed set of rates, thresholds and schedules for the 2013 estimated US calculation. A
 * protected constructor fills it once, and GetInstance hands the result out as a single shared
 * object. Scalar rates and amounts sit in plain decimal fields, while per-status data lives in
 * dictionaries keyed by EicFormulaType, MaritalStatus or FilingStatus, which callers read through
 * the ITaxData properties. The constructor passes the filing-status dictionary to
 * SurvivingSpouseFigures.Add only after all four of its entries are filled.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2011 {
/// <summary>
///  This creates the TaxData 2013 Estimated.
/// </summary>		
    public class TaxData2013e : ITaxData {

        /// <summary>
        /// Created on the first GetInstance call and reused after that, so every caller of
        /// GetInstance works with this one object.
        /// </summary>
        protected static TaxData2013e mTaxDataInstance;

        /// <summary>
        /// Created at declaration so the constructor can assign entries by key straight away.
        /// </summary>
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();

		/// <summary>
		/// The constructor body runs after this initializer and replaces the array with two 0.35
		/// entries, so this single 2m entry does not survive construction.
		/// </summary>
		protected decimal[] mCccRate = new decimal[] {
			2m,
		};

		/// <summary>
		/// Keyed by MaritalStatus rather than FilingStatus, so the constructor fills only two
		/// tables, Married and Unmarried.
		/// </summary>
		protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
		/// <summary>
		/// Empty until the constructor sets it to 30000 and 60000, the same length as the two-entry
		/// rate array it assigns alongside.
		/// </summary>
		protected decimal[] mCccBase = new decimal[] {};
        /// <summary>
        /// The constructor fills Single, MarriedFilingJoint, MarriedFilingSeparate and
        /// HeadOfHousehold.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

        // member variables
        protected decimal mSelfEmpNetMult;
        protected decimal mLowestCapGainsRate;
        protected decimal mFicaBasis;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mWhAllowance;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mLongTermCapGainsRate;
        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        protected decimal mSelfEmpHeaInsDed;
        protected decimal mMedicareWageRate;

        // properties
        public decimal SelfEmpNetMult { get { return mSelfEmpNetMult; } set { mSelfEmpNetMult = value; } }
        public decimal LowestCapGainsRate { get { return mLowestCapGainsRate; } set { mLowestCapGainsRate = value; } }
        public decimal FicaBasis { get { return mFicaBasis; } set { mFicaBasis = value; } }
        public decimal CtcRefundThreshhold { get { return mCtcRefundThreshhold; } set { mCtcRefundThreshhold = value; } }
        public decimal EicInvestCap { get { return mEicInvestCap; } set { mEicInvestCap = value; } }
        /// <summary>
        /// The dictionary and array properties return the stored object itself, so a caller that
        /// adds or changes entries alters the shared instance that every later GetInstance caller
        /// sees.
        /// </summary>
        public Dictionary<EicFormulaType, CreditFormula> EicFormulas { get { return mEicFormulas; } set { mEicFormulas = value; } }
        public decimal WhAllowance { get { return mWhAllowance; } set { mWhAllowance = value; } }
        public decimal[] CccRate { get { return mCccRate; } set { mCccRate = value; } }
        public decimal SelfEmpFloor { get { return mSelfEmpFloor; } set { mSelfEmpFloor = value; } }
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }
        public decimal MedicareSelfEmpRate { get { return mMedicareSelfEmpRate; } set { mMedicareSelfEmpRate = value; } }
        public decimal ElderlyBlindStdExemptionUnmarried { get { return mElderlyBlindStdExemptionUnmarried; } set { mElderlyBlindStdExemptionUnmarried = value; } }
        public decimal ElderlyBlindStdExemptionMarried { get { return mElderlyBlindStdExemptionMarried; } set { mElderlyBlindStdExemptionMarried = value; } }
        public TaxRateSchedule Cdcc { get { return mCdcc; } set { mCdcc = value; } }
        public decimal SelfEmpRate { get { return mSelfEmpRate; } set { mSelfEmpRate = value; } }
        public decimal LongTermCapGainsRate { get { return mLongTermCapGainsRate; } set { mLongTermCapGainsRate = value; } }
        public decimal[] CccBase { get { return mCccBase; } set { mCccBase = value; } }
        public decimal PersonalExemption { get { return mPersonalExemption; } set { mPersonalExemption = value; } }
        public decimal FicaRate { get { return mFicaRate; } set { mFicaRate = value; } }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }
        public decimal CtcCredit { get { return mCtcCredit; } set { mCtcCredit = value; } }
        public decimal Urecap1250GainsRate { get { return mUrecap1250GainsRate; } set { mUrecap1250GainsRate = value; } }
        public decimal CtcRefundRate { get { return mCtcRefundRate; } set { mCtcRefundRate = value; } }
        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get { return mAeicFormulas; } set { mAeicFormulas = value; } }
        public decimal SelfEmpHeaInsDed { get { return mSelfEmpHeaInsDed; } set { mSelfEmpHeaInsDed = value; } }
        public decimal MedicareWageRate { get { return mMedicareWageRate; } set { mMedicareWageRate = value; } }

        // methods
        // return instance of the TaxData2013e object
        public static TaxData2013e GetInstance()
        {
            // The null check builds the object only on the first call; later calls return the same
            // instance with any changes made to it since.
            if ( mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2013e();
            }
            return mTaxDataInstance;
        }

        /// <summary>
        /// Protected so that outside code goes through GetInstance. Field initializers have already
        /// run when this body starts, so plain assignments here replace the declared defaults, and
        /// indexer assignments add to the dictionaries created at declaration.
        /// </summary>
        protected TaxData2013e()
        {
            // FICA ( Federal Insurance Contributions Act )
            mFicaBasis = 110100.00m;
            mFicaRate = .062m;
            // The self-employed rate .124 is twice the employee rate .062, just as the .029
            // self-employed Medicare rate below is twice the .0145 wage rate.
            mSelfEmpRate = .124m;
            mSelfEmpFloor = 400.00m;
            // Equals 1 minus the combined employee rates .062 + .0145 = .0765; multiplying 10000
            // by it gives 9235.
            mSelfEmpNetMult = .9235m;
            mSelfEmpHeaInsDed = 1.0m;

            mMedicareWageRate = .0145m;
            mMedicareSelfEmpRate = .029m;

            mPersonalExemption = 3850.00m;
            mCtcCredit = 1000.00m;
            mCtcRefundThreshhold = 3000.00m;
            mCtcRefundRate = 0.15m;
            
            // These integer literals convert implicitly to decimal; the unmarried amount is the
            // larger of the two.
            mElderlyBlindStdExemptionUnmarried = 1500;
            mElderlyBlindStdExemptionMarried = 1200;

            mLongTermCapGainsRate = 0.15m;

            mLowestCapGainsRate = 0.0m;
            mUrecap1250GainsRate = 0.25m;
            
            // Both arrays are replaced together with two entries each, so bases and rates keep the
            // same length.
            mCccBase = new decimal[] { 30000.00m, 60000.00m};
            mCccRate = new decimal[] { 0.35m, 0.35m };
            
            mEicInvestCap = 3150.00m;
            // OneKid, TwoKids and ThreeOrMoreKids all start their phase-out at 17551.43; only
            // NoKids starts lower, at 7979.79.
            mEicFormulas[EicFormulaType.OneKid] = new CreditFormula
            {
                PhaseInRate = .34m,
                IncomeBase = 9571.64m,
                PhaseOutRate = .1598m,
                StartPhaseOut = 17551.43m,
            };

            // TwoKids and ThreeOrMoreKids differ only in PhaseInRate, .40 against .45; their
            // income base, phase-out rate and phase-out start match.
            mEicFormulas[EicFormulaType.TwoKids] = new CreditFormula
            {
                PhaseInRate = .40m,
                IncomeBase = 13443.43m,
                PhaseOutRate = .2106m,
                StartPhaseOut = 17551.43m,
            };

            mEicFormulas[EicFormulaType.ThreeOrMoreKids] = new CreditFormula
            {
                PhaseInRate = 0.45m,
                IncomeBase = 13443.43m,
                PhaseOutRate = 0.2106m,
                StartPhaseOut = 17551.43m,
            };

            // NoKids uses the same .0765 rate for phasing in and phasing out, and the smallest
            // income base of the four formulas.
            mEicFormulas[EicFormulaType.NoKids] = new CreditFormula
            {
                PhaseInRate = 0.0765m,
                IncomeBase = 6377.67m,
                PhaseOutRate = 0.0765m,
                StartPhaseOut = 7979.79m,
            };

            // Both AEIC entries set every field to zero. Because an entry exists for each marital
            // status, an indexer lookup by either key finds a value instead of throwing
            // KeyNotFoundException.
            mAeicFormulas[MaritalStatus.Married] = new CreditFormula
            {
                PhaseInRate = 0.0000m,
                IncomeBase = 0.00m,
                PhaseOutRate = 0.00m,
                StartPhaseOut = 0.00m,
            };

            mAeicFormulas[MaritalStatus.Unmarried] = new CreditFormula
            {
                PhaseInRate = 0.000m,
                IncomeBase = 0.00m,
                PhaseOutRate = 0.00m,
                StartPhaseOut = 0.00m,
            };

            // Child and Dependent Care Credit 
            mCdcc = new TaxRateSchedule(
              new Bracket( 0.00m, 0.35m),
              new Bracket(15000, 0.34m),
              new Bracket(17000, 0.33m),
              new Bracket(19000, 0.32m),
              new Bracket(21000, 0.31m),
              new Bracket(23000, 0.30m),
              new Bracket(25000, 0.29m),
              new Bracket(27000, 0.28m),
              new Bracket(29000, 0.27m),
              new Bracket(31000, 0.26m),
              new Bracket(33000, 0.25m),
              new Bracket(35000, 0.24m),
              new Bracket(37000, 0.23m),
              new Bracket(39000, 0.22m),
              new Bracket(41000, 0.21m),
              new Bracket(43000, 0.20m));

            // Withholding Rate 2012
            mWhAllowance = 325.559m;

            // Seven brackets climb from a zero rate at 0.00 to .35 at 33420.634, with the first
            // taxed amount starting at 183.833.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
                new Bracket( 0.00m, 0.00m),
                new Bracket(183.833m, 0.10m),
                new Bracket(928.408m, 0.15m),
                new Bracket(3209.375m, 0.25m),
                new Bracket(7514.559m, 0.28m),
                new Bracket(15473.809m, 0.33m),
                new Bracket(33420.634m, 0.35m)
              );

            // Married starts taxing at a higher threshold than Single, so the two tables are
            // not interchangeable.
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
                new Bracket( 0.00m, 0.00m),
                new Bracket( 693.225m, 0.10m),
                new Bracket(2182.375m, 0.15m),
                new Bracket(6744.309m, 0.25m),
                new Bracket(12906.309m, 0.28m),
                new Bracket(19303.492m, 0.33m),
                new Bracket(33930.026m, 0.35m)
              );

            // Childtax Credit Income Limit and IRS filing instructions for the creation of the Additional Medicare Tax
            mFilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtPhaseoutStart=112500.00M, 
                FicaWkshtLine10=9000.00M, 
                AmtCeiling=318102.42M, 
                AmtExemption=51400.605M, 
                ItemDedThresh=00.0M,
                CtcPhaseout=75000.00M, 
                FicaWkshtLine8=25000.00M, 
                StandardDeduction=6100.00M,
                CapitalLossCap=3000.00M,
                ExemptionCap=00.0M,
                ExemptionPhaseout=00.0M,
                IncomeTaxSchedule = new TaxRateSchedule
                (                    
                    new Bracket(0.00m, 0.10m),
	                new Bracket(8934.90m, 0.15m),
	                new Bracket(36304.45m, 0.25m),
                    new Bracket(87962.55m, 0.28m),
                    new Bracket(183473.55m, 0.33m),
                    new Bracket(398835.45m, 0.35m)
                    ),
                 AdditionalMedicareBracket=new Bracket(200000.00M,.009M),
                 UnearnedIncomeMedicareContributionBracket=new Bracket(200000.0M,.038M)
                 
           };
            // Assigned through the FilingStatusData property rather than the field; the getter
            // returns the same dictionary, so this entry lands beside Single. Several joint
            // figures double the Single ones: the .15 bracket starts at 17869.80 = 2 × 8934.90,
            // and the standard deduction is 12200 = 2 × 6100.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtPhaseoutStart=150000.00M,
                FicaWkshtLine10=12000.00M,
                AmtCeiling=465936.02M,
                AmtExemption=78984.005M,
                ItemDedThresh=0.0M,
                CtcPhaseout=110000.00M,
                FicaWkshtLine8=32000.00m,
                StandardDeduction=12200.00M,
                CapitalLossCap=3000.00m,
                ExemptionCap=0.0m,
                ExemptionPhaseout=0.00m,
                IncomeTaxSchedule = new TaxRateSchedule
                (
                    new Bracket(0.00m, 0.10m),
	                new Bracket(17869.80m, 0.15m),
	                new Bracket(72608.90m, 0.25m),
                    new Bracket(146552.90m, 0.28m),
                    new Bracket(223321.15m, 0.33m),
                    new Bracket(398835.45m, 0.35m)
                    ),
                AdditionalMedicareBracket = new Bracket(250000.00M, .009M),    // threshold income, rate
                UnearnedIncomeMedicareContributionBracket=new Bracket(250000.0M,.038M)
            };

            // Most dollar figures here are exactly half the joint ones. Every bracket threshold is
            // halved (73276.45 = 146552.90 / 2), as are AmtCeiling 232968.01, AmtExemption
            // 39492.0025, AmtPhaseoutStart 75000, CtcPhaseout 55000, the 6100 standard deduction,
            // CapitalLossCap 1500 and the 125000 Medicare thresholds. The FICA worksheet figures
            // 9000 and 25000 do not follow this pattern and match Single instead.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtPhaseoutStart=75000.00M, 
                FicaWkshtLine10=9000.00M, 
                AmtCeiling=232968.01M, 
                AmtExemption=39492.0025M, 
                ItemDedThresh=0.0M,
                CtcPhaseout=55000.00M, 
                FicaWkshtLine8=25000.00M, 
                StandardDeduction=6100.00M,
                CapitalLossCap=1500.00m,
                ExemptionCap=0.0m,
                ExemptionPhaseout=0.00m,
                IncomeTaxSchedule =  new TaxRateSchedule
                (
                    new Bracket(0.00m, 0.10m),
	                new Bracket(8934.90m, 0.15m),
	                new Bracket(36304.45m, 0.25m),
                    new Bracket(73276.45m, 0.28m),
                    new Bracket(111660.575m, 0.33m),
                    new Bracket(199417.725m, 0.35m)
                    ),
                 AdditionalMedicareBracket= new Bracket(125000M, .009M),
                 UnearnedIncomeMedicareContributionBracket=new Bracket(125000.0M,.038M)
                };

            // Head of household reuses Single's AMT, CTC phase-out, FICA worksheet, capital loss
            // and Medicare figures. It differs in its 8950 standard deduction and in higher
            // thresholds for its lower brackets, such as .15 starting at 12734.80 against 8934.90.
            // Its .35 bracket still starts at the same 398835.45.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtPhaseoutStart=112500.00M, 
                FicaWkshtLine10=9000.00M, 
                AmtCeiling=318102.42M, 
                AmtExemption=51400.605M, 
                ItemDedThresh=0.0m,
                CtcPhaseout=75000.00M, 
                FicaWkshtLine8=25000.00M, 
                StandardDeduction=8950.00M,
                CapitalLossCap=3000.00m,
                ExemptionCap=0.00m,
                ExemptionPhaseout=0.00m,
                IncomeTaxSchedule = new TaxRateSchedule
                (

                    new Bracket(0.00m, 0.10m),
	                new Bracket(12734.80m, 0.15m),
	                new Bracket(48628.45m, 0.25m),
                    new Bracket(125602.10m, 0.28m),
                    new Bracket(203397.35m, 0.33m),
                    new Bracket(398835.45m, 0.35m)
                    ),
                AdditionalMedicareBracket = new Bracket(200000.0M,.009M),    // threshold income, rate
                UnearnedIncomeMedicareContributionBracket=new Bracket(200000.0M,.038M)
              };
            // Runs last, once all four filing-status entries exist, and passes the whole
            // dictionary rather than a single entry.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }
    }
}
