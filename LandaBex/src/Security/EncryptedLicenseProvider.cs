using System;
using System.ComponentModel;

namespace LandaBex.Security
{
	/// <summary>
	/// The licence provider that the licence contexts name. Keys are checked by
	/// Web20LicenseContext.Validate against each product's own parameters, which this provider
	/// does not hold, so it grants no licence through LicenseManager.
	/// </summary>
	public class EncryptedLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance);
			return null;
		}
	}
}
