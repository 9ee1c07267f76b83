/*
 * Exercises the local JWT helpers and the password protection of the credential handler. SetUp
 * builds a token from fixed product version, role, serial key, westid and email values. The token
 * tests read claims back out of it, or rebuild it from changed input first. Claims are looked up
 * by the names of the LocalTokenClaims enum members, and multi-valued claims are compared with the
 * lists they were built from. The last test round-trips a password through EncryptPassword and
 * DecryptPassword with Base64 in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CIAM.Tests
{
    using CredentialHandler;
    using NUnit.Framework;

    [TestFixture]
    public class CredentialHandlerTests
    {
        private string productVersion;
        private List<string> user_roles;
        private List<string> regKeys;
        private List<string> westId;
        private string email;
        /// <summary>
        /// Token built by SetUp from the fields above; tests that change a list regenerate it
        /// themselves.
        /// </summary>
        private string localToken;


        /// <summary>
        /// NUnit runs this before each test, so every test starts with fresh lists and a token
        /// built from them, whatever an earlier test changed.
        /// </summary>
        [SetUp]
        public void SetupLocalTokenPayload()
        {
            productVersion = "productVersion1";
            user_roles = new System.Collections.Generic.List<string>() { "role1", "role2" };
            regKeys = new System.Collections.Generic.List<string>() { "regKey1", "regKey2" };
            westId = new System.Collections.Generic.List<string>() { "westId1", "westId2" };
            email = "dummyemail@test.com";

            localToken = WindowsCredentialUpdate.GenerateLocalJwtToken(productVersion, user_roles, regKeys, westId, email);
        }


        /// <summary>
        /// Verifies the generadtion of local tokend is working as expected
        /// </summary>
        [Test]
        public void GenerateLocalJwtTokenTest()
        {
            Assert.AreEqual(false, String.IsNullOrEmpty(localToken), "Failed to generate local token");
            // Single-valued claims come back as a one-element list, hence First().
            Assert.AreEqual(email, WindowsCredentialUpdate.GetJwtClaim(localToken, WindowsCredential.LocalTokenClaims.email.ToString()).First());
            Assert.AreEqual(productVersion, WindowsCredentialUpdate.GetJwtClaim(localToken, WindowsCredential.LocalTokenClaims.product_version.ToString()).First());
            // NUnit compares the two lists element by element, so the claim must hold both values
            // in their original order.
            Assert.AreEqual(user_roles, WindowsCredentialUpdate.GetJwtClaim(localToken, WindowsCredential.LocalTokenClaims.user_role.ToString()));
            Assert.AreEqual(regKeys, WindowsCredentialUpdate.GetJwtClaim(localToken,WindowsCredential.LocalTokenClaims.serial_keys.ToString()));
            Assert.AreEqual(westId, WindowsCredentialUpdate.GetJwtClaim(localToken, WindowsCredential.LocalTokenClaims.westid.ToString()));
            // A claim name absent from the token yields an empty list rather than null or an
            // exception.
            Assert.AreEqual(0, WindowsCredentialUpdate.GetJwtClaim(localToken, "DummyClaim").Count);
        }

        [Test]
        public void GetSpecificTokenPayloadTest()
        {
            Assert.AreEqual(false, String.IsNullOrEmpty(localToken), "Failed to generate local token");
            // The test expects the westid at the same position as the given role: role1 is first,
            // so westId1 comes back.
            Assert.AreEqual(westId.First(), WindowsCredentialUpdate.FetchValidClaimValue(localToken, user_roles.First(), WindowsCredential.LocalTokenClaims.westid.ToString()));
        }


        [Test]
        public void GetSingleClaimFromPayloadTest()
        {
            Assert.AreEqual(false, String.IsNullOrEmpty(localToken), "Failed to generate local token");
            int returnValue = WindowsCredentialUpdate.GetJwtClaim(localToken, "invalidClaim").Count;
            Assert.AreEqual(0, returnValue, "Multiple response found for a invalid claim");
        }

        [Test]
        public void GetSuiteClaimFromPayloadTest()
        {
            user_roles[1] = "CFLR Suite";
            localToken = WindowsCredentialUpdate.GenerateLocalJwtToken(productVersion, user_roles, regKeys, westId, email);
            Assert.AreEqual(false, String.IsNullOrEmpty(localToken), "Failed to generate local token");
            // With the second role now CFLR Suite, position 1 pairs it with westId2.
            Assert.AreEqual(westId[1], WindowsCredentialUpdate.FetchValidClaimValue(localToken, user_roles[1], WindowsCredential.LocalTokenClaims.westid.ToString()));
            user_roles[1] = "role2";

        }
        [Test]
        public void VerifyGetZeroClaimsTest()
        {
            localToken = WindowsCredentialUpdate.GenerateLocalJwtToken(productVersion, user_roles, regKeys, westId, email);
            Assert.AreEqual(false, String.IsNullOrEmpty(localToken), "Failed to generate local token");
            // An unknown role and claim give String.Empty, not null.
            Assert.AreEqual(String.Empty, WindowsCredentialUpdate.FetchValidClaimValue(localToken, "DummyRole", "DummyClaim"));
        }


        [Test]
        public void EncryptionIntegrityTest()
        {
            string password = "DummyPass123";
            string passwordEncyrpted = Convert.ToBase64String(PasswordProtection.EncryptPassword(Encoding.UTF8.GetBytes(password)));
            string passwordDecrypted = Encoding.UTF8.GetString(PasswordProtection.DecryptPassword(Convert.FromBase64String(passwordEncyrpted)));
            Assert.AreEqual(password, passwordDecrypted, "Password encoding failed");

            // Convert.ToBase64String throws on null, so EncryptPassword(null) must return a
            // zero-length array for this to pass. That gives an empty Base64 string, which decodes
            // back to an empty array and an empty string.
            string passwordEncryptedFailure = Convert.ToBase64String(PasswordProtection.EncryptPassword(null));
            Assert.IsTrue(String.IsNullOrEmpty(passwordEncryptedFailure));
            Assert.IsTrue(String.IsNullOrEmpty(Encoding.UTF8.GetString(PasswordProtection.DecryptPassword(Convert.FromBase64String(passwordEncryptedFailure)))));
        }


    }
}
