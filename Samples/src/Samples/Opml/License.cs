using LandaBex.Opml;

namespace Samples.Samples.Opml
{
	/// <summary>
	/// Summary description for License.
	/// </summary>
	public class License
	{
		/// <summary>
		/// Holds no state; LoadLicense is static and needs no instance.
		/// </summary>
		public License()
		{
		}

		public static void LoadLicense()
		{
			//call to load license, this must be called before all 
			//calls to the outline feature.
			OpmlLicenseContext.LoadLicenseInfo("License Key","License Owner");
		}
	}
}
