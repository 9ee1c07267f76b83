/*
 * Holds a partner and an integer count of releases as two plain read-write properties. Nothing
 * here checks the count's range or ties it to any other object.
 */
using west.tax;
using west.support;

namespace west.support
{
	//struct from the NCP's point of view
	public class ExemptionReleases
	{
	  #region Private Variables

	  private Partner mPartner;
		protected int mReleases = 0;

		#endregion
		#region Constructor
		
		public ExemptionReleases()
		{}

		
		#endregion
		#region IExemptionReleases Members

		public Partner Partner
		{
			get
			{
				return mPartner;
			}
			set
			{
				mPartner = value;
			}
		}

		public int Releases
		{
			get
			{
				return mReleases;
			}
			set
			{
				mReleases = value;
			}
		}

		#endregion
	}
}
