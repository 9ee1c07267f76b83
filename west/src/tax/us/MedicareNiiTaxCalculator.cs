using System;
using LitJson;

namespace west.tax.us {
	/// <summary>
	/// In 2010, the IRS announced and added Schedule 1 Section 2 form (Net Investment Income Tax - Individuals, Estates, and Trusts) to its roster for
	/// reporting unearned income related to the new Medicare Contribution (represented in Forms as certain UNEARNED income).
	/// </summary>
	[Serializable]
	public class MedicareNiiTaxCalculator { 

		public decimal TaxRate {get;set;}

		public decimal ItemDedPhaseoutRate {get;set;}
		public decimal AgiThreshold {get;set;}
		public decimal AGI {get;set;}
		public bool UseCustomTaxBasis {get;set;}
		public decimal CustomTaxBasis {get;set;}
		public decimal GrossInvIncome {get;set;}
		
		public decimal StateTaxOnInvIncome {get;set;}
		public decimal InvIncomeExpenses {get;set;}

		//-- computed fields
		public decimal AgiOverThreshold { get {
			// AGI above the threshold, never negative.
			return Math.Max(0.0M, AGI - AgiThreshold);
		}}
		public decimal CalculatedTaxBasis { get {
			// The basis is the smaller of AGI over the threshold and net investment income.
			// Example: AGI 260000, threshold 200000, NII 40000 gives a basis of 40000.
			return Math.Min(AgiOverThreshold, NetInvestmentIncome);
		}}
		public decimal NiiTaxBasisUsed { get {
			// A custom basis replaces the calculated one completely.
			return UseCustomTaxBasis ? CustomTaxBasis : CalculatedTaxBasis;
		}}

		public decimal NiiTaxDue { get {
			// A negative basis is clamped to zero, so the tax due is never negative.
			return Math.Max(0.0M,NiiTaxBasisUsed) * TaxRate;
		}}

		/// <summary>
		/// Itemized deduction attributable to State Income Taxes, after applying the phaseout rate
		/// </summary>
		/// <value>The state tax deduction amount.</value>
		public decimal ReducedStateTaxDeduction { get {
			// Example: state tax 1000 at a phaseout rate of 0.8 gives a deduction of 800.
			return StateTaxOnInvIncome * ItemDedPhaseoutRate;
		}}

		public decimal NetInvestmentIncome { get {
			// This can go negative when the deductions exceed gross investment income.
			return GrossInvIncome - ReducedStateTaxDeduction - InvIncomeExpenses;
 		}}

		public decimal StateTaxDeductionAfterPhaseout { get {
			return StateTaxOnInvIncome * ItemDedPhaseoutRate;
		}}


		/// <summary>
		/// Debug helper only
		/// </summary>
		/// <param name="w">The JSON writer.</param>
		public void toJson (JsonWriter w)
		{
			w.WriteObjectStart ();
			w.WriteProperty ("TaxRate", TaxRate);

			w.WriteProperty ("AgiThreshold", AgiThreshold);

			w.WriteProperty ("AGI", AGI);		
			w.WriteProperty ("UseCustomTaxBasis", UseCustomTaxBasis);
			w.WriteProperty ("CustomTaxBasis", CustomTaxBasis);

			w.WriteProperty ("GrossInvIncome", GrossInvIncome);
			
			w.WriteProperty ("StateTaxOnInvIncome", StateTaxOnInvIncome);
			w.WriteProperty ("InvIncomeExpenses", InvIncomeExpenses);
			
			w.WriteProperty ("AgiOverThreshold", AgiOverThreshold);
			w.WriteProperty ("CalculatedTaxBasis", CalculatedTaxBasis);
			w.WriteProperty ("NiiTaxBasisUsed", NiiTaxBasisUsed);
			w.WriteProperty ("NiiTaxDue", NiiTaxDue);

			w.WriteProperty ("NetInvestmentIncome", NetInvestmentIncome);
			w.WriteProperty ("ReducedStateTaxDeduction", ReducedStateTaxDeduction);
			w.WriteProperty ("ItemDedPhaseoutRate", ItemDedPhaseoutRate);

			w.WriteObjectEnd ();
		}
	}
}
