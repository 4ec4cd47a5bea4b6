/*
 * Checks that the OPML library refuses to work without a valid licence. It covers loading licence
 * settings, setting a key directly, and creating or loading a document. Failures are told apart by
 * the exact exception type each call throws.
 */
using System;
using System.IO;
using LandaBex.ExceptionFramework;
using LandaBex.Opml;
using Xunit;

namespace LandaBex.Tests
{
	/// <summary>
	/// No licence key ships, so every job of the OPML library ends at the licence check.
	/// </summary>
	public class OpmlTests
	{
		[Fact]
		public void LoadLicenseInfoNeedsBothSettingsAndAValidKey()
		{
			Assert.Throws<InvalidLicenseInfoException>(() => OpmlLicenseContext.LoadLicenseInfo("MissingKey", "OpmlOwner"));
			// With both settings present but the key unusable, the failure moves from the settings
			// check to the key check.
			Assert.Throws<InvalidLicenseException>(() => OpmlLicenseContext.LoadLicenseInfo("OpmlKey", "OpmlOwner"));
		}

		[Fact]
		public void SetLicenseInfoRefusesKeysNotSignedForTheProduct()
		{
			byte[] forged = new byte[3 + 128];
			// A fixed seed gives the same random bytes on every run; then the first three bytes
			// are set to fixed values.
			new Random(7).NextBytes(forged);
			forged[0] = 0xFF; forged[1] = 0x7F; forged[2] = 1;
			foreach (string key in new[] { "", "not base64!", Convert.ToBase64String(forged), null })
			{
				Assert.Throws<InvalidLicenseException>(() => OpmlLicenseContext.SetLicenseInfo(key, "Test owner"));
			}
			// Rejected keys leave no licence behind, so a new document is still refused.
			Assert.Throws<InvalidLicenseException>(() => new OpmlDoc());
		}

		[Fact]
		public void DocumentJobsStopAtTheLicenceCheck()
		{
			string file = Path.GetTempFileName();
			// A well-formed file makes the licence, not parsing, the cause of failure.
			File.WriteAllText(file, "<opml version=\"1.0\"><head><title>Feeds</title></head><body><outline text=\"One\" /></body></opml>");

			Assert.Throws<InvalidLicenseException>(() => new OpmlDoc());
			Assert.Throws<InvalidLicenseException>(() => OpmlDoc.Load(file));
			// A null name ends in OpmlException rather than InvalidLicenseException, so the name
			// is checked before the licence.
			OpmlException noName = Assert.Throws<OpmlException>(() => OpmlDoc.Load(null));
			Assert.Contains("No file name was given.", noName.Message);
		}
	}
}
