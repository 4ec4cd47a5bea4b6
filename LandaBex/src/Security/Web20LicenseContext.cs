using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace LandaBex.Security
{
	/// <summary>
	/// Base of the products' licence contexts. Validate checks a licence key against the product's
	/// public RSA key.
	/// </summary>
	/// <remarks>
	/// A key is Base64 of three bytes, the granted features as a little-endian short and an
	/// evaluation byte (1 for an evaluation licence), followed by the RSA signature, PKCS#1 with
	/// SHA-256, of the UTF-8 text "product|licensedTo|features|evaluation". Only the holder of the
	/// product's private key can sign one; none ships with the library.
	/// </remarks>
	public class Web20LicenseContext
	{
		/// <summary>
		/// Verifies license.LicenseKey for productName and license.LicensedTo against the RSA key
		/// (Modulus, Exponent) in the LicenseParameters XML of parameters. The licence's flags are
		/// cleared first and set only when the signature verifies.
		/// </summary>
		public static bool Validate(string productName, string parameters, Web20LicenseContext context, Web20License license)
		{
			license.SetValidated(false, false, 0);
			if (license.LicenseKey == null || license.LicensedTo == null)
				return false;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(parameters);
			RSAParameters publicKey = new RSAParameters();
			publicKey.Modulus = Convert.FromBase64String(doc.SelectSingleNode("/LicenseParameters/RSAKeyValue/Modulus").InnerText);
			publicKey.Exponent = Convert.FromBase64String(doc.SelectSingleNode("/LicenseParameters/RSAKeyValue/Exponent").InnerText);

			byte[] key;
			try
			{
				key = Convert.FromBase64String(license.LicenseKey);
			}
			catch (FormatException)
			{
				return false;
			}
			if (key.Length <= 3)
				return false;

			short features = BitConverter.ToInt16(key, 0);
			bool evaluation = key[2] == 1;
			byte[] signature = new byte[key.Length - 3];
			Array.Copy(key, 3, signature, 0, signature.Length);
			byte[] signed = Encoding.UTF8.GetBytes(string.Join("|", productName, license.LicensedTo, features, key[2]));

			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.ImportParameters(publicKey);
				if (!rsa.VerifyData(signed, CryptoConfig.MapNameToOID("SHA256"), signature))
					return false;
			}
			license.SetValidated(true, evaluation, features);
			return true;
		}
	}
}
