/*
 * Base formula with multipliers of 0.50 low and 0.40 high, or 0.45 and 0.35 when there are active
 * children and child support is included; Calculate resets them before each call.
 */
namespace west.support.state.ca
{
	class MarinSpousalSupport : SpousalSupportFormulaBase
	{
		private bool mCsIncluded = true;

		public MarinSpousalSupport(SSCsAdjustment csAdj, bool csIncluded) : base(csAdj)
		{
			mCsIncluded = csIncluded;
			// The csAdj argument is replaced here, so the K-based child-support reduction in
			// CalculateFormula applies.
			mCSAdjMethod = SSCsAdjustment.AmountAlloc;
			mMultiplier = 1M;
			mLoMultiplier = 0.50M;
			mHiMultiplier = 0.40M;
		}

		public override SsCalcStatus Calculate(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult, ISpousalSupportResult ssResult)
		{
			// Like Alameda, the multipliers are set on each call, according to whether child
			// support is included.
			mLoMultiplier = 0.50M;
			mHiMultiplier = 0.40M;
			if (couple.ActiveChildren.Count > 0 && mCsIncluded)
			{
				mLoMultiplier = 0.45M;
				mHiMultiplier = 0.35M;
			}

			return base.Calculate(couple, finances, csResult, ssResult);
		}
	}
}
