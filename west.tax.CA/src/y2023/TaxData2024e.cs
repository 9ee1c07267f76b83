/*
 * Holds one fixed set of CA tax constants, rate schedules and credit formulas, all filled in by a
 * single constructor and handed out through GetInstance as one shared object. The field
 * initializers create empty collections first. The constructor then assigns every scalar, replaces
 * some collections outright and adds keyed entries to others through the public properties. Every
 * property is a plain getter and setter over its protected field, with no checks, so a value
 * changed by any caller is seen by every later caller of GetInstance. Consumers read per-status
 * data from FilingStatusData and WithholdingTables, and formulas from the two int-keyed formula
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2023
{
    /// <summary>
    /// The constructor is protected, so outside code cannot build its own copies and must go
    /// through GetInstance; a subclass can still call the constructor.
    /// </summary>
    public class TaxData2024e : ITaxData
    {
        /// <summary>
        /// Static cache shared by every caller; it stays null until the first GetInstance call
        /// builds the object.
        /// </summary>
        protected static TaxData2024e mTaxDataInstance = null;
        /// <summary>
        /// The fields from here through mDependentDeduction have no initializer, so they hold zero
        /// or null until the constructor body runs, and the constructor assigns each one of them.
        /// </summary>
        protected decimal mLirAdjustment;
        protected decimal mExemptAllow;
        protected decimal mEstDeductionPerAllow;
        protected decimal mPhaseoutIncrement;
        protected decimal mDependentExemption;
        protected decimal mJchhCredit;
        protected decimal mCasdiCap;
        protected decimal mEitcInvestmentCap;
        protected decimal mAmtRate;
        protected decimal mPhaseoutThreshold;
        protected decimal mCasdiRate;
        protected TaxRateSchedule mCdccWorksheet;
        protected decimal mPhaseoutStep;
        protected decimal mTentativeCredit;
        protected TaxRateSchedule mCdccCAPhaseout;
        protected decimal mDependentDeduction;

        public decimal LirAdjustment
        {
            get
            {
                return mLirAdjustment;
            }
            set
            {
                mLirAdjustment = value;
            }
        }

        public decimal ExemptAllow
        {
            get
            {
                return mExemptAllow;
            }
            set
            {
                mExemptAllow = value;
            }
        }

        public decimal EstDeductionPerAllow
        {
            get
            {
                return mEstDeductionPerAllow;
            }
            set
            {
                mEstDeductionPerAllow = value;
            }
        }

        public decimal PhaseoutIncrement
        {
            get
            {
                return mPhaseoutIncrement;
            }
            set
            {
                mPhaseoutIncrement = value;
            }
        }

        /// <summary>
        /// Defaults to Jurisdiction.CA through its field initializer; the constructor never touches
        /// it, but the public setter can change it on the shared instance.
        /// </summary>
        public Jurisdiction State
        {
            get
            {
                return mState;
            }
            set
            {
                mState = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so a caller that adds or edits entries
        /// changes the data every other caller sees. The constructor fills the four
        /// WitholdingCategory keys Single, Married1, Married2 and HeadOfHousehold.
        /// </summary>
        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get
            {
                return mLowIncExempt;
            }
            set
            {
                mLowIncExempt = value;
            }
        }

        public decimal DependentExemption
        {
            get
            {
                return mDependentExemption;
            }
            set
            {
                mDependentExemption = value;
            }
        }

        /// <summary>
        /// The constructor adds tables only for Single, HeadOfHousehold and MarriedFilingJoint; a
        /// lookup for any other FilingStatus finds no entry.
        /// </summary>
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get
            {
                return mWithholdingTables;
            }
            set
            {
                mWithholdingTables = value;
            }
        }

        public decimal JchhCredit
        {
            get
            {
                return mJchhCredit;
            }
            set
            {
                mJchhCredit = value;
            }
        }

        /// <summary>
        /// Starts as an empty array and is replaced by a two-element array in the constructor; the
        /// setter swaps the whole array reference rather than its contents.
        /// </summary>
        public decimal[] CccBaseCa
        {
            get
            {
                return mCccBaseCa;
            }
            set
            {
                mCccBaseCa = value;
            }
        }

        /// <summary>
        /// Holds entries for the int keys 0 through 3 only, the same keys as EitcAlternateFormulas.
        /// </summary>
        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get
            {
                return mEitcFormulas;
            }
            set
            {
                mEitcFormulas = value;
            }
        }

        public decimal CasdiCap
        {
            get
            {
                return mCasdiCap;
            }
            set
            {
                mCasdiCap = value;
            }
        }

        public decimal EitcInvestmentCap
        {
            get
            {
                return mEitcInvestmentCap;
            }
            set
            {
                mEitcInvestmentCap = value;
            }
        }

        public decimal AmtRate
        {
            get
            {
                return mAmtRate;
            }
            set
            {
                mAmtRate = value;
            }
        }

        public Dictionary<int, CreditFormula> EitcAlternateFormulas
        {
            get
            {
                return mEitcAlternateFormulas;
            }
            set
            {
                mEitcAlternateFormulas = value;
            }
        }

        public decimal PhaseoutThreshold
        {
            get
            {
                return mPhaseoutThreshold;
            }
            set
            {
                mPhaseoutThreshold = value;
            }
        }

        public decimal CasdiRate
        {
            get
            {
                return mCasdiRate;
            }
            set
            {
                mCasdiRate = value;
            }
        }

        public TaxRateSchedule CdccWorksheet
        {
            get
            {
                return mCdccWorksheet;
            }
            set
            {
                mCdccWorksheet = value;
            }
        }

        public decimal PhaseoutStep
        {
            get
            {
                return mPhaseoutStep;
            }
            set
            {
                mPhaseoutStep = value;
            }
        }

        public decimal TentativeCredit
        {
            get
            {
                return mTentativeCredit;
            }
            set
            {
                mTentativeCredit = value;
            }
        }

        public TaxRateSchedule CdccCAPhaseout
        {
            get
            {
                return mCdccCAPhaseout;
            }
            set
            {
                mCdccCAPhaseout = value;
            }
        }

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get
            {
                return mWhStandardDeduction;
            }
            set
            {
                mWhStandardDeduction = value;
            }
        }

        /// <summary>
        /// SurvivingSpouse has no data of its own here; the last constructor line gives it the
        /// MarriedFilingJoint entry.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get
            {
                return mFilingStatusData;
            }
            set
            {
                mFilingStatusData = value;
            }
        }

        public decimal DependentDeduction
        {
            get
            {
                return mDependentDeduction;
            }
            set
            {
                mDependentDeduction = value;
            }
        }

        /// <summary>
        /// C# runs these initializers before the constructor body, even though they appear after it
        /// in the class, so the dictionaries already exist when the constructor writes into them by
        /// key through the properties.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        protected decimal[] mCccBaseCa = new decimal[] { };
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
        protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        /// <summary>
        /// The keyed writes rely on the dictionaries made by the field initializers. mEitcFormulas,
        /// mEitcAlternateFormulas, mCccBaseCa and the two TaxRateSchedule fields are instead
        /// assigned new objects outright, replacing whatever they held.
        /// </summary>
        protected TaxData2024e()
        {
            mEstDeductionPerAllow = 83.0M;
            mExemptAllow = 13.2M;
            mJchhCredit = 588.0M;
            mDependentExemption = 458.0M;
            mCasdiCap = 0M;
            mCasdiRate = 0.011M;
            mDependentDeduction = 1283.0M;
            mAmtRate = 0.07M;
            mEitcInvestmentCap = 4643.0M;
            // Four brackets whose rates fall from .5 at 0 to .43 at 40000, then .34 at 70000, and
            // finally 0 from the 100000 threshold on.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[] { 
            new Bracket(0.0M, .5M),
            new Bracket(40000.0M, .43M),
            new Bracket(70000.0M, .34M),
            new Bracket(100000.0M, 0.0M),
            });

            mCccBaseCa = new decimal[] { 3000.0M, 6000.0M };
            // Sixteen brackets. The rate is .35 from 0, then falls by .01 at 15000 and at each
            // further 2000 step: .34 from 15000, .33 from 17000, and so on down to .2 from 43000.
            mCdccCAPhaseout = new TaxRateSchedule(new Bracket[] { 
                new Bracket(0.0M, .35M),
            new Bracket(15000.0M, .34M),
            new Bracket(17000.0M, .33M),
            new Bracket(19000.0M, .32M),
            new Bracket(21000.0M, .31M),
            new Bracket(23000.0M, .3M),
            new Bracket(25000.0M, .29M),
            new Bracket(27000.0M, .28M),
            new Bracket(29000.0M, .27M),
            new Bracket(31000.0M, .26M),
            new Bracket(33000.0M, .25M),
            new Bracket(35000.0M, .24M),
            new Bracket(37000.0M, .23M),
            new Bracket(39000.0M, .22M),
            new Bracket(41000.0M, .21M),
            new Bracket(43000.0M, .2M)});
            // In every entry IncomeBase equals StartPhaseOut and PhaseInRate equals PhaseOutRate.
            // All four share AdjustmentRate .85, BracketSize 50 and EitcFixedPhasedOutAt 30000.
            // Keys 2 and 3 share the same base, so among the four entries only the rates and the
            // bases differ.
            mEitcFormulas = new Dictionary<int, CreditFormula> { 
            {3, new CreditFormula { PhaseInRate = .45M, PhaseOutRate = .45M, IncomeBase = 9472.40291854M, StartPhaseOut = 9472.40291854M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {2, new CreditFormula { PhaseInRate = .40M, PhaseOutRate = .40M, IncomeBase = 9472.40291854M, StartPhaseOut = 9472.40291854M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {1, new CreditFormula { PhaseInRate = .3400M, PhaseOutRate = .3400M, IncomeBase = 6747.89106899M, StartPhaseOut = 6747.89106899M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {0, new CreditFormula { PhaseInRate = .0765M, PhaseOutRate = .0765M, IncomeBase = 4493.41133396M, StartPhaseOut = 4493.41133396M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } }};
            mLirAdjustment = 2137.0M;
            mTentativeCredit = 1000.0M;
            mPhaseoutThreshold = 26445.0M;
            mPhaseoutIncrement = 22.22M;
            mPhaseoutStep = 100.0M;
            // Unlike the primary set, each entry here pairs different phase-in and phase-out
            // rates; for example, key 3 uses .0415 in and .05706 out. IncomeBase still equals
            // StartPhaseOut, and AdjustmentRate, BracketSize and EitcFixedPhasedOutAt match the
            // primary formulas.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula> { 
            {3, new CreditFormula { PhaseInRate = .0415M, PhaseOutRate = .05706M, IncomeBase = 17368.0M, StartPhaseOut = 17368.0M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {2, new CreditFormula { PhaseInRate = .042M, PhaseOutRate = .05614M, IncomeBase = 17161.0M, StartPhaseOut = 17161.0M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {1, new CreditFormula { PhaseInRate = .0633M, PhaseOutRate = .03872M, IncomeBase = 11387.0M, StartPhaseOut = 11387.0M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } },
            {0, new CreditFormula { PhaseInRate = .0543M, PhaseOutRate = .01158M, IncomeBase = 5273.0M, StartPhaseOut = 5273.0M, AdjustmentRate = .85M, BracketSize = 50.0M, EitcFixedPhasedOutAt = 30000M } }};
            // Married2 and HeadOfHousehold get exactly double the Single and Married1 amounts: 894
            // is 2 × 447 and 2962 is 2 × 1481. Writing through the property getter works because
            // it returns the dictionary built by the field initializer.
            WhStandardDeduction[WitholdingCategory.Single] = 447.0M;
            LowIncExempt[WitholdingCategory.Single] = 1481.0M;
            WhStandardDeduction[WitholdingCategory.Married1] = 447.0M;
            LowIncExempt[WitholdingCategory.Married1] = 1481.0M;
            WhStandardDeduction[WitholdingCategory.Married2] = 894.0M;
            LowIncExempt[WitholdingCategory.Married2] = 2962.0M;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 894.0M;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2962.0M;
            // Ten brackets with thresholds ascending from 0 and rates rising from .0110 to .1463.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] { 
            new Bracket(0.0M, .0110M),
            new Bracket(868.0M, .0220M),
            new Bracket(2058.0M, .0440M),
            new Bracket(3246.0M, .0660M),
            new Bracket(4506.0M, .0880M),
            new Bracket(5696.0M, .1023M),
            new Bracket(29094.0M, .1133M),
            new Bracket(34914.0M, .1243M),
            new Bracket(58190.0M, .1353M),
            new Bracket(83334.0M, .1463M)});
            // Starts like the MarriedFilingJoint table, with the same 1736 second threshold, but
            // from the third bracket on its thresholds are its own: 4114 here against 4116 there.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] { 
            new Bracket(0.0M, .0110M),
            new Bracket(1736.0M, .0220M),
            new Bracket(4114.0M, .0440M),
            new Bracket(5304.0M, .0660M),
            new Bracket(6564.0M, .0880M),
            new Bracket(7754.0M, .1023M),
            new Bracket(39568.0M, .1133M),
            new Bracket(47482.0M, .1243M),
            new Bracket(79138.0M, .1353M),
            new Bracket(83334.0M, .1463M)});
            // This table has ten brackets like the other two statuses. Its 83334 threshold is the
            // same as the top threshold in the Single and HeadOfHousehold tables.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] { 
            new Bracket(0.0M, .0110M),
            new Bracket(1736.0M, .0220M),
            new Bracket(4116.0M, .0440M),
            new Bracket(6492.0M, .0660M),
            new Bracket(9012.0M, .0880M),
            new Bracket(11392.0M, .1023M),
            new Bracket(58188.0M, .1133M),
            new Bracket(69828.0M, .1243M),
            new Bracket(83334.0M, .1353M),
            new Bracket(116380.0M, .1463M)});
            // Each status entry sets ItemizedDeductionPhaseout equal to ExemptionPhaseout. Each
            // IncomeTaxSchedule has nine brackets whose rates rise from .010 to .1230.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
            AmtExemptionPhaseout = 335390.0M,
            AmtExemption = 89437.0M,
            ItemizedDeductionPhaseout = 243198.0M,
            RentersCreditCap = 52065.0M,
            RentersCredit = 60.0M,
            StandardDeduction = 5502.0M,
            PersonalExemption = 148.0M,
            ExemptionPhaseout = 243198.0M,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                new Bracket(0.0M,.010M),
            new Bracket(10675.0M,.020M),
            new Bracket(25325.0M,.0400M),
            new Bracket(39950.0M,.0600M),
            new Bracket(55475.0M,.0800M),
            new Bracket(70125.0M,.0930M),
            new Bracket(358200.0M,.1030M),
            new Bracket(429850.0M,.1130M),
            new Bracket(716425.0M,.1230M)
            })
            };
            // Matches the Single entry field for field, including the identical income tax
            // schedule. The only differences are the lower AmtExemptionPhaseout of 223590 and
            // AmtExemption of 59622.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
            AmtExemptionPhaseout = 223590.0M,
            AmtExemption = 59622.0M,
            ItemizedDeductionPhaseout = 243198.0M,
            RentersCreditCap = 52065.0M,
            RentersCredit = 60.0M,
            StandardDeduction = 5502.0M,
            PersonalExemption = 148.0M,
            ExemptionPhaseout = 243198.0M,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                new Bracket(0.0M,.010M),
            new Bracket(10675.0M,.020M),
            new Bracket(25325.0M,.0400M),
            new Bracket(39950.0M,.0600M),
            new Bracket(55475.0M,.0800M),
            new Bracket(70125.0M,.0930M),
            new Bracket(358200.0M,.1030M),
            new Bracket(429850.0M,.1130M),
            new Bracket(716425.0M,.1230M)
            })
            };
            // PersonalExemption 296 and RentersCredit 120 are exactly twice the Single amounts of
            // 148 and 60. The other figures are close to double without matching it:
            // StandardDeduction is 11005 against 2 × 5502 = 11004, and RentersCreditCap is 104131
            // against 104130.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
            AmtExemptionPhaseout = 447187.0M,
            AmtExemption = 119251.0M,
            ItemizedDeductionPhaseout = 486401.0M,
            RentersCreditCap = 104131.0M,
            RentersCredit = 120.0M,
            StandardDeduction = 11005.0M,
            PersonalExemption = 296.0M,
            ExemptionPhaseout = 486401.0M,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                new Bracket(0.0M,.010M),
            new Bracket(21350.0M,.020M),
            new Bracket(50650.0M,.0400M),
            new Bracket(79925.0M,.0600M),
            new Bracket(110950.0M,.0800M),
            new Bracket(140250.0M,.0930M),
            new Bracket(716425.0M,.1030M),
            new Bracket(859700.0M,.1130M),
            new Bracket(1432850.0M,.1230M)
            })
            };
            // Mixes sources. AmtExemption, AmtExemptionPhaseout and PersonalExemption match
            // Single, while StandardDeduction, RentersCredit and RentersCreditCap match
            // MarriedFilingJoint. The phaseouts and bracket thresholds are its own.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
            AmtExemptionPhaseout = 335390.0M,
            AmtExemption = 89437.0M,
            ItemizedDeductionPhaseout = 364803.0M,
            RentersCreditCap = 104131.0M,
            RentersCredit = 120.0M,
            StandardDeduction = 11005.0M,
            PersonalExemption = 148.0M,
            ExemptionPhaseout = 364803.0M,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                new Bracket(0.0M,.010M),
            new Bracket(21375.0M,.020M),
            new Bracket(50650.0M,.0400M),
            new Bracket(65275.0M,.0600M),
            new Bracket(80800.0M,.0800M),
            new Bracket(95450.0M,.0930M),
            new Bracket(487150.0M,.1030M),
            new Bracket(584600.0M,.1130M),
            new Bracket(974325.0M,.1230M)
            })
            };
            // The SurvivingSpouse key gets whatever the MarriedFilingJoint key holds instead of a
            // separately built entry, so both statuses resolve to the same data. This line must
            // stay after the MarriedFilingJoint assignment: reading a missing key through the
            // Dictionary indexer throws KeyNotFoundException.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Builds the object on the first call and returns that same object on every later call.
        /// Nothing here resets mTaxDataInstance, so any value changed through a setter stays in
        /// place for every later caller.
        /// </summary>
        public static TaxData2024e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2024e();
            }
            return mTaxDataInstance;
        }
    }
}
