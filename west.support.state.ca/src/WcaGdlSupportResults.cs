/*
 * Holds the results of one guideline calculation for a case's primary relationship. This covers
 * per-partner results keyed by partner id, the child support parameters, the low-income range
 * figures, the child and spousal payors, the statuses and the messages. Net figures come from the
 * per-partner owed amounts and are signed relative to a partner, so a positive value means that
 * partner pays. SaveSnapshot stores a clone per calculation stage, and the stage finances
 * properties read from those clones, so they stay null until the stage is saved. Clone copies
 * finances, partner results, snapshots and the low-income array, so stages do not share them.
 */
using System;
using System.Collections.Generic;

namespace west.support.state.ca
{
	public enum CaseOptionOverride
	{
		Default,
		Disable,
		Enable
	}

	[Serializable]
	public class GdlSupportResults : IGdlSupportResults, ISupportResults, IChildSupportResult, ISpousalSupportResult, ISpousalSupportOrder, ICloneable
	{
		protected PersonalRelationship mRelationship;
		protected int mYear;

		protected decimal mCsHN;
		protected decimal mCsTN;
		protected decimal mCsH;
		protected decimal mCsK;
		protected decimal mCsChildMultiple;
		
		protected decimal mStatutoryLirThreshold;
		protected decimal mLirThreshold;
		protected ChildSupportLirAdjustment mEffectiveCsLowIncomeRange = ChildSupportLirAdjustment.None;
		protected bool mQualifiesForLirAdjustment = false;
		/// <summary>
		/// Two entries, indexed by CsLirRange values cast to int. NetChildSupport reads it when the
		/// low-income adjustment applies, and ClearChildSupport zeroes it.
		/// </summary>
		public decimal[] mCsLir = new decimal[2];

		protected Partner mCsPayor;
		protected Partner mSsPayor;

		protected CsStatus mCsStatus = CsStatus.Valid;
		protected SsCalcStatus mSsStatus = SsCalcStatus.GuidelineUnadjusted;
		protected SsAdjStatus mSsAdjStatus = SsAdjStatus.None;
		protected List<Message> mMessages = new List<Message>();

		protected SupportFinances mFinances;
        /// <summary>
        /// Keyed by Partner.Id and filled once per relationship partner in the constructor. Getters
        /// index it directly, so looking up an id that is not in it throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<string, support.PartnerSupportResults> mPartnerResults = new Dictionary<string, support.PartnerSupportResults>();

		/// <summary>
		/// One clone per stage. A stored clone has its own snapshots cleared, so stages never nest.
		/// </summary>
		protected Dictionary<GlCalcStage, GdlSupportResults> mStageSnapshots = new Dictionary<GlCalcStage, GdlSupportResults>();

		/// <summary>
		/// Finances start fresh for the primary relationship, and each of its partners gets an
		/// empty results entry.
		/// </summary>
		public GdlSupportResults(SupportCase suppCase)
		{
			mRelationship = suppCase.PrimaryRelationship;
			mFinances = new SupportFinances(mRelationship);
			Year = suppCase.Year;

			foreach (Partner p in mRelationship.Partners)
			{
				mPartnerResults[p.Id] = new support.PartnerSupportResults(p, mRelationship);
			}
		}

		/// <summary>
		/// Resets addons, child and spousal support, per-child results and messages. It leaves
		/// snapshots, statuses, HN, TN, H, K and the low-income flags unchanged.
		/// </summary>
		public void Clear()
		{
			ClearAddons();
			ClearChildSupport();
			ClearSpousalSupport();
			ClearPerChildResults();
			mMessages.Clear();
		}

		public void ClearPerChildResults()
		{
			foreach (support.PartnerSupportResults sr in mPartnerResults.Values)
			{
				sr.ClearPerChildResults();
			}
		}

		public void ClearAddons()
		{
			foreach (support.PartnerSupportResults sr in mPartnerResults.Values)
			{
				sr.ClearAddons();
			}
		}

		/// <summary>
		/// Besides each partner's child support, this drops the payor and zeroes both low-income
		/// entries.
		/// </summary>
		public void ClearChildSupport()
		{
			foreach (support.PartnerSupportResults sr in mPartnerResults.Values)
			{
				sr.ClearChildSupport();
			}

			mCsPayor = null;

			for (int i = 0; i < mCsLir.Length; i++)
				mCsLir[i] = 0;
		}

		/// <summary>
		/// SpousalSupportFormulaBase.Calculate calls this before computing, so a zero result leaves
		/// SsPayor null.
		/// </summary>
		public void ClearSpousalSupport()
		{
			foreach(support.PartnerSupportResults sr in mPartnerResults.Values)
			{
				sr.ClearSpousalSupport();
			}

			mSsPayor = null;
		}

		#region Messages

		public void AddMessage(MsgContext ctx, MsgSeverity svr, string msg)
		{
			mMessages.Add(new Message(ctx, svr, msg));
		}

		public List<Message> Messages { get { return mMessages; } }
		#endregion

		#region Properties

		public int Year
		{ 
			get { return mYear; }
			set { mYear = value; }
		}

		public IGdlSupportFinances Finances { get { return mFinances; } }

		/// <summary>
		/// Null until SaveSnapshot(PreSupport) has run; GetPaymentCost reads it.
		/// </summary>
		public IGdlSupportFinances PresupportFinances
		{
			get
			{
                if (!mStageSnapshots.ContainsKey(GlCalcStage.PreSupport))
                    return null;

                return mStageSnapshots[GlCalcStage.PreSupport].Finances;
			}
		}

		public IGdlSupportFinances AdjustedFinances
		{
			get
			{
                if (!mStageSnapshots.ContainsKey(GlCalcStage.Adjusted))
                    return null;

                return mStageSnapshots[GlCalcStage.Adjusted].Finances;
			}
		}

		public IGdlSupportFinances UnadjustedFinances
		{
			get
			{
                if (!mStageSnapshots.ContainsKey(GlCalcStage.Unadjusted))
                    return null;

                return mStageSnapshots[GlCalcStage.Unadjusted].Finances;
			}
		}

		/// <summary>
		/// Uses the adjusted snapshot whenever the spousal adjustment status is not None, and the
		/// unadjusted one otherwise; either can be null if not saved.
		/// </summary>
		public IGdlSupportFinances GuidelineFinances
		{
			get
			{
				if (!SsIsAdjusted)
					return UnadjustedFinances;
				else
					return AdjustedFinances;
			}
		}

		public Dictionary<string, PartnerSupportResults> PartnerResults { get { return mPartnerResults; } }

        #region Child Support Props
        /// <summary>
        /// Stored values with no checks. SpousalSupportFormulaBase reads K and ChildMultiple to
        /// reduce both incomes.
        /// </summary>
        public decimal HN { get { return mCsHN; } set { mCsHN = value; } }
		public decimal TN { get { return mCsTN; } set { mCsTN = value; } }
		public decimal H { get { return mCsH; } set { mCsH = value; } }
		public decimal K { get { return mCsK; } set { mCsK = value; } }

		public decimal LirThreshold { get { return mLirThreshold; } set { mLirThreshold = value; } }
		public decimal StatutoryLirThreshold { get { return mStatutoryLirThreshold; } set { mStatutoryLirThreshold = value; } }
		public decimal ChildMultiple { get { return mCsChildMultiple; } set { mCsChildMultiple = value; } }

		public bool SsIsAdjusted { get { return (mSsAdjStatus != SsAdjStatus.None); } }

		public ChildSupportLirAdjustment EffectiveCsLowIncomeRange
		{
			get { return mEffectiveCsLowIncomeRange; }
			set { mEffectiveCsLowIncomeRange = value; }
		}

		public bool QualifiesForLirAdjustment
		{
			get { return mQualifiesForLirAdjustment; }
			set { mQualifiesForLirAdjustment = value; }
		}

		/// <summary>
		/// When the low-income adjustment applies, the stored range figure replaces the
		/// payor-minus-payee amount; Low selects the TooLo entry.
		/// </summary>
		public decimal NetChildSupport
		{
			get
			{
				if (CsPayor == null)
					return 0;
				else
				{
					// Both conditions must hold. Otherwise, even with a range set, the result is
					// the payor's CSOwed minus the payee's.
					if (mQualifiesForLirAdjustment && mEffectiveCsLowIncomeRange != ChildSupportLirAdjustment.None)
					{
						if (mEffectiveCsLowIncomeRange == ChildSupportLirAdjustment.Low)
							return mCsLir[(int)CsLirRange.TooLo];
						else
							return mCsLir[(int)CsLirRange.LowIncome];
					}
					else
						return (CsPayorResults.CSOwed - CsPayeeResults.CSOwed);
				}
			}
		}
		/// <summary>
		/// Magnitude of child support plus addons, netted relative to the effective high SS earner.
		/// </summary>
		public decimal NetPresumedChildSupport { get { return Math.Abs(RelativeNetPresumedChildSupport); } }
		/// <summary>
		/// A positive relative amount makes the effective high SS earner the payor, a negative one
		/// the low earner, and zero gives null.
		/// </summary>
		public Partner PresumedCsPayor
		{
			get
			{
				decimal net = RelativeNetPresumedChildSupport;
				if (net == 0)
					return null;
				else
					return net > 0 ? Finances.EffectiveHiSsEarner : Finances.EffectiveLoSsEarner;
			}
		}

        /// <summary>
        /// Guideline net income plus imputed income, plus what the other partner owes, minus what p
        /// owes. Example: net 4000, imputed 0, partner owes 500 and p owes 0, giving 4500.
        /// </summary>
        public decimal GetNsi(Partner p, IPartnerSettings pSettings)
        {
            Partner supportPartner = mRelationship.GetMyPartner(p);

            return GetGuidelineNetIncome(p, pSettings)
                + p.ImputedIncomeForCs
                + mPartnerResults[supportPartner.Id].TotalSupportOwed
                - mPartnerResults[p.Id].TotalSupportOwed;
        }

        /// <summary>
        /// Gross guideline income minus the prorated tax computed with this partner's tax package,
        /// minus the guideline deduction already used.
        /// </summary>
        public decimal GetGuidelineNetIncome(Partner p, IPartnerSettings pSettings)
        {
            decimal grossIncome = west.support.util.SupportUtility.ComputeGuidelineGrossIncome(p, pSettings);

            west.support.TaxLiability tl = west.support.util.SupportUtility.ComputeGuidelineTaxLiability(p, pSettings, mFinances.PartnerFinances[p.Id].TaxPackage);

            decimal usedDeduction = mFinances.PartnerFinances[p.Id].UsedGuidelineDeduction;
            return grossIncome - tl.ProratedTotal - usedDeduction;
        }

        /// <summary>
        /// Support p pays net of support received, plus the change in prorated tax since the
        /// PreSupport snapshot. Example: pays 1000, receives 0, tax falls from 3300 to 3000, giving
        /// 700. The PreSupport snapshot must be saved first.
        /// </summary>
        public decimal GetPaymentCost(Partner p)
        {
            return
                mPartnerResults[p.Id].TotalSupportOwed - mPartnerResults[p.SupportPartner.Id].TotalSupportOwed +
                mFinances.PartnerFinances[p.Id].TaxLiability.ProratedTotal - PresupportFinances.PartnerFinances[p.Id].TaxLiability.ProratedTotal;
        }

        /// <summary>
        /// Each partner's settings are chosen by matching the Partner id on p1Settings, falling
        /// back to p2Settings. Negative NSIs count as zero, and zero is returned when both are
        /// zero. Example: 3000 and 1000 give 0.75.
        /// </summary>
        public decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings p1Settings, IPartnerSettings p2Settings)
        {
            Partner pSupportPartner = p.SupportPartner;

            decimal pNSI = Math.Max(0, GetNsi(p, p1Settings.Partner.Id == p.Id ? p1Settings : p2Settings));
            decimal pPartnerNSI = Math.Max(0, GetNsi(pSupportPartner, p1Settings.Partner.Id == pSupportPartner.Id ? p1Settings : p2Settings));

            decimal denom = pNSI + pPartnerNSI;

            if (denom == 0) { return 0; }

            return pNSI / denom;
        }

        /// <summary>
        /// Unlike the percentage, this sums the raw NSIs without clamping negatives.
        /// </summary>
        public decimal GetCombinedNsi(IPartnerSettings p1Settings, IPartnerSettings p2Settings)
        {
            return GetNsi(mRelationship.Partner1, p1Settings) + GetNsi(mRelationship.Partner2, p2Settings);
        }

        /// <summary>
        /// Measured against EffectiveHiEarner, while the child and spousal relative figures use
        /// EffectiveHiSsEarner.
        /// </summary>
        public decimal RelativeNetTotalSupport { get { return GetNetTotalSupportRelativeTo(Finances.EffectiveHiEarner); } }
		public decimal NetTotalSupport { get { return Math.Abs(RelativeNetTotalSupport); } }
        /// <summary>
        /// A negative net makes the effective low earner the payor, a positive one the high earner,
        /// and zero gives null.
        /// </summary>
        public Partner TotalSupportPayor
        {
            get
            {
                decimal net = RelativeNetTotalSupport;
                if (net == 0)
                    return null;
                else
                    return net < 0 ? Finances.EffectiveLoEarner : Finances.EffectiveHiEarner;
            }
        }
		public decimal RelativeNetPresumedChildSupport { get { return GetNetPresumedChildSupportRelativeTo(Finances.EffectiveHiSsEarner); } }
		public decimal RelativeNetChildSupport { get { return GetNetChildSupportRelativeTo(Finances.EffectiveHiSsEarner); } }
		/// <summary>
		/// Payor's SSOwed minus payee's. The setters zero the payee, so this is normally the
		/// payor's amount.
		/// </summary>
		public decimal NetSpousalSupport
		{
			get { return (SsPayor != null) ? (SsPayorResults.SSOwed - SsPayeeResults.SSOwed) : 0;}
		}
		public decimal RelativeNetSpousalSupport { get { return GetNetSpousalSupportRelativeTo(Finances.EffectiveHiSsEarner); } }

		/// <summary>
		/// Flips the sign when p is not the payor. NetChildSupport is zero whenever CsPayor is
		/// null, so the amount check guards the Id access. Example: A pays 800, so the value
		/// relative to B is -800; a null p returns it unsigned.
		/// </summary>
		public decimal GetNetChildSupportRelativeTo(Partner p)
		{
			decimal amount = NetChildSupport;
			if (amount != 0 && p != null && p.Id != CsPayor.Id)
				amount *= -1;

			return amount;
		}

		/// <summary>
		/// Same sign rule as child support; NetSpousalSupport is zero when SsPayor is null.
		/// </summary>
		public decimal GetNetSpousalSupportRelativeTo(Partner p)
		{
			decimal amount = NetSpousalSupport;
			if (amount != 0 && p != null && p.Id != SsPayor.Id)
				amount *= -1;

			return amount;
		}

		/// <summary>
		/// NetAddonSupport is nonzero exactly when AddonPayor is not null, which keeps the Id
		/// access valid.
		/// </summary>
		public decimal GetNetAddonSupportRelativeTo(Partner p)
		{
			decimal amount = NetAddonSupport;
			if (amount != 0 && p != null && p.Id != AddonPayor.Id)
				amount *= -1;

			return amount;
		}

		/// <summary>
		/// Opposite directions offset. Example: A pays 800 child support and B pays 100 in addons,
		/// giving 700 relative to A.
		/// </summary>
		public decimal GetNetPresumedChildSupportRelativeTo(Partner p)
		{
			return GetNetChildSupportRelativeTo(p) + GetNetAddonSupportRelativeTo(p);
		}

		public decimal GetNetTotalSupportRelativeTo(Partner p)
		{
			return GetNetSpousalSupportRelativeTo(p) + GetNetPresumedChildSupportRelativeTo(p);
		}

		public Partner CsPayor
		{
			get { return mCsPayor; }
			set { mCsPayor = value; }
		}

		public Partner CsPayee { get { return mRelationship.GetMyPartner(mCsPayor); } }
        /// <summary>
        /// Needs CsPayor to be set; NetChildSupport checks that before reading these.
        /// </summary>
        public PartnerSupportResults CsPayorResults { get { return mPartnerResults[mCsPayor.Id]; } }
        public PartnerSupportResults CsPayeeResults { get { return mPartnerResults[mRelationship.GetMyPartner(mCsPayor).Id]; } }

		public Partner SsPayor
		{
			get { return mSsPayor; }
			set { mSsPayor = value; }
		}

		public Partner SsPayee { get { return mRelationship.GetMyPartner(mSsPayor); } }
		/// <summary>
		/// Needs SsPayor to be set; NetSpousalSupport checks it first.
		/// </summary>
		public PartnerSupportResults SsPayorResults { get { return mPartnerResults[mSsPayor.Id]; } }
		public PartnerSupportResults SsPayeeResults { get { return mPartnerResults[mRelationship.GetMyPartner(mSsPayor).Id]; } }

		/// <summary>
		/// Aliases: deductible maps to spousal and nondeductible to child support, so setting one
		/// sets the other.
		/// </summary>
		public Partner DeductiblePayor { get { return SsPayor; }  set { SsPayor = value; } }
		public Partner DeductiblePayee { get { return SsPayee; } }

		public Partner NondeductiblePayor { get { return CsPayor; } set { CsPayor = value; } }
		public Partner NondeductiblePayee { get { return CsPayee; } }

		public CsStatus ChildSupportStatus { get { return mCsStatus; } set { mCsStatus = value; } }
		public bool CsIsValid { get { return ChildSupportStatus == CsStatus.Valid; } }

		public SsCalcStatus SpousalSupportCalcStatus { get { return mSsStatus; } set { mSsStatus = value; } }
		public SsAdjStatus SpousalSupportAdjustmentStatus { get { return mSsAdjStatus; } set { mSsAdjStatus = value; } }
		/// <summary>
		/// False only for the InvalidCs status.
		/// </summary>
		public bool SsIsValid { get { return (SpousalSupportCalcStatus != SsCalcStatus.InvalidCs); } }

		/// <summary>
		/// The partner with larger total addons owed; with equal totals there is no payor.
		/// </summary>
		public Partner AddonPayor
		{
			get
			{
                decimal p1Addons = mPartnerResults[mRelationship.Partner1.Id].AddonSupportOwed;
                decimal p2Addons = mPartnerResults[mRelationship.Partner2.Id].AddonSupportOwed;

                if (p2Addons > p1Addons)
                    return mRelationship.Partner2;
                else if (p1Addons > p2Addons)
                    return mRelationship.Partner1;
                else
					return null;
			}
		}

		public Partner AddonPayee { get { return mRelationship.GetMyPartner(AddonPayor); } }

		/// <summary>
		/// Absolute difference of the two totals. Example: 300 and 120 give 180, with Partner1 as
		/// AddonPayor.
		/// </summary>
		public decimal NetAddonSupport
		{
			get 
			{
                decimal p1Addons = mPartnerResults[mRelationship.Partner1.Id].AddonSupportOwed;
                decimal p2Addons = mPartnerResults[mRelationship.Partner2.Id].AddonSupportOwed;

                return Math.Abs(p1Addons - p2Addons);
			}
		}

		/// <summary>
		/// The child's id must be present in both partners' per-child results.
		/// </summary>
		public decimal GetNetAddonForChild(Child k)
		{
            decimal p1Addons = mPartnerResults[mRelationship.Partner1.Id].PerChildResults[k.Id].AddonsOwed;
            decimal p2Addons = mPartnerResults[mRelationship.Partner2.Id].PerChildResults[k.Id].AddonsOwed;

            return Math.Abs(p1Addons - p2Addons);
		}

		public Partner GetAddonPayorForChild(Child k) 
		{ 
			decimal amount = mPartnerResults[mRelationship.Partner1.Id].PerChildResults[k.Id].AddonsOwed 
                - mPartnerResults[mRelationship.Partner2.Id].PerChildResults[k.Id].AddonsOwed;

		    // A positive difference means Partner1 owes more addons for this child.
		    return (amount == 0) ? (Partner)null : (amount > 0) ? mRelationship.Partner1 : mRelationship.Partner2;
		}

		/// <summary>
		/// Uses the child's own finances entry. The amount is negative when its payor is not the
		/// effective high SS earner.
		/// </summary>
		public decimal GetRelativeChildSupportForChild(Child k)
		{
			ChildFinances k_f = Finances.ChildFinances[k.Id];
			decimal amount = k_f.ChildSupportDue;

			if (amount != 0 && Finances.EffectiveHiSsEarner != k_f.ChildSupportPayor)
				amount *= -1;

			return amount;
		}

		public decimal GetRelativeAddonSupportForChild(Child k)
		{
			decimal amount = GetNetAddonForChild(k);
			
			if (amount != 0 && Finances.EffectiveHiSsEarner != GetAddonPayorForChild(k))
				amount *= -1;

			return amount;
		}

		public decimal GetRelativePresumedChildSupportForChild(Child k)
		{
			return GetRelativeAddonSupportForChild(k) + GetRelativeChildSupportForChild(k);
		}

		/// <summary>
		/// A positive total makes the effective high SS earner the payor, a negative one the low
		/// earner.
		/// </summary>
		public Partner GetPresumedChildSupportPayorForChild(Child k)
		{
			// The payor comes from child support plus addons for that child.
			decimal net = GetRelativePresumedChildSupportForChild(k);
			if (net == 0)
				return null;
			else
				return net > 0 ? Finances.EffectiveHiSsEarner : Finances.EffectiveLoSsEarner;
		}

		public decimal RelativeNetAddonSupport { get { return GetNetAddonSupportRelativeTo(Finances.EffectiveHiSsEarner); } }

        /// <summary>
        /// Zeroes every partner's CSOwed first. A negative amount makes the other partner pay its
        /// magnitude, and zero leaves no payor. Example: (A, -400) makes B owe 400.
        /// </summary>
        public void SetChildSupportPayment(Partner payor, decimal amount)
        {
            foreach (support.PartnerSupportResults r in mPartnerResults.Values)
                r.CSOwed = 0;

            if (amount > 0)
            {
                mPartnerResults[payor.Id].CSOwed = amount;
                mCsPayor = payor;
            }
            else if (amount < 0)
            {
                mCsPayor = mRelationship.GetMyPartner(payor);
                mPartnerResults[mCsPayor.Id].CSOwed = -amount;
            }
            else
                mCsPayor = null;
        }

        /// <summary>
        /// Same rule as SetChildSupportPayment, applied to SSOwed and SsPayor.
        /// </summary>
        public void SetSpousalSupportPayment(Partner payor, decimal amount)
        {
            foreach (support.PartnerSupportResults r in mPartnerResults.Values)
                r.SSOwed = 0;

            if (amount > 0)
            {
                mPartnerResults[payor.Id].SSOwed = amount;
                mSsPayor = payor;
            }
            else if (amount < 0)
            {
                mSsPayor = mRelationship.GetMyPartner(payor);
                mPartnerResults[mSsPayor.Id].SSOwed = -amount;
            }
            else
                mSsPayor = null;
        }
        #endregion

        /// <summary>
        /// Returns the stored array itself, so writes through it change this object.
        /// </summary>
        public decimal[] ChildSupportLowIncomeRange { get { return mCsLir; } }

		#endregion

		#region ICalcSnapshots Members

		/// <summary>
		/// Replaces any earlier snapshot for the same stage.
		/// </summary>
		public void SaveSnapshot(GlCalcStage stage)
		{
			GdlSupportResults snapshot = (GdlSupportResults)Clone();
			snapshot.ClearSnapshots();
			mStageSnapshots[stage] = snapshot;
		}
        
		/// <summary>
		/// Returns null for a stage that has not been saved.
		/// </summary>
		public IGdlSupportResults GetSnapshot(GlCalcStage stage)
		{
			if (!mStageSnapshots.ContainsKey(stage))
				return null;

			return (IGdlSupportResults)mStageSnapshots[stage];
		}

		public void ClearSnapshots() { mStageSnapshots.Clear(); }

		#endregion

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies fields shallowly, then finances, snapshots, partner results and
		/// the low-income array are replaced with copies. The relationship, payors and message list
		/// stay shared with the original.
		/// </summary>
		public object Clone()
		{
			GdlSupportResults clone = (GdlSupportResults)MemberwiseClone();
			clone.mFinances = (SupportFinances)mFinances.Clone();

			clone.mStageSnapshots = new Dictionary<GlCalcStage,GdlSupportResults>();
			foreach (GlCalcStage stage in mStageSnapshots.Keys)
			{
                GdlSupportResults snapshot = mStageSnapshots[stage];
                // Null snapshot entries stay null instead of being cloned.
                clone.mStageSnapshots[stage] = snapshot != null ? (GdlSupportResults)snapshot.Clone() : null;
			}

            clone.mPartnerResults = new Dictionary<string, PartnerSupportResults>();
            foreach (string id in mPartnerResults.Keys)
                clone.mPartnerResults[id] = (PartnerSupportResults)mPartnerResults[id].Clone();

			clone.mCsLir = new decimal[2];
			for (int i = 0; i < mCsLir.Length; i++)
				clone.mCsLir[i] = mCsLir[i];

			return (object)clone;
		}

		#endregion

		/// <summary>
		/// Builds one text line of the child support parameters and net figures; reading it
		/// evaluates each derived property above.
		/// </summary>
		public string PrintProperties()
		{
			return "SupportResults -> \n"
				+ string.Format("HN : {0}, TN : {1}, H : {2}, K : {3}, LirThreshold : {4}, ", HN, TN, H, K, LirThreshold)
				+ string.Format("StatutoryLirThreshold : {0}, NetChildSupport : {1}, NetPresumedChildSupport :", StatutoryLirThreshold, NetChildSupport)
				+ string.Format("{0}, RelativeNetTotalSupport : {1}, NetTotalSupport : ", NetPresumedChildSupport, RelativeNetTotalSupport)
				+ string.Format("{0}, RelativeNetPresumedChildSupport : {1}, RelativeNetChildSupport", NetTotalSupport, RelativeNetPresumedChildSupport)
				+ string.Format(" : {0}, NetSpousalSupport : {1}, RelativeNetSpousalSupport : ", RelativeNetChildSupport, NetSpousalSupport)
				+ string.Format("{0}, RelativeNetAddonSupport : {1}", RelativeNetSpousalSupport, RelativeNetAddonSupport);
			
		}

	}
}
