/*
 * Takes licence state from a signed token (JWT) kept in the Windows credential store instead of
 * the licence file alone. The constructor reads the token once. It takes the product expiry, the
 * serial key for this product and the token expiry from the token's claims, then copies the key
 * into the inherited LicenseData. After that, Licensed validates the key through
 * LicenseData.isValid and skips the base class's daily online registration check, while the expiry
 * properties report the token's product expiry.
 */
using System;
using System.Linq;

namespace west.licensing
{
    using west.licensing;
    using System.Configuration;
    using CredentialHandler;
    using static CredentialHandler.WindowsCredential;

    public class CiamLicenseManager : LicenseManager
    {
        static int TRIAL_DURATION_DAYS = Convert.ToInt32(ConfigurationManager.AppSettings["TRIAL_DURATION_DAYS"]);
        static int REFRESH_DURATION_DAYS = Convert.ToInt32(ConfigurationManager.AppSettings["REFRESH_DURATION_DAYS"]);
        string localToken_SerialKey;
        bool isLocalTokenExisted = false;
        /// <summary>
        /// Used when no token credential is stored: the trial then ends TRIAL_DURATION_DAYS after
        /// today.
        /// </summary>
        DateTime localToken_ProductExpire = DateTime.Today.AddDays(TRIAL_DURATION_DAYS);
        /// <summary>
        /// Starts as true, so a missing token counts as expired until PopulateLocalFields finds
        /// one.
        /// </summary>
        bool isLocalTokenExpired = true;

        public CiamLicenseManager(Product_Type product_Type) : base(product_Type)
        {
            Product = product_Type;
            PopulateLocalFields();
        }

        void PopulateLocalFields()
        {
            string jwtCredential = new WindowsCredential().ReadCredential(WindowsCredential.CALNERA_LocalJWT_Name);
            if (!string.IsNullOrEmpty(jwtCredential))
            {

                // Expects at least one product_expiry claim value in MM/dd/yyyy form; First throws
                // on an empty sequence.
                localToken_ProductExpire = DateTime.ParseExact(WindowsCredentialUpdate.GetJwtClaim(jwtCredential, WindowsCredential.LocalTokenClaims.product_expiry.ToString()).First(), "MM/dd/yyyy",null);
                localToken_SerialKey = WindowsCredentialUpdate.FetchValidClaimValue(jwtCredential, Product.ToString(), WindowsCredential.LocalTokenClaims.serial_keys.ToString()).Trim();             
                string refresh_token_expire = WindowsCredentialUpdate.GetJwtClaim(jwtCredential, WindowsCredential.LocalTokenClaims.token_expiry.ToString()).First();
                DateTime refreshTokenExpiryDate = string.IsNullOrEmpty(refresh_token_expire) ? DateTime.Today.AddDays(REFRESH_DURATION_DAYS) : DateTime.ParseExact(refresh_token_expire, "MM/dd/yyyy", null);
                // Expired when less than one whole day is left: an expiry of tomorrow gives 1 day
                // and is still valid, while today or earlier gives 0 or less.
                isLocalTokenExpired = (refreshTokenExpiryDate - DateTime.Today).Days < 1 ? true : false;
                isLocalTokenExisted = true;
            }
            // Reading LicenseData first makes the base class load the licence file, then this
            // overwrites its key; with no token the field is null, so the Key setter clears any
            // key from the file.
            LicenseData.Key = localToken_SerialKey;
        }

        public bool IsLocalTokenExpired
        {
            get { return isLocalTokenExpired; }
        }
        public override DateTime EvalExpirationDate => localToken_ProductExpire;
        /// <summary>
        /// Unlike the base class, this does not consult UserEnabled, so no registration request is
        /// made.
        /// </summary>
        public override bool Licensed => HasValidSerialKey;
        public bool IsLocalTokenExisted => isLocalTokenExisted;
        bool HasValidSerialKey
        {
            get
            {
                bool key = !string.IsNullOrEmpty(LicenseData.Key);
                bool validationResult = LicenseData.isValid(Product);
                return key && validationResult;
            }
        }

        public override int DaysTilEvalExpiration
        {
            get
            {
                // An expiry ten days after today gives 10; a past expiry gives a negative number.
                return (int)(EvalExpirationDate - DateTime.Now.Date).TotalDays;
            }
        }
    }
}
