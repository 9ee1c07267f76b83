/*
 * Computes guideline spousal support as the high earner's income times the high multiplier, less
 * the low earner's income times the low multiplier, floored at zero and scaled by the overall
 * multiplier. Calculate clears the spousal part of the result, chooses a path by the child-support
 * adjustment method, and records the amount and the payor. CalculateFormula reduces the incomes
 * for child support. Subclasses set the multipliers in their constructors or before each call.
 */
using System;

using west;
using west.support;

namespace west.support.state.ca
{
	class SpousalSupportFormulaBase
	{
		protected SSCsAdjustment mCSAdjMethod = SSCsAdjustment.PercentAlloc;
		protected decimal mLoMultiplier = 0.5M;
		protected decimal mHiMultiplier = 0.4M;
		protected decimal mMultiplier = 1.0M;

		public SpousalSupportFormulaBase() { }
		public SpousalSupportFormulaBase(SSCsAdjustment csadj) { mCSAdjMethod = csadj; }

		public SpousalSupportFormulaBase(SSCsAdjustment csadj, decimal lomult, decimal himult, decimal mult) 
		{
			mCSAdjMethod = csadj;
			mLoMultiplier = lomult;
			mHiMultiplier = himult;
			mMultiplier = mult;
		}

		/// <summary>
		/// Returns GuidelineUnadjusted on every path, and nothing is owed when there is no high
		/// earner. Example for None: incomes of 5000.4 and 2000 round to 5000 and 2000, and
		/// 0.4*5000 - 0.5*2000 = 1000.
		/// </summary>
		public virtual SsCalcStatus Calculate(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult, ISpousalSupportResult ssResult)
		{
			decimal ssOwed = 0;
			ssResult.ClearSpousalSupport();

			if (finances.HiEarner == null)
				ssOwed = 0;
			else
			{
				// PercentAlloc, AmountAlloc and ActualCS all go through CalculateFormula; only None uses gross incomes
				// rounded to whole units with no child-support adjustment.
				switch (mCSAdjMethod)
				{
					case SSCsAdjustment.PercentAlloc:
						ssOwed = CalculateFormula(couple, finances, csResult);
						break;
					case SSCsAdjustment.AmountAlloc:
						ssOwed = CalculateFormula(couple, finances, csResult);
						break;
					case SSCsAdjustment.ActualCS:
						ssOwed = CalculateFormula(couple, finances, csResult);
						break;
					case SSCsAdjustment.None:
						decimal hiGNI = Math.Round(finances.PartnerFinances[finances.HiEarner.Id].SsGni, 0);
						decimal loGNI = Math.Round(finances.PartnerFinances[finances.LoEarner.Id].SsGni, 0);
						ssOwed = (hiGNI * mHiMultiplier) - (loGNI * mLoMultiplier);
						if (ssOwed < 0.0M)
							ssOwed = 0.0M;
						ssOwed *= mMultiplier;
						break;
				}
			}

			// A zero amount leaves the cleared result with no payor; a negative amount would make
			// the low earner pay its magnitude.
			if (ssOwed > 0)
			{
				west.Partner payor = finances.HiEarner;
				ssResult.PartnerResults[payor.Id].SSOwed = ssOwed;
				ssResult.SsPayor = payor;
			}
			else if (ssOwed < 0)
			{
				west.Partner payor = finances.LoEarner;
				ssResult.PartnerResults[payor.Id].SSOwed = -ssOwed;
				ssResult.SsPayor = payor;
			}

			return SsCalcStatus.GuidelineUnadjusted;
		}

		/// <summary>
		/// Without children, incomes are used as they are. With ActualCS, each income is cut by
		/// that partner's child support owed. Otherwise each is cut by ChildMultiple times K, which
		/// are read from csResult cast to GdlSupportResults.
		/// </summary>
		protected virtual decimal CalculateFormula(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult)
		{
			decimal ssOwed;
			decimal hiGNI = finances.PartnerFinances[finances.HiEarner.Id].SsGni;
			decimal loGNI = finances.PartnerFinances[finances.LoEarner.Id].SsGni;
			decimal hiCSO = csResult != null ? csResult.PartnerResults[finances.HiEarner.Id].CSOwed : 0;
			decimal loCSO = csResult != null ? csResult.PartnerResults[finances.LoEarner.Id].CSOwed : 0;

			if (couple.Children.Count == 0)
				ssOwed = (mHiMultiplier * hiGNI) - (mLoMultiplier * loGNI);
			else if (mCSAdjMethod == SSCsAdjustment.ActualCS)
				ssOwed = ((hiGNI - hiCSO) * mHiMultiplier) - ((loGNI - loCSO) * mLoMultiplier);
			else
			{
				decimal k = 0;
				decimal childMultiple = 0;

				if (csResult != null)
				{
					k = ((GdlSupportResults)csResult).K;
					childMultiple = ((GdlSupportResults)csResult).ChildMultiple;
				}

				// Example: incomes of 6000 and 2000 with K 0.5 and ChildMultiple 0.25 give
				// 5250*0.4 - 1750*0.5 = 1225. A null csResult leaves both factors at zero.
				ssOwed = ((hiGNI - hiGNI * childMultiple * k) * mHiMultiplier) - ((loGNI - loGNI * childMultiple * k) * mLoMultiplier);
			}

			if (ssOwed < 0.0M)
				ssOwed = 0.0M;

			return (ssOwed * mMultiplier);
		}

		public SSCsAdjustment CSAdjMethod
		{
			get { return mCSAdjMethod; }
			set { mCSAdjMethod = value; }
		}
	}
}
