/*
 * Derives a machine identity and uses it for activation-key checks and database passwords. Init
 * must run after SC.init: it hashes the PcId text with SHA-1 over its UTF-16 bytes, builds the RSA
 * public parameters and writes three database passwords into SG.Config. testActKeyFromHexString
 * decodes hex into ASCII text for testActKeyFromString. That method splits the text on '|' and
 * checks an RSA PKCS#1 SHA-1 signature; on success it sets activated and returns the two IDs.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using OS_LandaTor_Dalteto.G;

namespace EvraDor.Synchronizator.Classes {
	public static class Security {
		private static RSAParameters RSAparams;
		private static byte[] rsaExponent = { 1, 0, 1 };

		private static byte[] rsaModulus = new byte[128];

		public static string pcIdText;
		public static byte[] pcIdHashBA;
		public static string pcIdHashString = "";
		public static bool activated = false;
		public static string actKeyUserId = "";
		public static string actKeyCustomerId = "";
		private static bool bHash = true;

		public static string GetAppId() {
			return (ByteArrayToHexString(computeHashVal(PcId.allIds())));
		}

		/// <summary>
		/// Sets pcIdText, pcIdHashString and RSAparams, which the key and password methods below
		/// read, so those methods depend on Init having run.
		/// </summary>
		public static bool Init(bool _Hash) {
			bHash = _Hash;
			pcIdText = PcId.allIds();
			pcIdHashBA = computeHashVal(pcIdText);
			pcIdHashString = ByteArrayToHexString(pcIdHashBA);

			RSAparams = new RSAParameters();
			RSAparams.Exponent = rsaExponent;
			RSAparams.Modulus = rsaModulus;

			// Sync and Public share one password. With _Hash false, all three become empty
			// strings.
			SG.Config.Private.DBPassword = getPrivateDbKey();
			SG.Config.Sync.DBPassword = getPublicDbKey();
			SG.Config.Public.DBPassword = getPublicDbKey();

			return true;
		}

		/// <summary>
		/// UnicodeEncoding yields UTF-16 little-endian bytes, so every derived ID and signature
		/// check depends on this encoding.
		/// </summary>
		private static byte[] computeHashVal(string MessageString) {
			UnicodeEncoding UE = new UnicodeEncoding();
			byte[] HashValue, MessageBytes = UE.GetBytes(MessageString);
			SHA1Managed SHhash = new SHA1Managed();
			HashValue = SHhash.ComputeHash(MessageBytes);
			return HashValue;
		}

		private static string ByteArrayToHexString(byte[] ba) {
			return BitConverter.ToString(ba).Replace("-", "");
		}

		/// <summary>
		/// Reads two hex digits per byte. An odd length or a non-hex digit throws, and
		/// testActKeyFromHexString catches that.
		/// </summary>
		private static byte[] HexStringToByteArray(string hex) {
			int NumberChars = hex.Length;
			byte[] bytes = new byte[NumberChars / 2];
			for (int i = 0; i < NumberChars; i += 2)
				bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
			return bytes;
		}

		public static string ByteArrayToString64(byte[] ba) {
			return Convert.ToBase64String(ba);
		}

		public static byte[] String64ToByteArray(string hex) {
			return Convert.FromBase64String(hex);
		}

		public static string ByteArrayToString(byte[] ba) {
			return Encoding.ASCII.GetString(ba);
		}

		public static byte[] StringToByteArray(string hex) {
			return Encoding.ASCII.GetBytes(hex);
		}

		public static bool testActKeyFromHexString(string actKey, out string CustomerID, out string UserID) {
			try {
				return (testActKeyFromString(ByteArrayToString(HexStringToByteArray(actKey)), out CustomerID, out UserID));
			} catch (Exception) {
				// After any decoding failure, both IDs come back as csNOTEXISTS.
				CustomerID = C.csNOTEXISTS;
				UserID = C.csNOTEXISTS;
				return false;
			}
		}

		public static bool testActKeyFromString(string actKeyDec, out string CustomerID, out string UserID) {
			CustomerID = C.csNOTEXISTS;
			UserID = C.csNOTEXISTS;
			if (actKeyDec == null) {
				return false;
			}
			if (actKeyDec.Length <= 0) {
				return false;
			}
			string infoTex = "";
			string customerIDMD5 = "";
			// Example: "u|c|ABCD" gives user part u, customer part c and signature hex ABCD.
			// Slices beyond the third are ignored, and fewer than three means false.
			string[] slices = actKeyDec.Split(new Char[] { '|' });
			if (slices.Length < 3) {
				return false;
			}
			infoTex = slices[0];
			customerIDMD5 = slices[1];
			string sigString = slices[2];
			// The hashed message joins the user part, customer part and this machine's hash with
			// no separators, so the value checked depends on the machine.
			byte[] MsgHashBA = computeHashVal(infoTex + customerIDMD5 + pcIdHashString);
			byte[] signedHashValue = HexStringToByteArray(sigString);
			RSACryptoServiceProvider RSA_OUT = new RSACryptoServiceProvider();
			RSA_OUT.ImportParameters(RSAparams);
			RSAPKCS1SignatureDeformatter RSA_Formatter = new RSAPKCS1SignatureDeformatter(RSA_OUT);
			RSA_Formatter.SetHashAlgorithm("SHA1");
			if (RSA_Formatter.VerifySignature(MsgHashBA, signedHashValue)) {
				activated = true;
				UserID = infoTex;
				CustomerID = customerIDMD5;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Keeps the characters at odd indices, so "abcdef" gives "bdf", and passes them to
		/// GU.StringToMD5. A fixed fallback text replaces an empty pcIdText.
		/// </summary>
		public static string getPrivateDbKey() {
			if (!bHash) {
				return ("");
			}
			String str;
			if (pcIdText == "") {
				str = "for (int i = 0; i < str.Length; ++i)";
			} else {
				str = pcIdText;
			}
			StringBuilder sbPassword = new StringBuilder();
			for (int i = 0; i < str.Length; i++) {
				if (i % 2 == 1) {
					sbPassword.Append(str[i]);
				}
			}
			return GU.StringToMD5(sbPassword.ToString());
		}

		public static string getPublicDbKey() {
			if (!bHash) {
				return "";
			}
			return ("PUBLIC_DB_PASSWORD_PLACEHOLDER");
		}

		/// <summary>
		/// Encodes the PC text as hex of its ASCII bytes, where non-ASCII characters become '?'.
		/// </summary>
		public static string getDebugPcId() {
			String str;
			if (pcIdText == "") {
				str = "for (int i = 0; i < str.Length; ++i)";
			} else {
				str = pcIdText;
			}
			return ByteArrayToHexString(StringToByteArray(str));
		}

		/// <summary>
		/// Reverses getDebugPcId and applies the same odd-index selection, but hashes with
		/// computeHashVal and returns raw bytes rather than the GU.StringToMD5 text.
		/// </summary>
		public static byte[] getDbKeyFromDebugPcId(string debugPcId) {
			string pcIdTextDebug = ByteArrayToString(HexStringToByteArray(debugPcId));
			StringBuilder sbPassword = new StringBuilder();
			for (int i = 0; i < pcIdTextDebug.Length; i++) {
				if (i % 2 == 1) {
					sbPassword.Append(pcIdTextDebug[i]);
				}
			}
			return computeHashVal(sbPassword.ToString());
		}
	}
}
