/*
 * Holds the user's licence details and decodes a 12-character serial key into salt, account id,
 * version-and-product and checksum, all as base-32 digits over Char_Set. Setting Key normalises
 * the text and parses it into the private fields. The isValid overloads then compare those fields
 * with a recomputed checksum, the calling assembly's major version and the requested product.
 * Encryption here is a per-character shift of base-32 digits by the salt characters, undone by
 * decrypt.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace west.licensing
{
    [Serializable]
    public class LicenseData
    {
        private string mSalt;
        private string mCheckSum;
        private int mWest_id;
        private int mMajor_Version;
        private string mKey;

        public LicenseData()
        {
            Name = Company = West_ID = Key = string.Empty;
            InstallDate = DateTime.Now.Date;
        }

        public string Name { get; set; }
        public string Company { get; set; }
        public string West_ID { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// Thirty-two symbols, so each key character is one base-32 digit and Base is 32.
        /// </summary>
        static readonly String Char_Set = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
        static int Base { get { return Char_Set.Length; } }
        int mSalt_Int { get { return decode(mSalt); } }
        string calculatedCheckSum {
            get {
                string encoded_val = encode(mSalt_Int + mWest_id + mMajor_Version);
                // The checksum is the last two base-32 digits of salt + account id + version
                // value, compared with the key's final two characters.
                return encoded_val.Substring(encoded_val.Length - 2, 2);
            }
        }
        static int BaseYear {
            get { return 2024; }
        }
        int MajorVersion {
            get {
                // The single version character carries both year and product: a value of 7 with
                // five products gives 7 / 5 = 1, so year 2025, and 7 % 5 = 2, so dissomaster.
                return (mMajor_Version / NumberOfProducts) + BaseYear;
            }
        }
        int NumberOfProducts {
            get { return Enum.GetValues(typeof(Product_Type)).Length; }
        }
        Product_Type mProduct {
            get { return (Product_Type)(mMajor_Version % NumberOfProducts); }
        }
        
        public string FormattedKey
        {
            get
            {
                return string.Format("{0}-{1}-{2}", 
                    mKey.Substring(0, 4), mKey.Substring(4, 4), mKey.Substring(8, 4)).ToUpper();
            }
        }
        public string Key
        {
            get { return mKey; }
            set {
                if (value != null && value.Length > 0)
                {
                    // Dashes are dropped and letters uppercased, so the 14-character
                    // ABCD-EFGH-IJKL form becomes the 12 characters parse expects.
                    mKey = value.Replace("-", string.Empty).ToUpper();
                    parse(mKey);
                }
                else
                    mKey = string.Empty;
            }
        }
        public DateTime InstallDate { get; set; }

        public static int KeyLength { get { return 12; } }

        /// <summary>
        /// Layout: characters 0-1 salt, 2-8 encrypted account id, 9 encrypted version-and-product
        /// digit, 10-11 checksum.
        /// </summary>
        void parse(string license_key)
        {
            if (license_key.Length != KeyLength)
                return;
            mKey = license_key;
            mSalt = license_key.Substring(0, 2);
            string encoded_west_id = license_key.Substring(2, 7);
            string encoded_MajorVersion = license_key.Substring(9, 1);
            mCheckSum = license_key.Substring(10, 2);
            mWest_id = decrypt_decode(encoded_west_id);
            mMajor_Version = decrypt_decode(encoded_MajorVersion);
        }

        public int GetWestIdFromKey(string key)
        {
            string mSalt = key.Substring(0, 2);
            string encoded_west_id = key.Substring(2, 7);
            return decode(decrypt(mSalt, encoded_west_id));
        }

        public bool isValid(string product_name)
        {
            Product_Type product;
            bool found = Enum.TryParse(product_name, true, out product);
            return found && isValid(product);
        }
        public bool isValid(Product_Type product)
        {
            if (string.IsNullOrEmpty(mKey))
                return false;
            int numExpectedWestIdDigits = 7;
            int numExpectedKeyChars = 2 + numExpectedWestIdDigits + 1 + 2;
            // Product_Type order matters here: a key encoding suite or suite_judicial is accepted
            // for every product, while any other key must match the requested product exactly.
            return mKey.Length == numExpectedKeyChars &&
                    MajorVersion == Assembly.GetCallingAssembly().GetName().Version.Major && 
                        mCheckSum == calculatedCheckSum && 
                    (product == mProduct || 
                    mProduct == Product_Type.suite ||
                    mProduct == Product_Type.suite_judicial);            
        }

        public bool isValid(Product_Type product, string account_number)
        {
            return isValid(product) && mWest_id == int.Parse(account_number);
        }
        private int decrypt_decode(string ciphertext)
        {
            return decrypt_decode(mSalt, ciphertext);
        }
        private int decrypt_decode(string key, string ciphertext)
        {
            return decode(decrypt(key, ciphertext));
        }
        private string decrypt(string key, string ciphertext)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ciphertext.Length; i++)
            {
                char c = ciphertext[i];
                char k = key[i % key.Length];
                int n = Char_Set.IndexOf(c) - Char_Set.IndexOf(k);
                // Each ciphertext digit is shifted back by the matching salt digit, cycling
                // through the salt: C (2) with D (3) gives -1, which wraps to 31, written as 7.
                sb.Append(Char_Set[python_mod(n, Base)]);
            }
            return sb.ToString();
        }

        private int python_mod(int a, int n)
        {
            int r = a % n;

            // C# % keeps the dividend's sign, so -1 % 32 is -1; adding n gives 31, so the result
            // always has the divisor's sign.
            if ((r < 0 && n > 0) ||
                (r > 0 && n < 0))
                r += n;
            return r;
        }
        private int decode(string text)
        {
            int ret = 0;
            int i = 1;
            string reversed_text = new string(text.ToCharArray().Reverse().ToArray());            
            string formatted_text = reversed_text.ToUpper();
            foreach (char c in formatted_text)
            {
                // The first character is the most significant digit: BA reverses to AB, giving 0 ×
                // 1 + 1 × 32 = 32.
                ret += Char_Set.IndexOf(c) * (int)Math.Pow(Base, i++ - 1);
            }
            return ret;
        }

        private string encode(int x)
        {
            StringBuilder sb = new StringBuilder();
            if (x == 0)
                sb.Append(Char_Set[0]);
            while (x > 0)
            {
                sb.Append(Char_Set[python_mod(x, Base)]);
                x = x / Base;
            }
            // Digits are produced least-significant first and then reversed, so 32 gives AB and
            // then BA, the inverse of decode; zero yields the single digit A.
            return new string(sb.ToString().ToCharArray().Reverse().ToArray());
        }
        private string decode_str(string text)
        {
            return decode(text).ToString();
        }
    }
}
