/*
 * Holds an attorney's agency, phone, bar number and client role on top of the inherited Person
 * data. Serialization attributes mark which properties get written, and Clone makes a shallow
 * copy, so any reference-typed fields end up shared between the copy and the original.
 */
using System;

namespace west
{
	[Serializable()]
	[DMSerialization()]
	public class Attorney : Person, IAttorney, ICloneable
	{
		public Attorney()
		{}

		#region property

		/// <summary>
		/// Starts as an empty string, so a new attorney never reports a null agency until one is
		/// assigned.
		/// </summary>
		private string mAgency = "";
		[DMSerialization(Recurse = true)]
		public string Agency
		{
			get { return mAgency; }
			set { mAgency = value; }
		}

		private string mPhone = "";
		[DMSerialization(Recurse = true)]
		public string Phone
		{
			get { return mPhone; }
			set { mPhone = value; }
		}

		private string mBarNumber = "";
		[DMSerialization(Recurse = true)]
		public string BarNumber
		{
			get { return mBarNumber; }
			set { mBarNumber = value; }
		}

		private CaseRole mClientRole;
		[DMSerialization()]
		public CaseRole ClientRole
		{
			get { return mClientRole; }
			set { mClientRole = value; }
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies each field as it stands and runs no constructor on the copy.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
