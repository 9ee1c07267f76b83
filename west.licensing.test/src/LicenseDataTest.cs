/*
 * NUnit tests checking that a fixed serial key passes isValid for dissomaster with a given
 * identifier string, and that GetWestIdFromKey returns a non-null result for that key.
 */
using NUnit.Framework;
using west.licensing;

namespace west.licensing.test
{
	[TestFixture]
	class LicenseDataTest
	{
		[Test]
		public void SerialKeyTest()
		{
			var licenseData = new LicenseData { Key = "CRCO-45YP-3CBK"};
			Assert.IsTrue(licenseData.isValid(Product_Type.dissomaster, "1000758233"));
		}
		[Test]
		public void WestIdFromSerialKeyTest()
		{
			var licenseData = new LicenseData{ Key = "CRCO-45YP-3CBK"};
			Assert.IsNotNull(licenseData.GetWestIdFromKey("CRCO-45YP-3CBK"));
		}
	}
}
