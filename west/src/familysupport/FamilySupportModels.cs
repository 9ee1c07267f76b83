/*
 * Holds per-partner and combined financial figures for a family support calculation, plus a record
 * of payment and tax results. FamilySupportFinances is built from a PersonalRelationship and
 * creates one FsPartnerFinances per partner, keyed by partner id. The P1/P2 accessors and
 * CombinedNetIncome look entries up by the relationship's Partner1 and Partner2 ids, so those
 * partners must have entries. The tax totals are summed over every stored partner entry.
 */
using System.Collections.Generic;
using west.support;
using west.support.util;
using west.tax;

namespace west.familysupport
{
    public class FsPartnerFinances : PartnerSupportFinances {
        decimal mUsedGuidelineDeduction;
        WithholdingDetails mWithholdingDetails = new WithholdingDetails();

        public FsPartnerFinances(Partner p) : base (p) {
            
        }

        /// <summary>
        /// Gross income minus the prorated total of the inherited tax liability; for example, gross
        /// 60,000 and prorated tax 12,000 give 48,000.
        /// </summary>
        public decimal NetIncome {
            get {
                return Partner.GrossIncome - TaxLiability.ProratedTotal;
            }
        }

        public decimal UsedGuidelineDeduction {
            get {
                return mUsedGuidelineDeduction;
            }
            set {
                mUsedGuidelineDeduction = value;
            }
        }

        public WithholdingDetails WithholdingDetails {
            get { return mWithholdingDetails; }
            set { mWithholdingDetails = value; }
        }
    }

    public class FamilySupportFinances {
        PersonalRelationship mRelationship;
        Dictionary<string, FsPartnerFinances> mPartnerFinances = new Dictionary<string, FsPartnerFinances>(); // uses partner id
        
        public FamilySupportFinances(PersonalRelationship personalRelationship) {
            this.mRelationship = personalRelationship;
            // Creates one entry per partner in the relationship; a repeated id overwrites the
            // earlier entry instead of throwing.
            foreach (Partner p in mRelationship.Partners ) {
                this.PartnerFinances[p.Id] = new FsPartnerFinances(p);
            }
        }

        public Dictionary<string, FsPartnerFinances> PartnerFinances {
            get { return mPartnerFinances; }
            set { mPartnerFinances = value; }
        }

        public FsPartnerFinances P1Finances {
            // Throws KeyNotFoundException if the dictionary has no entry for Partner1's id, for
            // example after PartnerFinances has been replaced.
            get { return mPartnerFinances[mRelationship.Partner1.Id]; }
        }

        public FsPartnerFinances P2Finances {
            get { return mPartnerFinances[mRelationship.Partner2.Id]; }
        }

        public decimal CombinedNetIncome {
            get { return PartnerFinances[mRelationship.Partner1.Id].NetIncome +
                         PartnerFinances[mRelationship.Partner2.Id].NetIncome;
            }
        }

        public decimal TotalTaxLiability {
            get {
                decimal taxLiability = 0;
                // Sums the stored tax package liability of every partner entry in the dictionary,
                // not only Partner1 and Partner2.
                foreach (FsPartnerFinances p in mPartnerFinances.Values) {
                    taxLiability += p.TaxPackage.TaxLiability;
                }
                return taxLiability;
            }
        }

        /// <summary>
        /// Recomputes each partner's guideline tax liability from the given settings and sums the
        /// prorated totals. Every stored partner must be a key in partnerSettings, and each value
        /// must be a PartnerSettings, or the lookup or the cast throws.
        /// </summary>
        public decimal GetPartialTaxLiability(Dictionary<Partner, IPartnerSettings> partnerSettings) {
            decimal taxLiability = 0;
            foreach (FsPartnerFinances p in mPartnerFinances.Values) {
                TaxLiability pLiab = SupportUtility.ComputeGuidelineTaxLiability(p.Partner, (PartnerSettings)partnerSettings[p.Partner], p.TaxPackage);
                taxLiability += pLiab.ProratedTotal;
            }

            return taxLiability;
        }
    }

    public class FsTaxRecord {
        decimal mNondeductiblePayment;
        decimal mDeductiblePayment;
        decimal mTotalTax;
        /// <summary>
        /// A two-element array. The property hands out the array itself, so callers that write into
        /// it change this record.
        /// </summary>
        decimal[] mNetSpendable = new decimal[2];

        public FsTaxRecord() {
        }

        /// <summary>
        /// Leaves NondeductiblePayment at zero.
        /// </summary>
        public FsTaxRecord(decimal deductiblePmt, decimal totalTaxes) {
            this.mDeductiblePayment = deductiblePmt;
            this.mTotalTax = totalTaxes;
        }

        public decimal NondeductiblePayment {
            get { return mNondeductiblePayment; }
            set { mNondeductiblePayment = value; }
        }

        public decimal DeductiblePayment {
            get { return mDeductiblePayment; }
            set { mDeductiblePayment = value; }
        }

        public decimal[] NetSpendable {
            get { return mNetSpendable; }
            set { mNetSpendable = value;  }
        }

        public decimal TotalTax {
            get { return mTotalTax; }
            set { mTotalTax = value; }
        }  
    }
 }
