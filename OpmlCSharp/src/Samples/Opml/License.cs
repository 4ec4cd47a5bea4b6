using LandaBex.Opml;
using LandaBex.ExceptionFramework;

namespace Samples.Opml
{
	/// <summary>
	/// License
	/// 
	/// Class used to load the license details into the OpmlLicenseContext. 
	/// 
	/// Refer to the OpmlLicenseContext class in Opml namespace for all the API available for application. 
	/// 
	/// If the License Key and Owner are not set, the program will not work. In such case, a InvalidLicenseException 
	/// is thrown. 
	/// 
	/// </summary>
	public class License
	{
		/// <summary>
		/// A private constructor. 
		/// 
		/// Prevents new instances being created. 
		/// 
		/// </summary>
		private License()
		{
		}

		/// <summary>
		/// LoadLicense
		/// 
		/// Loads the license information into the license context.
		/// 
		/// </summary>
		public static void LoadLicense()
		{
			// The class summary states that without the key and owner set here the program will
			// not work and InvalidLicenseException is thrown.
			OpmlLicenseContext.LoadLicenseInfo("License Key", "License Owner");
		}
	}
}
