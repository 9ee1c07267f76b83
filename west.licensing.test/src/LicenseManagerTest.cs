/*
 * NUnit tests that drive LicenseManager through personalization, key validation, product
 * switching, expiry arithmetic and a malformed stored file, plus one test that saves a local token
 * credential and checks that CiamLicenseManager detects it. Most tests call CheckLicense, then
 * ValidateAndSetLicense, then read Licensed; several then reassign Product and expect Licensed to
 * follow the new product. Some tests touch stored state (licenses, a JSON file, a saved
 * credential), so results can depend on what earlier runs left behind.
 */
using System;
using NUnit.Framework;
using west.licensing;
using System.Collections.Generic;
using CredentialHandler;

namespace west.licensing.test
{
	[TestFixture]
	public class LicenseManagerTest
	{
		[Test]
		public void GetPersonalizationTest()
		{
			var license = new LicenseManager(Product_Type.dissomaster);
			// Stored licenses are removed and PullFromRegistry is turned off before
			// personalization is set, so the two fields are expected to echo the values passed
			// below.
			license.RemoveAllLicenses();
			license.PullFromRegistry = false;
			var name = "Jane Sample";
			var company = "CALNERA";
			license.setPersonalization(name, company);
			Assert.AreEqual(name, license.Personal1);
			Assert.AreEqual(company, license.Personal2);
		}

		[Test]
		public void KeyTest1()
		{
			string key = "XTXQ-TNTA-DXE7";
			var license = new LicenseManager(Product_Type.dissomaster);
			// Unlike the tests below, no CheckLicense call comes first; the key alone is expected
			// to make Licensed true.
			license.ValidateAndSetLicense(key);
			Assert.IsTrue(license.Licensed);
		}

		public void SuiteLicenseTest()
		{
			var products = new Product_Type[] { Product_Type.dissomaster, Product_Type.executioner, Product_Type.propertizer, Product_Type.dissomaster };
			foreach (var product in products)
			{
				var license = new LicenseManager(product);
				license.CheckLicense();
				// With dashes
				license.ValidateAndSetLicense("ZQZN-WR4P-HZY6");
				Assert.IsTrue(license.Licensed);
				// W/O dashes
				license.ValidateAndSetLicense("ZQZNWR4PHZY6");
				Assert.IsTrue(license.Licensed);
				// Too short
				license.ValidateAndSetLicense("ZZNWR4PHZY6");
				Assert.IsFalse(license.Licensed);
				// Empty
				license.ValidateAndSetLicense("");
				Assert.IsFalse(license.Licensed);
			}
		}

		[Test]
		public void SuiteJudicialTest()
		{
			var license = new LicenseManager(Product_Type.dissomaster);
			license.CheckLicense();

			// This key is expected to cover all three products, so Licensed stays true as Product
			// is switched.
			license.ValidateAndSetLicense("3R3O-XJPM-X4XO");
			Assert.IsTrue(license.Licensed);

			license.Product = Product_Type.executioner;
			Assert.IsTrue(license.Licensed);

			license.Product = Product_Type.propertizer;
			Assert.IsTrue(license.Licensed);
		}
		[Test]
		public void DissoMasterOnlyTest()
		{
			var license = new LicenseManager(Product_Type.dissomaster);
			license.CheckLicense();

			// A single-product key: Licensed must turn false once Product moves away from
			// dissomaster.
			license.ValidateAndSetLicense("YXYU-RQED-P2FQ");
			Assert.IsTrue(license.Licensed);
			license.Product = Product_Type.executioner;
			Assert.IsFalse(license.Licensed);
			license.Product = Product_Type.propertizer;
			Assert.IsFalse(license.Licensed);
		}
		[Test]
		public void PropertizerOnlyTest()
		{
			var license = new LicenseManager(Product_Type.propertizer);
			license.CheckLicense();

			// Same pattern as above, but the key is expected to cover only propertizer.
			license.ValidateAndSetLicense("2A25-YKBG-C6AM");
			Assert.IsTrue(license.Licensed);
			license.Product = Product_Type.dissomaster;
			Assert.IsFalse(license.Licensed);
			license.Product = Product_Type.executioner;
			Assert.IsFalse(license.Licensed);
		}
		[Test]
		public void ExecutionerOnlyTest()
		{
			var license = new LicenseManager(Product_Type.executioner);
			license.CheckLicense();

			// Same pattern again, with a key expected to cover only executioner.
			license.ValidateAndSetLicense("CNCK-72F3-OFQ4");
			Assert.IsTrue(license.Licensed);
			license.Product = Product_Type.dissomaster;
			Assert.IsFalse(license.Licensed);
			license.Product = Product_Type.propertizer;
			Assert.IsFalse(license.Licensed);
		}
		[Test]
		public void EvalExpirationTest()
		{
			var license = new LicenseManager(Product_Type.dissomaster);
			// Both sides count whole days between calendar dates, so time of day is ignored;
			// expiry on the 20th checked on the 10th gives 10.
			Assert.AreEqual((license.ExpiryDate.Date - DateTime.Now.Date).Days, license.DaysTilExpiration);
		}
		[Test]
		public void BadJsonTest()
		{
			const string contents = "{'Personal1':'','Personal2':'','WestID':'','Key':'!341345!#$5\\asdf134','Install_Date':'7/18/2018'}";
			// The second argument names the backing file, which writeToFile fills with
			// single-quoted JSON whose Key is punctuation and a backslash; CheckLicense must then
			// return false.
			var license = new LicenseManager(Product_Type.dissomaster, "unit_test.json");
			license.writeToFile(contents);
			Assert.IsFalse(license.CheckLicense(Product_Type.dissomaster));
		}

		[Test]
		public void LocalTokenRegistrationTest()
		{
			var securityLib = new WindowsCredential();
			// The token carries two roles, two registration keys and two ids; once it is saved and
			// its existence is confirmed, a new CiamLicenseManager is expected to report it
			// through IsLocalTokenExisted.
			var validToken = WindowsCredentialUpdate.GenerateLocalJwtToken("2024-2", new List<string>(){"role1", "role2"}, new List<string>(){"regKey1", "regKey2"}, new List<string>(){"westId","westId"},"dummyMail");
			securityLib.SaveCredential(validToken, WindowsCredential.CALNERA_LocalJWT_Name);
			Assert.IsTrue(securityLib.IsCredentialExists(WindowsCredential.CALNERA_LocalJWT_Name));
			var ciam = new CiamLicenseManager(Product_Type.dissomaster);
			Assert.IsTrue(ciam.IsLocalTokenExisted);
		}
	}
}
