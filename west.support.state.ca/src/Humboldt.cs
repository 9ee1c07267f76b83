namespace west.support.state.ca
{
	/// <summary>
	/// Holds a range of amounts.
	/// </summary>
	internal struct HumboltCountySpousalSupportResults
	{ 
		public decimal minimum, average, maximum;
	}

	class HumboldtSpousalSupport : SpousalSupportFormulaBase
	{
		private bool mCsIncluded = true;

		public HumboldtSpousalSupport(SSCsAdjustment csAdj, bool CsIncluded) : base(csAdj)
		{
			mCsIncluded = CsIncluded;
			mLoMultiplier = 0.50M;
			mHiMultiplier = 0.35M;
		}

		public override SsCalcStatus Calculate(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult, ISpousalSupportResult ssResult)
		{

			// With active children only the hi multiplier changes, from 0.35 to 0.30; it is set
			// again on each call.
			mHiMultiplier = 0.35M;
			if (couple.ActiveChildren.Count > 0 && mCsIncluded)
			{
				mLoMultiplier = 0.50M;
				mHiMultiplier = 0.30M;
			}

			return base.Calculate(couple, finances, csResult, ssResult);
		}
	}
}
