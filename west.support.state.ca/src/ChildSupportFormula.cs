/*
 * Computes a guideline child support amount for a case's primary couple with the formula CS = K(HN
 * - H*TN) times a child-count multiple, then optionally lowers it for a low-income payor.
 * Calculate first calls SetFormulaParameters, which writes the monthly incomes, K, H and the
 * multiple into the shared GdlSupportResults. Calculate then sets the annual payment and each
 * partner's allocation. After that, CalculateLirAmounts reads the payor's owed amount to fill the
 * low-income tiers, and CalculateEffectiveCsLowIncomeRange may replace the payment with tier 0.
 * Thresholds come from year-based constants, a static monthly value or a custom case setting.
 */
using System;
using System.Collections;
using System.Linq;

using west.support;
using west.tax;

namespace west.support.state.ca
{
	/*
	CSFormula:
	CS = K(HN - H * TN)

	*/
	public class ChildSupportFormula
	{
		// array of number of children multipliers
		private static readonly decimal[] mChildMultiples = {0m, 1m, 1.6m, 2.0m, 2.3m, 2.5m, 2.625m, 2.75m, 2.813m, 2.844m, 2.86m};
		// mChildMultipliers[number of kids] = multipler 
		protected bool mRound;
		protected bool mLog;
		/// <summary>
		/// Monthly value shared by every instance; statutory threshold branches multiply it by 12,
		/// so it must be set before those calculations run.
		/// </summary>
		public static decimal LirThreshold;

		public ChildSupportFormula(){}
		public ChildSupportFormula(bool log)
		{
			mLog = log; 
		}
		public ChildSupportFormula(bool log, bool round)
		{
			mLog = log;
			mRound = round; 
		}
		public bool Round
		{
			get { return mRound; }
			set { mRound = value; }
		}
		public CsStatus Calculate(ICaseSettings suppCase, IGdlSupportFinances finances, IChildSupportResult csResult)
		{
			GdlSupportResults result = (GdlSupportResults)csResult;
			result.ClearChildSupport();
			PersonalRelationship couple = suppCase.PrimaryRelationship;
			ArrayList kids = couple.ActiveChildren;

			// first: set values of K H TN HN
			SetFormulaParameters (suppCase, finances, csResult);

			// TN is the couple's combined monthly income, so a negative sum stops the calculation
			// before any payment or allocation is written.
			if (result.TN < 0)
			{
				result.ChildSupportStatus = CsStatus.Invalid ;
				if (mLog)
					result.AddMessage (MsgContext.Cs,
					                   MsgSeverity.Warning,
					                   "PrimaryRelationship's GNI is less than zero. The CS formula is invalid for this case.");
				return result.ChildSupportStatus; 
				// beyond this, CS formula is invalid
			}
			
			// With no active children no payment is set, and the status left by ClearChildSupport
			// is returned.
			if (kids.Count > 0)
			{
				// Determine High earner and Low earner (HN, LN)
				decimal high = 0; 
				Partner hiEarner = finances.HiCsEarner,
						loEarner = finances.LoCsEarner;
				// This fallback matches SetFormulaParameters, so both methods use the same partner
				// as the high earner.
				if (hiEarner == null)
				{
					if (mLog)
						result.AddMessage (MsgContext.Cs,
						                   MsgSeverity.Warning,
						                   "PrimaryRelationship has no High Earner. Using partner 1 as the high earner.");
					hiEarner = couple.Partner1;
					loEarner = couple.Partner2;
				}

				// calculate support
				high = result.K * (result.HN - result.H * result.TN) * result.ChildMultiple;
				// Rounding is applied to the monthly figure before annualizing, so a rounded
				// annual amount is always a multiple of 12.
				if (Round)
					high = Decimal.Round (high, 0);
				high *= 12; // annual amounts 

				result.SetChildSupportPayment(hiEarner, high);
				// The two allocations split TN*K*multiple*12 by each partner's share of monthly
				// income, so together they sum to the total.
				result.PartnerResults[hiEarner.Id].CSAllocated = result.HN * result.K * result.ChildMultiple * 12;
				result.PartnerResults[loEarner.Id].CSAllocated = (result.TN - result.HN) * result.K * result.ChildMultiple * 12;

				result.ChildSupportStatus = CsStatus.Valid;

				// This must follow SetChildSupportPayment, because the tier amounts are derived
				// from the payor's CSOwed.
				CalculateLirAmounts(suppCase.PrimaryRelationship, finances, csResult, suppCase); 
				result = CalculateEffectiveCsLowIncomeRange(result, suppCase.ChildSupportLirAdjustment);
			}

			return result.ChildSupportStatus ; 
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		private GdlSupportResults CalculateEffectiveCsLowIncomeRange(GdlSupportResults suppResult, ChildSupportLirAdjustment csLirAdjustment)
		{
			// Only the Low setting replaces the payment; this reads tier 0, which
			// CalculateLirAmounts must have filled first.
			if (suppResult.QualifiesForLirAdjustment && csLirAdjustment == ChildSupportLirAdjustment.Low)
			{
				decimal singleTierLowIncomeRange = suppResult.ChildSupportLowIncomeRange [0];
				// Rounding uses the same Round flag as the main payment, so adjusted and
				// unadjusted payments are treated alike.
				if (Round)
					singleTierLowIncomeRange = Decimal.Round (singleTierLowIncomeRange, 0);
				suppResult.SetChildSupportPayment(suppResult.CsPayor, singleTierLowIncomeRange);
				suppResult.EffectiveCsLowIncomeRange = ChildSupportLirAdjustment.Low;
			} else {
				suppResult.EffectiveCsLowIncomeRange = ChildSupportLirAdjustment.None;
			}
			return suppResult;
		}

		public void SetFormulaParameters(ICaseSettings suppCase, IGdlSupportFinances finances, IChildSupportResult csResult)
		{

			Partner hiInc = finances.HiCsEarner,
					loInc = finances.LoCsEarner; 
			PersonalRelationship couple = suppCase.PrimaryRelationship;
			if (hiInc == null)
			{
				hiInc = couple.Partner1;
				loInc = couple.Partner2;
			}
			PartnerSupportFinances hi = finances.PartnerFinances[hiInc.Id],
								   lo = finances.PartnerFinances[loInc.Id]; 
			// CsGni is annual; dividing by 12 puts HN and TN on the monthly basis the K brackets
			// expect.
			decimal hiMonth = hi.CsGni / 12,
					loMonth = lo.CsGni / 12,
                    mTN;
            GdlSupportResults results = (GdlSupportResults)csResult;
			results.HN = hiMonth; 
			mTN = hiMonth + loMonth; 
			results.TN = mTN;

			// Required values: HN TN K and H
			ArrayList kids = couple.ActiveChildren;
			if (kids.Count > 0 && results.TN >= 0)
			{
				// H is the high earner's custodial time share, which GetK also uses to scale K.
				results.H = ((ITaxSettings)suppCase.PartnerSettings[hiInc]).GetCustodialTime();
				results.K = GetK(results.TN, results.H, suppCase.UseguidelineCA);
				results.ChildMultiple = GetChildMultiple(kids.Count);
			}
			else
			{
				// Zeroing these values keeps Calculate from using figures left over from an
				// earlier case.
				results.H = 0;
				results.K = 0;
				results.ChildMultiple = 0;
			}

		}

		protected void CalculateLirAmounts(PersonalRelationship couple, IGdlSupportFinances finances, IChildSupportResult csResult, ICaseSettings settings)
		{
			GdlSupportResults results = (GdlSupportResults) csResult;
			results.StatutoryLirThreshold = CalculateStatutoryLirThreshold(settings);
			if (results.CsPayor != null)
			{
				results.LirThreshold = CalculatedLirThreshold(settings);
				decimal singleTierLowIncomeRange = results.CsPayorResults.CSOwed;
				// Tier 1 always keeps the unadjusted annual amount, and tier 0 holds the candidate
				// reduced amount.
				results.ChildSupportLowIncomeRange[1] = singleTierLowIncomeRange;
				results.EffectiveCsLowIncomeRange = ChildSupportLirAdjustment.None;
				decimal gni = finances.PartnerFinances [results.CsPayor.Id].CsGni;
				results.QualifiesForLirAdjustment = gni < results.LirThreshold;
				// When the payor's annual income is below the threshold, tier 0 is scaled by
				// income over threshold. For example, income 10000, threshold 20000 and owed 6000
				// give 3000.
				results.ChildSupportLowIncomeRange [0] = results.QualifiesForLirAdjustment ? (gni / results.LirThreshold) * singleTierLowIncomeRange : singleTierLowIncomeRange;
			}
			else
			{
				results.QualifiesForLirAdjustment = false;
				results.ChildSupportLowIncomeRange [0] = 0m;
				results.ChildSupportLowIncomeRange [1] = 0m;
			}
		}

		/// <summary>
		/// K depends on the monthly total and one of two bracket tables chosen by the flag. For
		/// example, in the second table a total of 4000 gives k = 0.25, and a time share of 0.3
		/// gives 1.3 * 0.25 = 0.325.
		/// </summary>
		public decimal GetK(decimal totalNet, decimal timeShare, bool UseguidelineCAFAM)
		{
			decimal k = 0m;
			if(UseguidelineCAFAM == true)
			{
			if (totalNet >= 0 && totalNet <= 2900)
	    	{
				k = 0.165m + totalNet / 82857;
			}
			else if (totalNet > 2900 && totalNet <= 5000)
			{
				k = 0.131m + totalNet / 42149;
			}
			else if (totalNet > 5000 && totalNet <= 10000)
			{
				k = 0.25m;
			}
			else if (totalNet > 10000 && totalNet <= 15000)
			{
				k = 0.10m + 1499m / totalNet;
			}
			else
			{
				k = 0.12m + 1200m / totalNet;
			}
			}
			else
			{

			if (totalNet >= 0 && totalNet <= 800)
			{
				k = 0.20m + totalNet / 16000;
			}
			else if (totalNet > 800 && totalNet <= 6666)
			{
				k = 0.25m;
			}
			else if (totalNet > 6666 && totalNet <= 10000)
			{
				k = 0.10m + 1000m / totalNet;
			}
			else
			{
				k = 0.12m + 800m / totalNet;
			}
		}
			// Time shares above one half are mirrored, so the multiplier rises to 1.5 at exactly
			// 0.5 and falls symmetrically after.
			if (timeShare > 0.5m)
				return (2.0m - timeShare) * k;
			else
				return (timeShare + 1.0m) * k;
		}

		public decimal GetChildMultiple(int childCount)
		{
			// Counts above 10 reuse the last table entry. Otherwise the count indexes the array
			// directly, so two children give 1.6.
			if (childCount > 10)
				return 2.86m;
			return mChildMultiples[childCount]; 
		}
		
		public decimal CalculatedLirThreshold(ICaseSettings settings)
		{
			// Either the statutory figure or the case's own custom figure is used, depending on
			// the UseCalculatedLir setting.
			return settings.UseCalculatedLir ? CalculateStatutoryLirThreshold(settings) : settings.CustomLIR ; 
		}

		public decimal CalculateStatutoryLirThreshold(ICaseSettings settings)
		{
			// Later years annualize the static monthly threshold, except for one year that returns
			// a fixed figure under the guideline flag. Earlier years use the fixed amounts in the
			// switch, and any year the switch does not list throws NotSupportedException.
			if (settings.CalculationDate.Year > 2018)
			{
				if (settings.CalculationDate.Year > 2024)
				{
					return ChildSupportFormula.LirThreshold * 12;
				}
				if(settings.UseguidelineCA)
				{
					if(settings.CalculationDate.Year == 2024)
					{
						return 33276.0m;
					}
				}
				return ChildSupportFormula.LirThreshold * 12;
			}

			switch (settings.CalculationDate.Year)
			{
				case 2007:
				case 2008:
				case 2009:
				case 2010:
				case 2011:
				case 2012:
					return 12000.0m;
				case 2013:
					return 18396.0m;
				case 2014:
					return 18672.0m;
				case 2015:
					return 19008.0m;
				case 2016:
					return 19284.0m;
				case 2017:
					return 19728.0m;
				case 2018:
					return 20304.0m;
				default:
					throw new NotSupportedException("LIR not set for current year");
			}
		}
	}
}
