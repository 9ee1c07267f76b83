/*
 * Uses the base formula unchanged: 0.5 low, 0.4 high, overall multiplier 1.
 */
namespace west.support.state.ca
{
	class SantaClaraSpousalSupport : SpousalSupportFormulaBase
	{
		public SantaClaraSpousalSupport() { }

		public SantaClaraSpousalSupport(SSCsAdjustment csAdj) : base(csAdj) { }
	}
}
