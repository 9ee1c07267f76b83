/*
 * Holds one child's child care, travel and uninsured health expenses plus a child care credit, for
 * a partner's per-child expense table. An entry is created with its child and zero amounts, and
 * its totals feed the partner's add-on expense sums.
 */
using System;
using west.tax;

namespace west
{
	[Serializable]
    [DMSerialization]
	public class PerChildExpenses
	{
		protected Child mChild;

        public PerChildExpenses(Child k)
		{
            mChild = k;
		}
		
		[DMSerialization]
        public Child Child { get { return mChild; } set { mChild = value; } }
		
		[DMSerialization]
		public decimal ChildCareCredit { get; set;}
		
		[DMSerialization]
		public decimal ChildCareExpenses { get { return mChildCareExpenses; } 
		                                  set { mChildCareExpenses = value; } } 
		protected decimal mChildCareExpenses;
		
		[DMSerialization]
		public decimal TravelExpenses 	{ get { return mTravelExpenses; } 
                                          set { mTravelExpenses = value; } }
		protected decimal mTravelExpenses;
		
		[DMSerialization]
		public decimal UninsHealthExpenses 	{ get { return mUninsHealthExpenses; } 
                                          set { mUninsHealthExpenses = value; } }
		protected decimal mUninsHealthExpenses;
		
		/// <summary>
		/// Sums the three expense amounts; ChildCareCredit is not included, so 200 care, 50 travel
		/// and 30 health give 280.
		/// </summary>
		public decimal TotalExpeses {get { return mChildCareExpenses + mTravelExpenses + mUninsHealthExpenses; } }
		
		public bool ChildCCModified {get; set;}
	}
}
