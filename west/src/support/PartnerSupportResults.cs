/*
 * Collects one partner's support results for a relationship: spousal and child support owed, the
 * child support allocated, and one PerChildSupportResults entry per child, keyed by the child's
 * Id. Addon support is not stored at this level but summed from the per-child entries. The Clear
 * methods each reset a separate part, so one kind of support can be recomputed without touching
 * the others.
 */
using System;
using System.Collections.Generic;

namespace west.support {
    [Serializable]
    public class PartnerSupportResults : ICloneable {
        // NOTE: these are negative numbers
        private decimal mSSOwed;
        private decimal mCSOwed;
        private decimal mCSAllocated;
        private PersonalRelationship mRelationship;
        private Partner mPartner;

        protected Dictionary<string, PerChildSupportResults> mPerChildResults =
            new Dictionary<string, PerChildSupportResults>();

        public PartnerSupportResults(Partner p, PersonalRelationship r) {
            mPartner = p;
            mRelationship = r;
            // One entry per child in the relationship; a repeated Id overwrites the earlier entry.
            foreach (var child in mRelationship.Children.Values) {
                mPerChildResults[child.Id] = new PerChildSupportResults(child);
            }
        }

        public decimal SSOwed {
            get { return mSSOwed; }
            set { mSSOwed = value; }
        }

        public decimal CSOwed {
            get { return mCSOwed; }
            set { mCSOwed = value; }
        }

        public decimal CSAllocated {
            get { return mCSAllocated; }
            set { mCSAllocated = value; }
        }

        // per the WV Domestic Relations Operations Manual : https://tinyurl.com/s7d4twr
        // SSOwed & DeductibleSupportOwed are used interchangeably
        public decimal DeductibleSupportOwed {
            get { return SSOwed; }
            set { SSOwed = value; }
        }

        // CSOwed & NondeductibleSupportOwed & Support Provided For One Or More Children Are smart used interchangeably
        public decimal NondeductibleSupportOwed {
            get { return CSOwed; }
            set { CSOwed = value; }
        }

        // Addition of Deductible, NondeductibleSupportOwed and addon support owed
        public decimal TotalSupportOwed => SSOwed + CSOwed + AddonSupportOwed;

        /// <summary>
        /// Leaves SSOwed and the per-child addons untouched.
        /// </summary>
        public void ClearChildSupport() {
            mCSOwed = 0;
            mCSAllocated = 0;
        }

        public void ClearSpousalSupport() { mSSOwed = 0; }

        /// <summary>
        /// Removes the entries themselves, after which AddonSupportOwed is 0 until new entries are
        /// added.
        /// </summary>
        public void ClearPerChildResults() { mPerChildResults.Clear(); }

        public void ClearAddons() {
            foreach (var childResult in mPerChildResults.Values) {
                childResult.ClearAddonsOwed();
            }
        }

        // Return the sum of addons owed per child
        public decimal AddonSupportOwed {
            get {
                decimal addonSupportOwed = 0;
                foreach (var childResult in mPerChildResults.Values) {
                    addonSupportOwed += childResult.AddonsOwed;
                }

                return addonSupportOwed;
            }
        }

        /// <summary>
        /// Replacing the dictionary drops the entries built by the constructor.
        /// </summary>
        public Dictionary<string, PerChildSupportResults> PerChildResults {
            get { return mPerChildResults; }
            set { mPerChildResults = value; }
        }

        /// <summary>
        /// The per-child dictionary and each of its entries are cloned, so clearing or editing the
        /// clone's results leaves the original's untouched. Partner and the relationship stay
        /// shared references.
        /// </summary>
        public object Clone() {
            var clone = (PartnerSupportResults)MemberwiseClone();
            clone.mPerChildResults = new Dictionary<string, PerChildSupportResults>();
            foreach (var key in mPerChildResults.Keys) {
                clone.mPerChildResults[key] = (PerChildSupportResults)mPerChildResults[key].Clone();
            }

            return clone;
        }
    }
}
