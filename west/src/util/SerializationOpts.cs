/*
 * Holds two independent serialization flags, pretty printing and computation details, both false
 * until set.
 */
namespace west.util
{
	public class SerializationOpts
	{
		private bool mPrettyPrint;
		private bool mComputationDetails;
		
		public SerializationOpts()
		{
			
		}

		public bool PrettyPrint
		{
			get { return mPrettyPrint; }
			set { mPrettyPrint = value; }
		}

		public bool ComputationDetails
		{
			get { return mComputationDetails; }
			set { mComputationDetails = value; }
		}
	}
}
