using System;
using System.Collections.Generic;
using west.tax;
using west.tax.state;
using west.tax.state.ca.y2012;
using static System.Math;
using LitJson;

namespace west.tax.state.ca.y2012
{
	[Serializable]
	public class TaxPackage : TaxPackageBase
	{
		protected decimal mStandardDeduction = decimal.Zero;
		protected decimal mItemizedDeduction = decimal.Zero;
		protected bool mItemized = false;
		protected bool mQualifiesForJchhCredit = false;
		protected bool mQualifiesForRentCredit = false;
		protected int mPersonalExemptions = 0;

		public TaxPackage(int year): base(year)
		{
		}

		public override List<string> FormNames
		{
			get{ return new List<string>(
				new string[]
				{
					Form540.FormName,
					SchedCa540.FormName,
					SchedP540.FormName,
					Form540ItemDeducWs.FormName,
					AmtExemptWs.FormName,
					AmtiWs.FormName,
				});}
		}

		/// <summary>
		/// Return true if using the AMT
		/// </summary>
		public override bool UsingAmt { get{ return Amt > decimal.Zero; }}

		/// <summary>
		/// The standard deduction, entered by the user.
		/// </summary>
		public decimal StandardDeduction
		{
			get{ return mStandardDeduction; }
			set{ mStandardDeduction = value;}
		}

		/// <summary>
		/// Total of personal income tax and child and dependent care expenses credit.
		/// </summary>
		public override decimal IncomeTax { get{ return (decimal)Multiplier * F540.line64; }}

		/// <summary>
		/// Total of personal income tax reduced by child and dependent care expenses credit.
		/// </summary>
		public override decimal IncomeTaxDue { get{ return (decimal)Multiplier * F540.line94; }}

		/// <summary>
		/// Amount of itemized deductions, computed on worksheet and entered by the user.
		/// </summary>
		public decimal ItemizedDeduction
		{
			get{ return mItemizedDeduction; }
			set{ mItemizedDeduction = value;}
		}

		/// <summary>
		/// Amount of alternative minimum tax.
		/// </summary>
		public decimal Amt { get{ return F540.line61; }}

		/// <summary>
		/// True if using itemized deductions.
		/// </summary>
		public bool Itemized
		{
			get{ return mItemized; }
			set{ mItemized = value;}
		}

		/// <summary>
		/// True if qualifies for joint custody head of household credit.
		/// </summary>
		public bool QualifiesForJchhCredit
		{
			get{ return mQualifiesForJchhCredit; }
			set{ mQualifiesForJchhCredit = value;}
		}

		/// <summary>
		/// True if qualifies for renter credit.
		/// </summary>
		public bool QualifiesForRentCredit
		{
			get{ return mQualifiesForRentCredit; }
			set{ mQualifiesForRentCredit = value;}
		}
		
		/// <summary>
		/// Count of personal and dependent exemptions claimed.
		/// </summary>
		public int PersonalExemptions
		{
			get{ return mPersonalExemptions; }
			set{ mPersonalExemptions = value;}
		}

		/// <summary>
		/// Total of income tax due and state disability tax due.
		/// </summary>
		public override decimal TaxLiability
		{
			// Disability insurance owed by both spouses is added on top of income tax due, so a
			// return with no income tax can still show a liability.
			get{ return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; }
		}
		public override decimal WageTaxes { get{ return PrimaryWageTaxes + SpouseWageTaxes; }}
		public override decimal PrimaryWageTaxes { get{ return CasdiOwed; }}
		public override decimal SpouseWageTaxes { get{ return SpouseCasdiOwed; }}
		public override decimal EffectiveTaxRate
		{
			get
			{
				// Guards the division; a zero or negative line 17 reports a rate of zero instead
				// of throwing or giving a negative rate.
				if( F540.line17 > .0M )
					return IncomeTax/F540.line17;

				return .0M;
			}
		}
		/// <summary>
		/// Returns zero for every credit name.
		/// </summary>
		public override decimal GetCredit( string creditName )
		{
			decimal credit = decimal.Zero;

			return credit;
		}

		#region document handling

		public override void getCustomComputationDetails(JsonWriter w)
		{
			base.getCustomComputationDetails( w );

			// Values are rounded only for the JSON output; the properties keep full precision.
			w.WriteProperty( "incomeTax", (Round(IncomeTaxDue)) );
			// WageTaxes is the sum of the primary and spouse disability insurance amounts.
			w.WriteProperty( "casdi", (Round(WageTaxes)) );

		}

		#endregion
	}
}
