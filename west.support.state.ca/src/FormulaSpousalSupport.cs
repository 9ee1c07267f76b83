/*
 * Base spousal support formula with caller-supplied multipliers and child-support adjustment
 * method.
 */
namespace west.support.state.ca
{
	class FormulaSpousalSupport : SpousalSupportFormulaBase
	{
		public FormulaSpousalSupport(decimal hMult, decimal lMult, decimal mult, SSCsAdjustment csAdj)
		{
			mCSAdjMethod = csAdj;
			mMultiplier = mult;
			mLoMultiplier = lMult;
			mHiMultiplier = hMult;
		}
	}
}
