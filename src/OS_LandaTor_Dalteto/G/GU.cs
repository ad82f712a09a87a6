using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using static OS_LandaTor_Dalteto.G.GE;
using System.Collections.ObjectModel;

namespace OS_LandaTor_Dalteto.G
{
    public static class GU
    {
        /// <summary>
        /// Shared by every RandomString call; LoremIpsum makes its own instance.
        /// </summary>
        private static Random random = new Random();
        
        private const string BINARY = "01";
	    private const string DECIMAL = "0123456789";
	    private const string HEX = "0123456789abcdef";
	    private const string BASE32 = "0123456789abcdefghjkmnpqrstvwxyz";
	    private const string UPPERBASE36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		
        /// <summary>
        /// Example: value 100 with iLen 5 gives "2S" padded to "0002S"; zero gives iLen zeros,
        /// since EncodeInt32 returns an empty string for 0.
        /// </summary>
        public static string EncodeInt32Padded(int value, int iLen)
	    {
            return EncodeInt32(UPPERBASE36, value).PadLeft(iLen, '0'); ;
		}

	    public static string EncodeInt32(int value)
	    {
		    return EncodeInt32(UPPERBASE36, value);
	    }

	    public static int DecodeInt32(string value)
	    {
		    return DecodeInt32(UPPERBASE36, value);
	    }

	    /// <summary>
	    /// Builds digits from least to most significant by repeated division, inserting each one at
	    /// the front. Example: 100 = 2*36 + 28, which gives "2" and "S" (index 28), so "2S". Zero
	    /// or a negative value skips the loop and yields an empty string.
	    /// </summary>
	    private static string EncodeInt32(string alphabet, int value) 
	    {
		    StringBuilder result = new StringBuilder();
		    while (value > 0)
		    {
			    result.Insert(0, alphabet[value % alphabet.Length]);
			    value /= alphabet.Length;
		    }

		    return result.ToString();
	    }

	    /// <summary>
	    /// Reads digits from the right, weighting each by a growing power of the base. Example:
	    /// "2S" gives 28*1 + 2*36 = 100.
	    /// </summary>
	    private static int DecodeInt32(string alphabet, string value)
	    {
		    int result = 0;
		    int multiplier = alphabet.Length;
		    int exponent = 0;
		    for (int i = value.Length - 1; i >= 0; i--)
		    {
			    result += (int)Math.Pow(multiplier, exponent++) * alphabet.IndexOf(value[i]);
		    }

		    return result;
	    }

		/// <summary>
		/// Casts to ushort and returns the string for that code point; values in the surrogate
		/// range make ConvertFromUtf32 throw ArgumentOutOfRangeException.
		/// </summary>
		public static string AsHexString(this I type) => char.ConvertFromUtf32((ushort)type);

		/// <summary>
		/// A missing file yields an empty array instead of an exception.
		/// </summary>
		public static byte[] readFiletoBytes(string sfile)
        {
            if (File.Exists(sfile))
            {
                return File.ReadAllBytes(sfile);
            }

            return new byte[0];
        }
 
		/// <summary>
		/// Adding 0x100000 moves the value into the range 0x100000 to 0x10FFFF, so any ushort gives
		/// a valid code point, returned as a two-char surrogate pair.
		/// </summary>
		public static string AsHexDuoString(this I type) => char.ConvertFromUtf32((ushort)type + 0x100000);

        /// <summary>
        /// Returns the first user whose EXTID_eis_user equals the argument by ordinal comparison,
        /// or null when none does.
        /// </summary>
        public static EvraDor.Models.OSApp_Account GetUserByExtId(ObservableCollection<EvraDor.Models.OSApp_Account> _Users, string _EXTID_eis_user)
        {
            System.Collections.Generic.List<EvraDor.Models.OSApp_Account> ListUser = System.Linq.Enumerable.ToList(
                       System.Linq.Enumerable.Where(_Users, delegate (EvraDor.Models.OSApp_Account i) { return i.EXTID_eis_user == _EXTID_eis_user; }
                       ));
            if (System.Linq.Enumerable.Count(ListUser) > 0)
            {
                return ListUser[0];
            }
            else
            {
                return null;

            }
        }

        public static string RandomString(int length)
        {
            // Each character is drawn independently from the shared Random; length 0 gives an
            // empty string.
            return new string(Enumerable.Repeat("ABCDEFHJKMNPRSTUXZ123456789", length).Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Sentence and word counts are drawn once and reused for every paragraph. Next(max - min
        /// + 1) + min yields min to max. Example: min 2 and max 5 give 2 to 5.
        /// </summary>
        public static string LoremIpsum(int minWords, int maxWords, int minSentences,int maxSentences, int numParagraphs)
        {

            var words = new[] { "lorem", "ipsum", "dolor", "sit", "amet", "consectetuer", "adipiscing", "elit", "sed", "diam", "nonummy", "nibh", "euismod", "tincidunt", "ut", "laoreet", "dolore", "magna", "aliquam", "erat" };

            var rand = new Random();
            int numSentences = rand.Next(maxSentences - minSentences + 1)
                + minSentences;
            int numWords = rand.Next(maxWords - minWords + 1) + minWords;

            StringBuilder result = new StringBuilder();

            for (int p = 0; p < numParagraphs; p++)
            {
                for (int s = 0; s < numSentences; s++)
                {
                    for (int w = 0; w < numWords; w++)
                    {
                        if (w > 0) { result.Append(" "); }
                        result.Append(words[rand.Next(words.Length)]);
                    }
                    result.Append(". ");
                }
                // Each paragraph ends with ". " followed by a newline.
                result.Append('\n');
            }
            return result.ToString();
        }

        public static string GetMd5Hash(MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // The "x2" format gives two lowercase hex digits per byte, so an MD5 digest
                // becomes 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        public static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            string hashOfInput = GetMd5Hash(md5Hash, input);
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            // The comparison ignores case, so an uppercase hex hash still verifies.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string StringToMD5(string _sTemp)
        {
            // Unlike GetMd5Hash, this encodes with ASCII, so non-ASCII characters become '?'
            // before hashing and the digest can differ for the same text.
            byte[] bytesofx = new System.Security.Cryptography.MD5CryptoServiceProvider()
            .ComputeHash(System.Text.Encoding.ASCII.GetBytes(_sTemp));

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < bytesofx.Length; i++)
            {
                sb.Append(bytesofx[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }


}
