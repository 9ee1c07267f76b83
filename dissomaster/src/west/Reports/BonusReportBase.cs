/*
 * Holds the state and helpers shared by the bonus and overtime reports: the target partner, the
 * report period and a lazily created calculator. The period chooses between the target's overtime
 * settings (monthly) and bonus settings (any other period). The display helpers denormalize
 * amounts for that period before formatting them. Derived reports call Calculator and the
 * formatting helpers while building their tables.
 */
using System;
using ceTe.DynamicPDF;
using west.util;
using Math = System.Math;

namespace west.reports
{
	internal class BonusReportBase : DissomasterReportBase
	{
		protected Partner mTargetPartner;
		
		protected BonusTableCalculator mCalculator;
		/// <summary>
		/// Monthly means overtime; every other period is treated as bonus by the text and settings
		/// members.
		/// </summary>
		protected TimePeriod mReportPeriod = TimePeriod.Monthly;

		public BonusReportBase(CaseReportComposite data, string dmver, string caseFilepath, Partner target, TimePeriod reportPeriod)
			: base(data, dmver, caseFilepath)
		{
			mTargetPartner = target;
			mReportPeriod = reportPeriod;
		}

		public override string ReportName
		{
			get { return string.Format("{0} {1} Report", TargetNameOrRole, BonusOrOvertimeString); }
		}

		/// <summary>
		/// The case data seen as its support case composite.
		/// </summary>
		protected SupportCaseComposite SupportCaseComposite
		{
			get { return mCaseData; }
		}

		public string TargetNameOrRole
		{
			get { return SupportCaseComposite.SupportCase.NameOrRole(mTargetPartner); }
		}

		public virtual string BonusOrOvertimeString
		{
			get { return mReportPeriod == TimePeriod.Monthly ? "Overtime" : "Bonus"; }
		}

		protected string display( decimal d )
		{
			return display(d, false);
		}

		protected string display(decimal d, bool useTwoSigFigs)
		{
			// Uses thousands separators and shows negatives in parentheses without a minus sign.
			// For example, -1234.4 after denormalizing shows as (1,234), or as (1,234.40) with two
			// decimals.
			return String.Format(
				useTwoSigFigs ?"{0:#,0.00;(#,0.00)}" : "{0:#,0;(#,0)}",
				mReportPeriod.Denormalize(d));
		}

		/// <summary>
		/// Uses the same format as display but skips denormalization.
		/// </summary>
		protected string displayRaw(decimal d)
		{
			return String.Format(
				"{0:#,0;(#,0)}",
				d);
		}

		protected decimal calculateDeltaPercentage(decimal delta, decimal bonus)
		{
			// Only delta is denormalized; bonus is used as given, and the result is rounded to two
			// places. A zero bonus throws DivideByZeroException, so callers must check for it
			// first.
			return Math.Round(mReportPeriod.Denormalize(delta) / bonus * 100, 2);
		}

		private BonusReportSettings OverTimeReportSettings
		{
			get
			{
				// Any target that is not p1's partner gets p2's settings.
				return mTargetPartner == SupportCaseComposite.p1.Partner
					? SupportCaseComposite.p1.EffectiveOvertimeReportSettings
					: SupportCaseComposite.p2.EffectiveOvertimeReportSettings;
			}
		}

		private BonusReportSettings BonusReportSettings
		{
			get
			{
				return mTargetPartner == SupportCaseComposite.p1.Partner
					? SupportCaseComposite.p1.EffectiveBonusReportSettings
					: SupportCaseComposite.p2.EffectiveBonusReportSettings;
			}
		}

		protected virtual BonusReportSettings ReportSettings
		{
			get
			{
				return mReportPeriod == TimePeriod.Monthly
					? OverTimeReportSettings
					: BonusReportSettings;
			}
		}

		protected virtual BonusTableCalculator Calculator
		{
			get
			{
				// The calculator is built once, on first access; the settings and worker captured
				// then are kept for all later calls.
				if (mCalculator == null)
				{
					mCalculator = new BonusTableCalculator
					{
						ReportSettings = ReportSettings,
						SupportCaseComp = mCaseData,
						Worker = WorkerThread
					};
				}

				return mCalculator;
			}
		}
	}
}
