/*
 * Holds one year's set of US tax constants as a single shared object: payroll and self-employment
 * rates, earned income credit formulas, child care credit figures, withholding tables, and
 * per-filing-status deductions, thresholds and bracket schedules. The protected constructor fills
 * everything in one pass. It sets scalar rates first, then the earned income formulas, the care
 * credit arrays and schedule, and the two withholding tables. Last, it builds one FilingStatusData
 * per filing status with its income tax schedule and Medicare brackets. Callers get the object
 * through GetInstance, which builds it on first use and returns that same object afterwards.
 * Because the properties expose setters and the live dictionaries and arrays, any change made
 * through them is seen by every later caller.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.us.y2016
{
    /// <summary>
    /// Early released version of 2017's tax data.
    /// </summary>
    public class TaxData2017e : ITaxData
    {
        /// <summary>
        /// Backing field for GetInstance; it stays null until the first call and then holds the one
        /// object every later call returns.
        /// </summary>
        protected static TaxData2017e mTaxDataInstance;

        // * Formula factors *
        protected decimal mSelfEmpNetMult;
        /// <summary>
        /// Spelled Threshhold here and in its property; any code reading it by name must use that
        /// spelling.
        /// </summary>
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mMedicalDeductionCap;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected TaxRateSchedule mCdcc;
        /// <summary>
        /// Set to 0.124 in the constructor, exactly twice mFicaRate (0.062).
        /// </summary>
        protected decimal mSelfEmpRate;
        protected decimal mFicaBasis;
        protected decimal mPersonalExemption;
        /// <summary>
        /// Set to 0.062, half of mSelfEmpRate, so the self-employed figure is the two wage-side
        /// shares added together.
        /// </summary>
        protected decimal mFicaRate;
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        protected decimal mSelfEmpHeaInsDed;
        /// <summary>
        /// Set to 0.0145, half of mMedicareSelfEmpRate (0.029), the same one-to-two pairing as
        /// mFicaRate and mSelfEmpRate.
        /// </summary>
        protected decimal mMedicareWageRate;

        // * Formula factors that require initialization first. *
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas =
            new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// Field initializers run before the constructor body, so this one-element value is
        /// replaced at construction by the two-element array that callers actually see.
        /// </summary>
        protected decimal[] mCccRate = { 2m };
        /// <summary>
        /// Created empty here so the constructor can Add the Unmarried and Married tables directly;
        /// a second Add with either key would throw ArgumentException.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables =
            new Dictionary<MaritalStatus, TaxRateSchedule>();
        /// <summary>
        /// Starts empty and is replaced in the constructor by a two-element array that pairs index
        /// for index with mCccRate.
        /// </summary>
        protected decimal[] mCccBase = { };
        /// <summary>
        /// Created here so the constructor can assign entries by indexer; a later filing-status
        /// entry can only be extended after its own assignment.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData =
            new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// Never filled in by the constructor, so it stays empty unless a caller assigns or adds to
        /// it.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

        /// <summary>
        /// Each property reads or replaces its backing field with no checks. Since GetInstance
        /// hands out one shared object, a value set here changes what every caller sees.
        /// </summary>
        public decimal SelfEmpNetMult
        {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        }
        public decimal CtcRefundThreshhold
        {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        }
        public decimal EicInvestCap
        {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }
        /// <summary>
        /// The getter returns the live dictionary, keyed 0 to 3 by the constructor; reading any
        /// other key with the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }
        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
        }
        public decimal MedicalDeductionCap
        {
            get { return mMedicalDeductionCap; }
            set { mMedicalDeductionCap = value; }
        }
        public decimal SelfEmpFloor
        {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        }
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }
        public decimal MedicareSelfEmpRate
        {
            get { return mMedicareSelfEmpRate; }
            set { mMedicareSelfEmpRate = value; }
        }
        public decimal ElderlyBlindStdExemptionUnmarried
        {
            get { return mElderlyBlindStdExemptionUnmarried; }
            set { mElderlyBlindStdExemptionUnmarried = value; }
        }
        public decimal ElderlyBlindStdExemptionMarried
        {
            get { return mElderlyBlindStdExemptionMarried; }
            set { mElderlyBlindStdExemptionMarried = value; }
        }
        public TaxRateSchedule Cdcc
        {
            get { return mCdcc; }
            set { mCdcc = value; }
        }
        public decimal SelfEmpRate
        {
            get { return mSelfEmpRate; }
            set { mSelfEmpRate = value; }
        }
        public decimal FicaBasis
        {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
        }
        public decimal[] CccBase
        {
            get { return mCccBase; }
            set { mCccBase = value; }
        }
        public decimal PersonalExemption
        {
            get { return mPersonalExemption; }
            set { mPersonalExemption = value; }
        }
        public decimal FicaRate
        {
            get { return mFicaRate; }
            set { mFicaRate = value; }
        }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }
        public decimal CtcCredit
        {
            get { return mCtcCredit; }
            set { mCtcCredit = value; }
        }
        public decimal Urecap1250GainsRate
        {
            get { return mUrecap1250GainsRate; }
            set { mUrecap1250GainsRate = value; }
        }
        public decimal CtcRefundRate
        {
            get { return mCtcRefundRate; }
            set { mCtcRefundRate = value; }
        }
        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
        {
            get { return mAeicFormulas; }
            set { mAeicFormulas = value; }
        }
        public decimal SelfEmpHeaInsDed
        {
            get { return mSelfEmpHeaInsDed; }
            set { mSelfEmpHeaInsDed = value; }
        }
        public decimal MedicareWageRate
        {
            get { return mMedicareWageRate; }
            set { mMedicareWageRate = value; }
        }
        /// <summary>
        /// Protected, so outside code goes through GetInstance, while a subclass can still call it
        /// and then adjust values. All values are set in this one body, and any later step that
        /// reads an entry must come after the step that writes it.
        /// </summary>
        protected TaxData2017e()
        {
            // 2017 values, commented values are first year specified.
            mFicaBasis      = 127200.0m;        // 2013
            // The 0.062 wage rate applies only up to mFicaBasis set just above; what happens past
            // the basis depends on code that reads it.
            mFicaRate       = 0.062m;           // 2013
            mSelfEmpRate    = 0.124m;           // 2013
            mSelfEmpFloor   = 400.0m;           // 2013
            mSelfEmpNetMult = 0.9235m;          // 2013
            mSelfEmpHeaInsDed = 1.0m;
            mMedicalDeductionCap = 0.1m;
            // Paired with mMedicareSelfEmpRate below at a one-to-two ratio.
            mMedicareWageRate    = 0.0145m;       // 2010
            mMedicareSelfEmpRate = 0.029m;        // 2013
            mPersonalExemption   = 4050.0m;       // 2013
            mCtcCredit                               = 1000.0m;    // 2001
            mCtcRefundThreshhold                     = 3000.0m;    // 2001
            mCtcRefundRate                           = 0.15m;      // 2001
            mElderlyBlindStdExemptionUnmarried       = 1550.0m;    // 2002
            mElderlyBlindStdExemptionMarried         = 1250.0m;    // 2002
            mUrecap1250GainsRate                     = 0.25m;      // 2007
            mEicInvestCap = 3450.0m;                               // 2016

            // * Structured Initialization *
            var gz = this;
            // EarnedIncomeCreditFormulas
            Dictionary<MaritalStatus, decimal> tws;

            // Builds one EarnedIncomeCreditFormula per key, from 3 down to 0. Each carries two
            // rates, a per-MaritalStatus earned income cap and a maximum credit.
            var eicf3 = new EarnedIncomeCreditFormula();
            eicf3.PhaseInRate  = 0.45m;
            eicf3.PhaseOutRate = 0.2106m;
            // A fresh dictionary is made for every formula. Reusing one object would leave all
            // four formulas sharing the caps of whichever block ran last.
            tws = new Dictionary<MaritalStatus, decimal>();
            // In every formula the Married cap is 5590 above the Unmarried one, e.g. 53930 - 48340
            // = 5590 here and 20600 - 15010 = 5590 for key 0.
            tws.Add(MaritalStatus.Unmarried, 48340.0m);
            tws.Add(MaritalStatus.Married, 53930.0m);
            eicf3.EarnedIncomeCap = tws;
            eicf3.MaxCredit = 6318.0m;
            // Assigning by indexer overwrites any existing entry, whereas Add would throw on a
            // duplicate key.
            EicFormulas[3] = eicf3;
            var eicf2 = new EarnedIncomeCreditFormula();
            // Key 2 shares its PhaseOutRate (0.2106) with key 3 but has a lower PhaseInRate and
            // MaxCredit.
            eicf2.PhaseInRate = 0.4m;
            eicf2.PhaseOutRate = 0.2106m;
            tws = new Dictionary<MaritalStatus, decimal>();
            tws.Add(MaritalStatus.Unmarried, 45007.0m);
            tws.Add(MaritalStatus.Married, 50597.0m);
            eicf2.EarnedIncomeCap = tws;
            eicf2.MaxCredit = 5616.0m;
            EicFormulas[2] = eicf2;
            // Key 1 has both rates lower than keys 2 and 3, and its MaxCredit is 3400.
            var eicf1 = new EarnedIncomeCreditFormula();
            eicf1.PhaseInRate = 0.34m;
            eicf1.PhaseOutRate = 0.1598m;
            tws = new Dictionary<MaritalStatus, decimal>();
            tws.Add(MaritalStatus.Unmarried, 39617.0m);
            tws.Add(MaritalStatus.Married, 45207.0m);
            eicf1.EarnedIncomeCap = tws;
            eicf1.MaxCredit = 3400.0m;
            EicFormulas[1] = eicf1;
            // Key 0 has the smallest MaxCredit (510) and the lowest caps of the four formulas.
            var eicf0 = new EarnedIncomeCreditFormula();
            // For this key alone the phase-in and phase-out rates are the same value, 0.0765.
            eicf0.PhaseInRate = 0.0765m;
            eicf0.PhaseOutRate = 0.0765m;
            tws = new Dictionary<MaritalStatus, decimal>();
            tws.Add(MaritalStatus.Unmarried, 15010.0m);
            tws.Add(MaritalStatus.Married, 20600.0m);
            eicf0.EarnedIncomeCap = tws;
            eicf0.MaxCredit = 510.0m;
            EicFormulas[0] = eicf0;

            // These rates are reused as the third to fifth bracket rates of all four income tax
            // schedules below, so one edit here changes that rate everywhere at once.
            var w28 = 0.28m;                        // 2001
            // Equal to mUrecap1250GainsRate in value, but stored separately, so changing one
            // leaves the other unchanged.
            var w25 = 0.25m;
            var w15 = 0.15m;                        // 1997
            // gz is only this under another name, so these assignments replace the field
            // initializer values. Both entries of the rate array are 0.35.
            gz.mCccRate = new decimal[] { 0.35m, 0.35m };
            // The bases 3000 and 6000 pair by index with the two 0.35 rates. The Cdcc schedule
            // built next has 16 brackets: 0.35 from zero, then one point lower at every 2000 step
            // from 15000, down to 0.2 at 43000.
            gz.mCccBase = new decimal[] { 3000.0m, 6000.0m };     // 2016

            // Ranges for child and dependent care credit.
            gz.mCdcc = new TaxRateSchedule(new Bracket[] { new Bracket(    0.0m, 0.35m),
                                                           new Bracket(15000.0m, 0.34m),
                                                           new Bracket(17000.0m, 0.33m),
                                                           new Bracket(19000.0m, 0.32m),
                                                           new Bracket(21000.0m, 0.31m),
                                                           new Bracket(23000.0m, 0.3m),
                                                           new Bracket(25000.0m, 0.29m),
                                                           new Bracket(27000.0m, 0.28m),
                                                           new Bracket(29000.0m, 0.27m),
                                                           new Bracket(31000.0m, 0.26m),
                                                           new Bracket(33000.0m, 0.25m),
                                                           new Bracket(35000.0m, 0.24m),
                                                           new Bracket(37000.0m, 0.23m),
                                                           new Bracket(39000.0m, 0.22m),
                                                           new Bracket(41000.0m, 0.21m),
                                                           new Bracket(43000.0m, 0.2m)});

            // Brackets are listed as (threshold, rate) pairs in ascending threshold order,
            // starting at 0 with a zero rate; the top two thresholds here, 34917 and 35058, lie
            // only 141 apart.
            gz.mWithholdingTables.Add(MaritalStatus.Unmarried, new TaxRateSchedule(new Bracket[] {
                    new Bracket(     0.0m,             0.0m ),
                    new Bracket(   192.0m,             0.1m ),
                    new Bracket(   969.0m,             0.15m ),
                    new Bracket(  3354.0m,             0.25m ),
                    new Bracket(  7850.0m,             0.28m ),
                    new Bracket( 16163.0m,             0.33m ),
                    new Bracket( 34917.0m,             0.35m ),
                    new Bracket( 35058.0m,             0.396m ) }));
            // Only Unmarried and Married tables are added, so a lookup with any other
            // MaritalStatus throws KeyNotFoundException.
            gz.mWithholdingTables.Add(MaritalStatus.Married, new TaxRateSchedule(new Bracket[] {
                    new Bracket(     0.0m,                0.0m ),
                    new Bracket(   721.0m,                0.1m ),
                    new Bracket(  2275.0m,                0.15m ),
                    new Bracket(  7046.0m,                0.25m ),
                    new Bracket( 13479.0m,                0.28m ),
                    new Bracket( 20167.0m,                0.33m ),
                    new Bracket( 35446.0m,                0.35m ),
                    new Bracket( 39946.0m,                0.396m ) }));

            // The per-status data is set in a fixed order: the object first, then its
            // IncomeTaxSchedule, then its two Medicare brackets. Each later step reads the entry
            // back by indexer and would throw if run before this assignment.
            mFilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtPhaseoutStart             = 120700.0m, // 2003
                FicaWkshtLine10              = 9000.0m,
                AmtCeiling                   = 337900.0m, // 2011
                AmtExemption                 = 54300.0m,  // 2004
                ItemDedThresh                = 261500.0m,
                CtcPhaseout                  = 75000.0m,
                FicaWkshtLine8               = 25000.0m,
                StandardDeduction            = 6350.0m,
                CapitalLossCap               = 3000.0m,
                ExemptionCap                 = 384000.0m,
                ExemptionPhaseout            = 261500.0m,
                AmtLine30Cap                 = 187800.0m,
                AmtLine30Reduction           = 3756.0m
            };
            // Seven brackets rising from 0.1 to 0.396. The 0.35 bracket starts at 416700 and the
            // 0.396 bracket only 1700 higher, at 418400.
            mFilingStatusData[FilingStatus.Single].IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                                                                                           new Bracket(     0.0m,      0.1m ),
                                                                                           new Bracket(  9325.0m,      w15 ),
                                                                                           new Bracket( 37950.0m,      w25 ),
                                                                                           new Bracket( 91900.0m,      w28 ),
                                                                                           new Bracket(191650.0m,      0.33m ),
                                                                                           new Bracket(416700.0m,      0.35m ),
                                                                                           new Bracket(418400.0m,      0.396m ) });
            // Both Medicare brackets for a status share one threshold, 200000 here, and differ
            // only in rate, 0.009 against 0.038.
            mFilingStatusData[FilingStatus.Single].AdditionalMedicareBracket               = new Bracket(200000.0m, 0.009m);
            mFilingStatusData[FilingStatus.Single].UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            // For each of the three statuses other than MarriedFilingSeparate, ExemptionCap minus
            // ExemptionPhaseout is 122500, e.g. 436300 - 313800 here. AmtLine30Reduction is 2
            // percent of AmtLine30Cap, 187800 * 0.02 = 3756.
            mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtPhaseoutStart = 160900.0m,
                FicaWkshtLine10 = 12000.0m,
                AmtCeiling = 498900.0m,
                AmtExemption = 84500.0m,
                ItemDedThresh = 313800.0m,
                CtcPhaseout = 110000.0m,
                FicaWkshtLine8 = 32000.0m,
                StandardDeduction = 12700.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 436300.0m,
                ExemptionPhaseout = 313800.0m,
                AmtLine30Cap = 187800.0m,
                AmtLine30Reduction = 3756.0m
            };
            // The lower thresholds are twice the Single ones (18650 = 2 * 9325, 75900 = 2 *
            // 37950), but the 0.35 bracket starts at 416700, the same as Single.
            mFilingStatusData[FilingStatus.MarriedFilingJoint].IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                                                                                               new Bracket(     0.0m,     0.1m),
                                                                                               new Bracket( 18650.0m,     w15),
                                                                                               new Bracket( 75900.0m,     w25),
                                                                                               new Bracket(153100.0m,     w28),
                                                                                               new Bracket(233350.0m,     0.33m),
                                                                                               new Bracket(416700.0m,     0.35m),
                                                                                               new Bracket(470700.0m,     0.396m) });
            // A threshold of 250000 for both brackets, against 200000 for Single and
            // HeadOfHousehold.
            mFilingStatusData[FilingStatus.MarriedFilingJoint].AdditionalMedicareBracket               = new Bracket(250000.0m, 0.009m);
            mFilingStatusData[FilingStatus.MarriedFilingJoint].UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m);
            // Most figures are exactly half of MarriedFilingJoint, e.g. AmtExemption 42250 = 84500
            // / 2, AmtLine30Cap 93900 = 187800 / 2 and CapitalLossCap 1500 = 3000 / 2.
            // ExemptionCap minus ExemptionPhaseout is 61250, half of 122500.
            mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtPhaseoutStart = 80450.0m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 249450.0m,
                AmtExemption = 42250.0m,
                ItemDedThresh = 156900.0m,
                CtcPhaseout = 55000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 6350.0m,
                CapitalLossCap = 1500.0m,
                ExemptionCap = 218150.0m,
                ExemptionPhaseout = 156900.0m,
                AmtLine30Cap = 93900.0m,
                AmtLine30Reduction = 1878.0m
            };
            // Every threshold is half the MarriedFilingJoint one, e.g. 76550 = 153100 / 2 and
            // 235350 = 470700 / 2.
            mFilingStatusData[FilingStatus.MarriedFilingSeparate].IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                                                                                            new Bracket(     0.0m,      0.1m),
                                                                                            new Bracket(  9325.0m,      w15),
                                                                                            new Bracket( 37950.0m,      w25),
                                                                                            new Bracket( 76550.0m,      w28),
                                                                                            new Bracket(116675.0m,      0.33m),
                                                                                            new Bracket(208350.0m,      0.35m),
                                                                                            new Bracket(235350.0m,      0.396m)});
            // Half of the MarriedFilingJoint threshold, 125000 = 250000 / 2, for both brackets.
            mFilingStatusData[FilingStatus.MarriedFilingSeparate].AdditionalMedicareBracket               = new Bracket(125000.0m, 0.009m);
            mFilingStatusData[FilingStatus.MarriedFilingSeparate].UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m);
            // Shares its AMT figures, FICA worksheet lines and CtcPhaseout with Single.
            // StandardDeduction, ItemDedThresh, ExemptionCap and ExemptionPhaseout are higher than
            // Single's.
            mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtPhaseoutStart = 120700.0m, // 2003
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 337900.0m,   // 2011
                AmtExemption = 54300.0m,    // 2004
                ItemDedThresh = 287650.0m,
                CtcPhaseout = 75000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 9350.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 410150.0m,
                ExemptionPhaseout = 287650.0m,
                AmtLine30Cap = 187800.0m,
                AmtLine30Reduction = 3756.0m
            };
            // Thresholds lie between Single and MarriedFilingJoint up to the 0.33 bracket. The
            // 0.35 bracket again starts at 416700.
            mFilingStatusData[FilingStatus.HeadOfHousehold].IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                                                                                             new Bracket(     0.0m,      0.1m),
                                                                                             new Bracket( 13350.0m,      w15),
                                                                                             new Bracket( 50800.0m,      w25),
                                                                                             new Bracket(131200.0m,      w28),
                                                                                             new Bracket(212500.0m,      0.33m),
                                                                                             new Bracket(416700.0m,      0.35m),
                                                                                             new Bracket(444550.0m,      0.396m) });
            // Same 200000 threshold as Single for both Medicare brackets.
            mFilingStatusData[FilingStatus.HeadOfHousehold].AdditionalMedicareBracket               = new Bracket(200000.0m, 0.009m);
            mFilingStatusData[FilingStatus.HeadOfHousehold].UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            // Runs last, so SurvivingSpouseFigures receives the dictionary only after all four
            // statuses and their schedules and brackets are in place.
            SurvivingSpouseFigures.Add(mFilingStatusData);
        }

        /// <summary>
        /// Lazy creation on first call. Every later call returns the same object, so the
        /// constructor runs only once unless mTaxDataInstance is reset to null.
        /// </summary>
        public static TaxData2017e GetInstance()
        {
            // The null check is the only guard; no lock is taken around it.
            if (mTaxDataInstance == null) {
                mTaxDataInstance = new TaxData2017e();
            }
            // Returns the shared object itself, so changes made through its setters or to its
            // dictionaries and arrays persist for every caller.
            return (mTaxDataInstance);
        }
    }
}
