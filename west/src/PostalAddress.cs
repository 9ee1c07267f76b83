/*
 * Holds a mailing address as five string parts, each marked for serialization under the address
 * name prefix.
 */
using System;

namespace west
{
    /// <summary>
    /// A postal address.
    /// </summary>
    [Serializable]
    [DMSerialization(NamePrefix = "address")]
    public class PostalAddress
    {
        /// <summary>
        /// Every part starts as an empty string, so unset parts read as empty rather than null; the
        /// setters still accept null.
        /// </summary>
        private string mStreet = "";
        private string mStreet2 = "";
        private string mCity = "";
        private string mState = "";
        private string mZip = "";

        public PostalAddress()
        {
        }

        [DMSerialization]
        public string Street { get { return mStreet; } set { mStreet = value; } }
        [DMSerialization]
        public string Street2 { get { return mStreet2; } set { mStreet2 = value; } }
        [DMSerialization]
        public string City { get { return mCity; } set { mCity = value; } }
        [DMSerialization]
        public string State { get { return mState; } set { mState = value; } }
        [DMSerialization]
        public string Zip { get { return mZip; } set { mZip = value; } }
    }
}
