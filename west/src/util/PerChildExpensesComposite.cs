/*
 * Presents one PerChildExpenses record in the case's TargetPeriod: getters convert stored annual
 * amounts with display, and setters store entered amounts back with normalize. Setting child care
 * expenses also refreshes the child care credit, unless the credit was entered directly, which
 * sets ChildCCModified.
 */
using System;
using west.support;
namespace west.util
{
	public class PerChildExpensesComposite: CompositeBase
	{
		protected SupportCaseComposite mCase;
		protected PerChildExpenses mPerChildExpenses;
		public PerChildExpensesComposite(SupportCaseComposite suppCase, PerChildExpenses pce)
		{
			this.mCase = suppCase;
			this.mPerChildExpenses = pce;
		}

		public override TimePeriod TargetPeriod
		{
			get
			{
				return this.mCase.TargetPeriod;
			}
		}

		public Child Child
		{
			get
			{
				return this.mPerChildExpenses.Child;
			}
			set
			{
				this.mPerChildExpenses.Child = value;
			}
		}

		public decimal ChildCareCredit
		{
			get
			{
				return this.display(this.mPerChildExpenses.ChildCareCredit);
			}
			set
			{
				this.mPerChildExpenses.ChildCareCredit = this.normalize(value);
				this.mPerChildExpenses.ChildCCModified = true;
			}
		}
		public decimal ChildCareExpenses
		{
			get
			{
				return this.display(this.mPerChildExpenses.ChildCareExpenses);
			}
			set
			{
				this.mPerChildExpenses.ChildCareExpenses = this.normalize(value);
				// Expenses are stored first because GetChildCareCredit reads them back through the
				// ChildCareExpenses getter; the credit it returns is in display terms, so it is
				// normalized before being stored.
				this.mPerChildExpenses.ChildCareCredit = this.mPerChildExpenses.ChildCCModified ? this.mPerChildExpenses.ChildCareCredit : this.normalize(this.GetChildCareCredit());
			}
		}
		public decimal TravelExpenses
		{
			get
			{
				return this.display(this.mPerChildExpenses.TravelExpenses);
			}
			set
			{
				this.mPerChildExpenses.TravelExpenses = this.normalize(value);
			}
		}
		public decimal UninsHealthExpenses
		{
			get
			{
				return this.display(this.mPerChildExpenses.UninsHealthExpenses);
			}
			set
			{
				this.mPerChildExpenses.UninsHealthExpenses = this.normalize(value);
			}
		}

		public decimal TotalExpeses
		{
			get
			{
				// Sums the display values, each already rounded.
				return this.ChildCareExpenses + this.TravelExpenses + this.UninsHealthExpenses;
			}
		}

		private decimal GetChildCareCredit()
		{
			// Only a child who is 13 on the day before the tax year's last day gets a credit: the
			// share of the year from January 1 of the case's Year to the 13th birthday, times the
			// expenses. A birthday 90 days after January 1 gives 90 / 365 ≈ 0.247 of the expenses;
			// any other age gives 0.
			int age = this.Child.GetAgeAsOf(this.mCase.LastDayOfTaxYear.AddDays(-1));
			if (age == 13)
			{
				return (decimal)(this.Child.DateOfBirth.AddYears(age) - new DateTime(this.mCase.Year, 1, 1)).TotalDays / 365M * this.ChildCareExpenses;
			}
			return 0.0M;
		}
	}
}
