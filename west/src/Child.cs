/*
 * Represents a child in a case, with a name, birth date, parents relationship and tax-related
 * flags. Its helpers give the add-on expenses a parent paid for this child, the child's age on a
 * date, and whether a taxpayer is one of its parents. Children sort by birth date and then by
 * name.
 */
using System;

using NLog;


namespace west
{
    /// <summary>
    /// Summary description for Child.
    /// </summary>
    [Serializable, DMSerialization(Ref = true)]
    public class Child: ObjId, tax.ITaxDependent, IComparable
    {
        public Child()
        {
        }

        public Child(PersonalRelationship parents)
        {
            mParents = parents;
        }
        
        protected string mName;
        [DMSerialization(), PropertyMetaAttrib(ShortDescription = "First name of child.", Calculate = false)]
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        
        /// <summary>
        /// Computed once when the type is first used: 1 January of the year ten years before the
        /// current year. Each new child starts with a copy of it.
        /// </summary>
        protected static DateTime sDefaultDateOfBirth = new DateTime(DateTime.Now.Year - 10 , 1, 1);
        protected DateTime mDateOfBirth = new DateTime (sDefaultDateOfBirth.Ticks);
        [DMSerialization()]
        public DateTime DateOfBirth
        {
            get { return mDateOfBirth; }
            // Dates outside the open range from 1 January 1950 to one year after today are
            // silently ignored, and the old date is kept. Because the comparisons are strict, 1
            // January 1950 itself is rejected.
            set 
            {
                DateTime startDate = new DateTime(1950, 1, 1);
                DateTime tplus1 = DateTime.Today.AddYears(1);
                if (startDate < value && value < tplus1)
                    mDateOfBirth = value;
            }
        }
        
        protected bool mReleaseTaxExemption;
        public bool ReleaseTaxExemption
        {
            get { return mReleaseTaxExemption; }
            set { mReleaseTaxExemption = value; }
        }
        
        protected PersonalRelationship mParents;
        public PersonalRelationship Parents
        {
            get { return mParents; }
            set { mParents = value; }
        }
        
        protected bool mOmit;
        public bool Omit
        {
            get { return mOmit; }
            set { mOmit = value; }
        }

        /// <summary>
        /// returns the additional expenses paid by the 
        /// provided parent
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public decimal GetAddonExpensesPaid (Partner parent)
        {
            // The per-child expense table is keyed by the child object itself, so a parent with no
            // entry for this child reports zero.
            if (!parent.PerChildExpenses.ContainsKey(this))
                return 0.0M;
            else 
                return parent.PerChildExpenses[this].TotalExpeses;
        }

        public int GetAgeAsOf(DateTime date)
        {
            // Starts a year short and adds one once the birthday's month and day are reached.
            // Example: born 10 April 2010, checked on 9 April 2020, gives 9; on 10 April, gives
            // 10.
            int age = date.Year - mDateOfBirth.Year - 1;

            // Using both month and day means a birthday is counted as reached on the same calendar
            // day.
            if (date.Month < mDateOfBirth.Month || (date.Month == mDateOfBirth.Month && date.Day < mDateOfBirth.Day))
                return age;
            return ++age;
        }
        
        public bool IsParent (tax.ITaxPayer payer)
        {
            // The payer must be a Partner, otherwise the cast throws InvalidCastException, and
            // Parents must already be set. The match is made on Id, not on object identity.
            return ( mParents.Partner1.Id == ((Partner) payer).Id || mParents.Partner2.Id == ((Partner) payer).Id);
        }
        #region IComparable Members

        public int CompareTo(object obj)
        {
            if(obj is Child)
            {
                Child k2 = (Child) obj;
                // Orders children by birth date, then by name; a null name sorts before any other
                // name when the birth dates tie.
                int cmp = mDateOfBirth.CompareTo(k2.DateOfBirth);
                if(cmp == 0)
                {
                    return string.Compare(mName, k2.Name);
                }
                else
                {
                    return cmp;
                }
            }
            else
            {
                // Comparing with any non-Child throws, so sorting a list that mixes types fails.
                throw new ArgumentException("object is not a Child");
            }
        }

        #endregion
    }
}
