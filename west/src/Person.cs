using System;
using west.tax.us;

namespace west
{
	[Serializable]
    public class Person : ObjId
	{
        public static readonly int DefaultAge = 30; // default to age 30 for new user

        protected bool mBlind;
		protected string mName = "";
		protected string mSurname = "";
        /// <summary>
        /// Defaults to 1 January, DefaultAge years before the current year.
        /// </summary>
        protected DateTime mDateOfBirth = new DateTime(DateTime.Now.Year - DefaultAge, 1, 1);
		protected PostalAddress mAddress = new PostalAddress();
        
		public Person()
		{
		}

        [DMSerialization]
        [PropertyMetaAttrib(ShortDescription = "First name of party.", Calculate = false)]
        public string Name { get { return mName; } set { mName = value; } }

        [DMSerialization]
        [PropertyMetaAttrib(ShortDescription = "Surname of party.", Calculate = false)]
        public string Surname { get { return mSurname; } set { mSurname = value; } }

        [DMSerialization(Recurse = true)]
        public PostalAddress Address { get { return mAddress; } set { mAddress = value; } }

        [DMSerialization]
        public DateTime DateOfBirth 
        { 
            get { return mDateOfBirth; } 
            set { mDateOfBirth = value; } 
        }

        [DMSerialization]
        public bool Blind { get { return mBlind; } set { mBlind = value; } }

        /// <summary>
        /// Gets the age of party at a given date. To determine if a party is, say under age 9, test for <9.
        /// If the party has just turned 9, this will return <9 == false because the party is now age 9. If the
        /// party is age 8, this test will return true. Therefore if the party, age 8 has a birthday, this wll
        /// still return true because the party will remain age 8 until the following year.
        /// </summary>
        /// <param name="date">The date to get the age of the party.</param>
        /// <returns>The age of the party as of the given date.</returns>
        public short GetAgeAsOf(DateTime date)
        {
            // Begins one year low and adds one back once the birthday's month and day have been reached; a
            // start below -1 is never incremented.
            int age = date.Year - mDateOfBirth.Year - 1;

            // do we have to add 1 
            age = (age >= -1 && (date.Month > mDateOfBirth.Month || (date.Month == mDateOfBirth.Month && date.Day >= mDateOfBirth.Day))) ? ++age : age;

            return (short) age;
        }

        [DMSerialization]
        public bool SeparatedButQualifiedForFedEITCStatus { get; set; }
    }
}
