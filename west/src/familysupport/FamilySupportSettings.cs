/*
 * Defines the serializable inputs for a family support calculation. FsSettings holds a tactic and
 * subtactic from FamilySupportCalculator, several decimal inputs and five FsPayment objects, all
 * created in its constructor against the same support case. Each FsPayment pairs an amount with a
 * paying partner. It converts that partner to or from a case role through the support case, so a
 * payment stays tied to the case it was built with. Payor and PartnerRole lack DMSerialization but
 * share their field with Partner, which carries it.
 */
using System;

namespace west.familysupport {
    [Serializable()]
    [DMSerialization()]
    public class FsPayment {
        decimal mPayment;
        Partner mPayor;
        west.support.SupportCase mSupportCase;

        /// <summary>
        /// The payor starts as Partner1 of the case's primary relationship and the amount starts at
        /// zero, so a freshly built payment runs from Partner1.
        /// </summary>
        public FsPayment(west.support.SupportCase suppCase) {
            mSupportCase = suppCase;
            mPayor = suppCase.PrimaryRelationship.Partner1;
        }

        [DMSerialization()]
        public decimal Payment {
            get { return mPayment; }
            set { mPayment = value; }
        }

        /// <summary>
        /// Reads and writes the same field as Payor and PartnerRole, so setting any one of the
        /// three changes all of them.
        /// </summary>
        [DMSerialization()]
        public Partner Partner {
            get { return mPayor; }
            set { mPayor = value; }
        }

        // public member
        public Partner Payor {
            get { return mPayor; }
            set { mPayor = value; }
        }

        /// <summary>
        /// Converts between the payor and a case role through the support case given at
        /// construction. Setting a role replaces the payor with whatever partner the case returns
        /// for that role.
        /// </summary>
        public CaseRole PartnerRole {
            get {
                return mSupportCase.GetRole(mPayor);
            }
            set {
                mPayor = mSupportCase.GetPartner(value);
            }
        }

        // return the partner's side of the payment
        public decimal GetRelativePayment(Partner p) {
            // Any partner other than the payor sees the amount negated. With a payment of 500 paid
            // by Partner1, Partner1 gets 500 and Partner2 gets -500.
            if (p != mPayor) {
                return -mPayment;
            }
            return mPayment;
        }
    }

    // Public inputs and settings for Family Support.
    [Serializable]
    [DMSerialization()]
    public class FsSettings {
        protected west.support.SupportCase mSupportCase;

        /// <summary>
        /// A new settings object starts at tactic T9 and subtactic f until an input changes them.
        /// </summary>
        FamilySupportCalculator.Tactic mTactic = FamilySupportCalculator.Tactic.T9;
        FamilySupportCalculator.Subtactic mSubtactic = FamilySupportCalculator.Subtactic.f;

        FsPayment mT1DeductiblePayment;
        FsPayment mT1NondeductiblePayment;
        decimal mT2Nsi;
        decimal mT3Nsi;
        decimal mT4PercentCombinedNsiToParty1;
        decimal mT5PercentCombinedNsiToParty2;
        decimal mT6PercentIncreaseOverGdlToParty1;
        decimal mT7PercentIncreaseOverGdlToParty2;
        FsPayment mSubtacticCPayment;
        FsPayment mSubtacticDPayment;
        FsPayment mSubtacticEPayment;

        /// <summary>
        /// Starts true, so a new settings object has this flag set until an input clears it.
        /// </summary>
        bool mReleaseDependentExemptions = true;

        /// <summary>
        /// Each of the five payments gets its own FsPayment bound to the same case. None of them is
        /// null, and each starts at zero paid by Partner1.
        /// </summary>
        public FsSettings(west.support.SupportCase suppCase) {
            mSupportCase = suppCase;

            mT1DeductiblePayment = new FsPayment(suppCase);
            mT1NondeductiblePayment = new FsPayment(suppCase);
            mSubtacticCPayment = new FsPayment(suppCase);
            mSubtacticDPayment = new FsPayment(suppCase);
            mSubtacticEPayment = new FsPayment(suppCase);
        }

        //What follows are all the inputs

        [DMSerialization()]
        public west.familysupport.FamilySupportCalculator.Tactic Tactic {
            get { return mTactic; }
            set { mTactic = value;  }
        }

        [DMSerialization()]
        public west.familysupport.FamilySupportCalculator.Subtactic Subtactic {
            get { return mSubtactic; }
            set { mSubtactic = value; }
        }

        [DMSerialization()]
        public FsPayment T1DeductiblePayment {
            get { return mT1DeductiblePayment; }
            set { mT1DeductiblePayment = value; }
        }

        [DMSerialization()]
        public FsPayment T1NondeductiblePayment {
            get { return mT1NondeductiblePayment; }
            set { mT1NondeductiblePayment = value; }
        }

        [DMSerialization()]
        public decimal T2Nsi {
            get { return mT2Nsi; }
            set { mT2Nsi = value; }
        }

        [DMSerialization()]
        public decimal T3Nsi {
            get { return mT3Nsi; }
            set { mT3Nsi = value; }
        }

        [DMSerialization()]
        public decimal T4PercentCombinedNsiToParty1 {
            get { return mT4PercentCombinedNsiToParty1; }
            set { mT4PercentCombinedNsiToParty1 = value; }
        }

        [DMSerialization()]
        public decimal T5PercentCombinedNsiToParty2 {
            get { return mT5PercentCombinedNsiToParty2; }
            set { mT5PercentCombinedNsiToParty2 = value; }
        }

        [DMSerialization()]
        public decimal T6PercentIncreaseOverGdlToParty1 {
            get { return mT6PercentIncreaseOverGdlToParty1; }
            set { mT6PercentIncreaseOverGdlToParty1 = value; }
        }

        [DMSerialization()]
        public decimal T7PercentIncreaseOverGdlToParty2 {
            get { return mT7PercentIncreaseOverGdlToParty2; }
            set { mT7PercentIncreaseOverGdlToParty2 = value; }
        }

        [DMSerialization()]
        public FsPayment SubtacticCPayment {
            get { return mSubtacticCPayment; }
            set { mSubtacticCPayment = value; }
        }

        [DMSerialization()]
        public FsPayment SubtacticDPayment {
            get { return mSubtacticDPayment; }
            set { mSubtacticDPayment = value; }
        }

        [DMSerialization()]
        public FsPayment SubtacticEPayment {
            get { return mSubtacticEPayment; }
            set { mSubtacticEPayment = value; }
        }

        [DMSerialization()]
        public bool ReleaseDependentExemptions {
            get { return mReleaseDependentExemptions; }
            set { mReleaseDependentExemptions = value;}
        }
    }
}
