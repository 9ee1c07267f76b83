/*
 * Holds counts of exemptions by category, plus the child counts used for dependent credits. Two
 * sets can be combined with a field-by-field sum. Total adds only the four exemption categories,
 * so the three kid counts are kept beside it, not inside it.
 */
using System;
namespace west.tax.us {
	[Serializable]
	[DMSerialization(NamePrefix = "exemptions")]
	public class Exemptions {		
		public Exemptions() {}
		
		/// <summary>
		/// Starts at one, so a new instance already has a Total of 1 before any setter runs.
		/// </summary>
		private int mPersonal = 1;
		[DMSerialization]
		public virtual int Personal
		{
			get { return mPersonal ;}
			set { mPersonal = value;}
		}

		private int mSpecial;
		[DMSerialization]
		public virtual int Special
		{
			get { return mSpecial ;}
			set { mSpecial = value;}
		}

		private int mSpouse;
		[DMSerialization]
		public virtual int Spouse
		{
			get { return mSpouse ;}
			set { mSpouse = value;}
		}


		private int mDependent = 0;
		[DMSerialization]
		public virtual int Dependent {
			get { return mDependent; }
			set { mDependent = value; }
		}

		private int mCccKids = 0;
		[DMSerialization]
		public virtual int CccKids {
			get { return mCccKids; }
			set { mCccKids = value; }
		}

		private int mCtcKids = 0;
		[DMSerialization]
		public virtual int CtcKids {
			get { return mCtcKids; }
			set { mCtcKids = value; }
		}

		private int mEicKids = 0;
		[DMSerialization]
		public virtual int EicKids {
			get { return mEicKids; }
			set { mEicKids = value; }
		}

		/*
		 * Total will contain the federal total exemptions.  Dependent kids are separate
		 * as they may also qualify for additional credits
		 */
		public virtual int Total
		{
			get { return Personal + Special + Spouse + Dependent;}		
		}

		/// <summary>
		/// Reads the backing fields directly, so overrides of the virtual properties do not affect
		/// the sum. A null operand throws NullReferenceException. Example: Personal 1 + 1 and
		/// Dependent 2 + 0 give Personal 2 and Dependent 2.
		/// </summary>
		public static Exemptions operator + (Exemptions l, Exemptions r) {
			Exemptions rc = new Exemptions();
			rc.mPersonal = l.mPersonal + r.mPersonal;
			rc.mSpecial = l.mSpecial + r.mSpecial;
			rc.mSpouse = l.mSpouse + r.mSpouse;
			rc.mDependent = l.mDependent + r.mDependent;
			rc.mCccKids = l.mCccKids + r.mCccKids;
			rc.mCtcKids = l.mCtcKids + r.mCtcKids;
			rc.mEicKids = l.mEicKids + r.mEicKids;
			return rc;
		}
	}
}
