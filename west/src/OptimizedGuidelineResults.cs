/*
 * Wraps the guideline results computed for an optimized best case, keeping the base case alongside
 * and carrying NSI savings figures that the caller fills in. Nearly every interface member
 * forwards straight to the wrapped results, so setters write into that object's state. The class's
 * own logic is limited to PercentSavedNsiOverGuideline, which divides each partner's savings by
 * the combined figure, and ExemptionReleases, which nets the two partners' 8332 release counts in
 * BestCase. Clone is shallow, so copies share the wrapped results, cases and dictionaries.
 */
using System;
using System.Collections.Generic;
using west.support;
using west.support.state;

namespace west
{
    public class OptimizedGuidelineResults : IGdlSupportResults, ISupportResults, IChildSupportResult, ISpousalSupportResult, ISpousalSupportOrder, ICloneable
    {
		private IGdlSupportResults mResults     = null;
		private SupportCase        mBaseCase    = null;
		private SupportCase        mCase        = null;
		/// <summary>
		/// Set by the caller and used as the divisor for each partner's share of savings.
		/// </summary>
		private decimal            mCombinedNsiSavings = 0.00m;

		/// <summary>
		/// Exposed through getters only, but callers fill and edit the entries directly; the
		/// partner keys here decide which partners appear in PercentSavedNsiOverGuideline.
		/// </summary>
		private Dictionary<Partner,decimal> mPartnerNsiSavings = new Dictionary<Partner,decimal>();
        private Dictionary<Partner,decimal> mPartnerDependentExemptionValue = new Dictionary<Partner,decimal>();

		public OptimizedGuidelineResults(IGdlSupportResults results, SupportCase bestCase, SupportCase baseCase)
		{
			mResults  = results;
			mCase     = bestCase;
			mBaseCase = baseCase;
		}

		public SupportCase BaseCase
		{
			get { return mBaseCase; }
		}

		public IGdlSupportResults Results
		{
			get { return mResults; }
			set { mResults = value; }
		}

		public SupportCase BestCase
		{
			get { return mCase; }
			set { mCase = value; }
		}

		public decimal CombinedNsiSavings
		{
			get { return mCombinedNsiSavings; }
			set { mCombinedNsiSavings = value; }
		}

		public Dictionary<Partner,decimal> PartnerNsiSavings
		{
			get { return mPartnerNsiSavings; }
		}

		public Dictionary<Partner,decimal> PartnerDependentExemptionValue
		{
			get { return mPartnerDependentExemptionValue; }
		}

		public Dictionary<Partner,decimal> PercentSavedNsiOverGuideline
		{
			get 
            {
                // A new dictionary is built on each read, so edits to it are not kept. With
                // combined savings of 1000 and a partner's savings of 600, the share is 0.6, a
                // fraction rather than a percentage. A combined figure below 1.00, including zero
                // or negative, yields 0 for every partner and avoids dividing by zero.
                Dictionary<Partner,decimal> p = new Dictionary<Partner,decimal>();
                decimal combinedNsi = CombinedNsiSavings;
                foreach (Partner p1 in PartnerNsiSavings.Keys)
                {
                    if (CombinedNsiSavings < 1.00m)
                    {
                        p[p1] = 0.00m;
                    }
                    else
                    {
                        p[p1] = PartnerNsiSavings[p1] / combinedNsi;
                    }
                }
                return p;
            }
		}

		public ExemptionReleases ExemptionReleases
		{
			get
			{
                ExemptionReleases er  = new ExemptionReleases();

                // For each partner in turn, counts the custodial support children whose 8332
                // release is set to Yes.
                int[] releases = new int[2]; // order is as in Partners array:  "Partner P1" is at index 0, Partner P2 is index 1
                // Assumes the primary relationship lists exactly two partners and that every
                // custodial support child has a ChildSettings entry; otherwise the indexing or the
                // cast throws.
                for (int i = 0; i <= 1; i++)
                {
                    foreach(Child k in mCase.GetCustodialSupportChildren(mCase.PrimaryRelationship.Partners[i]))
                    {
                        if (((ChildSettings)mCase.ChildSettings[k]).User8332Release == ThreeWayOption.Yes)
                        {
                            releases[i] = releases[i] + 1;
                        }
                    }
                }

                // With 3 releases for the first partner and 1 for the second, diff is 2, so the
                // first partner is reported with 2 releases; equal counts leave the object as
                // constructed.
                int diff = releases[0] - releases[1];

                if (diff > 0)
                {
                    er.Partner = mCase.PrimaryRelationship.Partners[0];
                    er.Releases = diff;
                }
                else if (diff < 0)
                {
                    er.Partner = mCase.PrimaryRelationship.Partners[1];
                    er.Releases = -diff;
                }

                return er;
            }
        }

		// passthrough the results based support result interface
		#region IGdlSupportResults Members

		IGdlSupportFinances IGdlSupportResults.Finances
		{
			// These explicit implementations are reachable only through an interface reference and
			// forward to mResults, so a null Results throws NullReferenceException on access.
			get { return mResults.Finances; }
		}

		IGdlSupportFinances IGdlSupportResults.PresupportFinances
		{
			get { return mResults.PresupportFinances; }
		}

		IGdlSupportFinances IGdlSupportResults.UnadjustedFinances
		{
			get { return mResults.UnadjustedFinances; }
		}

		IGdlSupportFinances IGdlSupportResults.AdjustedFinances
		{
			get { return mResults.AdjustedFinances; }
		}

		IGdlSupportFinances IGdlSupportResults.GuidelineFinances
		{
			get { return mResults.GuidelineFinances; }
		}

		decimal IGdlSupportResults.NetChildSupport
		{
			get { return mResults.NetChildSupport; }
		}

		decimal IGdlSupportResults.NetSpousalSupport
		{
			get { return mResults.NetSpousalSupport; }
		}

		decimal IGdlSupportResults.NetAddonSupport
		{
			get { return mResults.NetAddonSupport; }
		}

		decimal IGdlSupportResults.NetPresumedChildSupport
		{
			get { return mResults.NetPresumedChildSupport; }
		}

		Partner IGdlSupportResults.PresumedCsPayor
		{
			get { return mResults.PresumedCsPayor; }
		}

        decimal IGdlSupportResults.GetRelativePresumedChildSupportForChild(Child k)
		{
			return mResults.GetRelativePresumedChildSupportForChild(k);
		}

		Partner IGdlSupportResults.GetPresumedChildSupportPayorForChild(Child k)
		{
			return mResults.GetPresumedChildSupportPayorForChild(k);
		}

		decimal IGdlSupportResults.RelativeNetChildSupport
		{
			get { return mResults.RelativeNetChildSupport; }
		}

		decimal IGdlSupportResults.RelativeNetSpousalSupport
		{
			get { return mResults.RelativeNetSpousalSupport; }
		}

		decimal IGdlSupportResults.RelativeNetAddonSupport
		{
			get { return mResults.RelativeNetAddonSupport; }
		}

		decimal IGdlSupportResults.RelativeNetPresumedChildSupport
		{
			get { return mResults.RelativeNetPresumedChildSupport; }
		}

		public decimal GetNetChildSupportRelativeTo(Partner p)
		{
			return mResults.GetNetChildSupportRelativeTo(p);
		}

		public decimal GetNetSpousalSupportRelativeTo(Partner p)
		{
			return mResults.GetNetSpousalSupportRelativeTo(p);
		}

		public decimal GetNetAddonSupportRelativeTo(Partner p)
		{
			return mResults.GetNetAddonSupportRelativeTo(p);
		}

		public decimal GetNetPresumedChildSupportRelativeTo(Partner p)
		{
			return mResults.GetNetPresumedChildSupportRelativeTo(p);
		}

		public decimal GetNetTotalSupportRelativeTo(Partner p)
		{
			return mResults.GetNetTotalSupportRelativeTo(p);
		}

		decimal IGdlSupportResults.GetRelativeAddonSupportForChild(Child k)
		{
			return mResults.GetRelativeAddonSupportForChild(k);
		}

		decimal IGdlSupportResults.GetNetAddonForChild(Child k)
		{
			return mResults.GetNetAddonForChild(k);
		}

		Partner IGdlSupportResults.GetAddonPayorForChild(Child k)
		{
			return mResults.GetAddonPayorForChild(k);
		}

		decimal ISupportResults.GetNsi(Partner p, IPartnerSettings pSettings)
		{
			return mResults.GetNsi(p, pSettings);
		}

		/// <summary>
		/// Total NSI used in calculating guideline for a case
		/// </summary>
		public decimal GetCombinedNsi(IPartnerSettings p1Settings, IPartnerSettings p2Settings)
		{
			return mResults.GetCombinedNsi(p1Settings, p2Settings);
		}
		
		public decimal GetPaymentCost(Partner p)
		{
			return mResults.GetPaymentCost(p);
		}

		public decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings pSettings, IPartnerSettings p2Settings)
		{
			return mResults.GetPercentOfCombinedSpendable(p, pSettings, p2Settings);
		}

		IGdlSupportResults IGdlSupportResults.GetSnapshot(GlCalcStage stage)
		{
			return mResults.GetSnapshot(stage);
		}

		public decimal NetTotalSupport
		{
			get { return mResults.NetTotalSupport; }
		}

        public decimal RelativeNetTotalSupport
        {
            get { return mResults.RelativeNetTotalSupport; }
        }

        public Partner TotalSupportPayor
        {
            get { return mResults.TotalSupportPayor; }
        }

        public bool SsIsAdjusted
        {
        	get { return mResults.SsIsAdjusted; }
        }

		public decimal[] ChildSupportLowIncomeRange
		{
			get { return mResults.ChildSupportLowIncomeRange; }
		}

		public ChildSupportLirAdjustment EffectiveCsLowIncomeRange
		{
			get { return mResults.EffectiveCsLowIncomeRange; }
		}

		public decimal LirThreshold
		{
			get { return mResults.LirThreshold; }
		}

		public decimal StatutoryLirThreshold
		{
			get { return mResults.StatutoryLirThreshold; }
		}

		public bool QualifiesForLirAdjustment
		{
			get { return mResults.QualifiesForLirAdjustment; }
		}

        int ISupportResults.Year
        {
            get { return mResults.Year; }
            // Setting Year writes into the wrapped results, which changes them for every other
            // holder of that object too.
            set { mResults.Year = value; }
        }
		#endregion

		/// <summary>
		/// The cast selects the IChildSupportResult overload of AddMessage, keeping it apart from
		/// the same-signature ISpousalSupportResult one forwarded below.
		/// </summary>
		void IChildSupportResult.AddMessage(MsgContext ctx, MsgSeverity svr, string msg)
		{
			((IChildSupportResult)mResults).AddMessage(ctx, svr, msg);
		}

		void IChildSupportResult.ClearChildSupport()
		{
			mResults.ClearChildSupport();
		}

		Partner IChildSupportResult.CsPayor
		{
			get { return mResults.CsPayor; }
			// Payor setters forward, so assigning through this wrapper changes the wrapped results
			// directly.
			set { mResults.CsPayor = value; }
		}

		Partner IChildSupportResult.CsPayee
		{
			get { return mResults.CsPayee; }
		}

        PartnerSupportResults IChildSupportResult.CsPayorResults
		{
			get { return mResults.CsPayorResults; }
		}

        PartnerSupportResults IChildSupportResult.CsPayeeResults
		{
			get { return mResults.CsPayeeResults; }
		}

		Partner IChildSupportResult.AddonPayor
		{
			get { return mResults.AddonPayor; }
		}

		Partner IChildSupportResult.AddonPayee
		{
			get { return mResults.AddonPayee; }
		}

		west.support.state.CsStatus IChildSupportResult.ChildSupportStatus
		{
			get { return mResults.ChildSupportStatus; }
			set { mResults.ChildSupportStatus = value; }
		}

		public bool CsIsValid
		{
			get { return mResults.CsIsValid; }
		}

		void IChildSupportResult.SetChildSupportPayment(Partner payor, decimal amount)
		{
			mResults.SetChildSupportPayment(payor, amount);
		}

		System.Collections.Generic.Dictionary<string, PartnerSupportResults> IChildSupportResult.PartnerResults
		{
			// The cast picks this interface's PartnerResults, since ISpousalSupportOrder declares
			// a member with the same name and type.
			get { return ((IChildSupportResult)mResults).PartnerResults; }
		}

		void ISpousalSupportResult.ClearSpousalSupport()
		{
			mResults.ClearSpousalSupport();
		}

		void ISpousalSupportResult.AddMessage(MsgContext ctx, MsgSeverity svr, string msg)
		{
			((ISpousalSupportResult)mResults).AddMessage(ctx, svr, msg);
		}

		west.support.SsCalcStatus ISpousalSupportResult.SpousalSupportCalcStatus
		{
			get { return mResults.SpousalSupportCalcStatus; }
		}

		public bool SsIsValid
		{
			get { return mResults.SsIsValid; }
		}

		Partner ISpousalSupportOrder.SsPayor
		{
			get { return mResults.SsPayor; }
			set { mResults.SsPayor = value; }
		}

		Partner ISpousalSupportOrder.SsPayee
		{
			get { return mResults.SsPayee; }
		}

		System.Collections.Generic.Dictionary<string, PartnerSupportResults> ISpousalSupportOrder.PartnerResults
		{
			get { return ((ISpousalSupportOrder)mResults).PartnerResults; }
		}

		Partner ISpousalSupportOrder.DeductiblePayor
		{
			get { return mResults.DeductiblePayor; }
			set { mResults.DeductiblePayor = value; }
		}

		Partner ISpousalSupportOrder.DeductiblePayee
		{
			get { return mResults.DeductiblePayee; }
		}

		Partner ISpousalSupportOrder.NondeductiblePayor
		{
			get { return mResults.NondeductiblePayor; }
			set { mResults.NondeductiblePayor = value; }
		}

		Partner ISpousalSupportOrder.NondeductiblePayee
		{
			get { return mResults.NondeductiblePayee; }
		}

        #region ICloneable Members

        object ICloneable.Clone()
        {
            // MemberwiseClone copies the fields only, so the clone shares the wrapped results,
            // both cases and both dictionaries; CombinedNsiSavings is a value and is copied
            // independently.
            return (OptimizedGuidelineResults)this.MemberwiseClone();
        }

		public string PrintProperties()
		{
			return mResults.PrintProperties();
		}

        #endregion
    }
}
