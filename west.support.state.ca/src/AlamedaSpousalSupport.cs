namespace west.support.state.ca
{
	class AlamedaSpousalSupport : SpousalSupportFormulaBase
	{
		private bool mCsIncluded = true;

		public AlamedaSpousalSupport(SSCsAdjustment csAdj, bool csIncluded) : base(csAdj)
		{
			mCsIncluded = csIncluded;
			mLoMultiplier = 0.5M;
			mHiMultiplier = 0.4M;
			mMultiplier = 1M;
		}

		public override SsCalcStatus Calculate(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult, ISpousalSupportResult ssResult)
		{
			// Multipliers are set on the instance for each call, according to whether
			// child support is included.
			mLoMultiplier = 0.5M;
			mHiMultiplier = 0.4M;
			if (couple.ActiveChildren.Count > 0 && mCsIncluded)
			{
				mLoMultiplier = 0.4M;
				mHiMultiplier = 0.35M;
			}

			return base.Calculate(couple, finances, csResult, ssResult);
		}
	}
}
