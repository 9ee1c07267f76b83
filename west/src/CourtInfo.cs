/*
 * Plain data holder for a court's agency, branch, case number, street and mailing addresses, phone
 * and county. Every string starts empty, and both addresses start as new PostalAddress objects, so
 * a new instance has no null members until one is assigned. Serialization attributes mark each
 * property, and the two addresses are marked to recurse into their own properties.
 */
using System;


namespace west
{
	/// <summary>
	/// Summary description for CourtInfo.
	/// </summary>
	[Serializable()]
	[DMSerialization()]
	public class CourtInfo
	{
		public CourtInfo()
		{}
		
		#region Properties
		
		private string mAgencyName = "";
		[DMSerialization()]
		public string AgencyName
		{
			get { return mAgencyName; }
			set { mAgencyName = value; }
		}

		private string mAgencyBranch = "";
		[DMSerialization()]
		public string AgencyBranch
		{
			get { return mAgencyBranch; }
			set { mAgencyBranch = value; }
		}

		private string mCaseNumber = "";
		[DMSerialization()]
		public string CaseNumber
		{
			get { return mCaseNumber; }
			set { mCaseNumber = value; }
		}

		/// <summary>
		/// Each CourtInfo gets its own address object, so editing one court's address does not
		/// change another court's.
		/// </summary>
		private PostalAddress mAddress = new PostalAddress();
		[DMSerialization(Recurse=true)]
		public PostalAddress Address
		{
			get { return mAddress; }
			set { mAddress = value; }
		}

		private PostalAddress mMailingAddress = new PostalAddress();
		[DMSerialization(Recurse=true)]
		public PostalAddress MailingAddress
		{
			get { return mMailingAddress; }
			set { mMailingAddress = value; }
		}

		private string mPhoneNumber = "";
		[DMSerialization()]
		public string PhoneNumber
		{
			get { return mPhoneNumber; }
			set { mPhoneNumber = value; }
		}

		private string mCounty = "";
		[DMSerialization()]
		public string County
		{
			get { return mCounty; }
			set { mCounty = value; }
		}

		#endregion
	}
}
