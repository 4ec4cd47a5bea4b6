/*
 * Checks a product license for the OPML library and passes the result to the feed library. One
 * static license object holds the owner and key: SetLicenseInfo takes them directly, while
 * LoadLicenseInfo reads them from application settings using the two arguments as setting names.
 * Both then build a context and call ValidateLicense, which hands the product name, the embedded
 * parameter block, the context and the license to the inherited Validate. A false result, or any
 * other exception, is raised as InvalidLicenseException, and on success the same license object is
 * assigned to FeedLicenseContext.License.
 */
using System;
using System.ComponentModel;

using LandaBex.ExceptionFramework;
using LandaBex.Security;
using LandaBex.Feed;

namespace LandaBex.Opml {
[LicenseProvider(typeof(EncryptedLicenseProvider))]
public class OpmlLicenseContext : Web20LicenseContext
{
    const string _params = "<LicenseParameters><RSAKeyValue><Modulus>w/5zfg2Q3yQIuckXIxYIj6tHas2lLVbfWkj8jfECM90nBb8RG/wEFUvGRBYU1W2Z9Dvt0wryh/Y0iqkU6JdByP32jje8vR7GKD8SqpgRHmv/oZi+idc8q+7JESnYHcvk6XCX+C6jItpMMCaH29/FyZ8+X4nNmDAUDRnSZ3wrZs8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>g0jGkLgGcAjovvGIlqMC8VKE5tgEo9trhP1QUgQ8MuvBX4PfIwhnbzpLMNkmm+LVm8s9kLlgM4jM+8HIe/JCE45jyOLd3U8bj0rUctCAMtwccGoopxC7a5WLKoNSRJUKDpgHOLfF/wVwR/HMNetR9zhK5YPSRbjGW6r9j+F6Iao=</DesignSignature><RuntimeSignature>roTgSNNotMQrPyYDXmiCZwZ54V3wjVBZcGCh/Qjz3uONj6AIT5GeAko1Ybk042k+YB4fQUM/87cP20upICLVLJBpxoAT5W+/xz+DwPtHvrXN9w9VCeN+AM52hajmoSNf7mAGdC8BdEVQu/zGN5UbGnmnIAbAVRaBJm2QbHLPgQU=</RuntimeSignature><KeyStrength>7</KeyStrength></LicenseParameters>";

    static Web20License _license = new Web20License();

    public OpmlLicenseContext()
    {
        // The license is checked at construction only at design time; at run time construction
        // does nothing, so callers must go through ValidateLicense.
        if (LicenseManager.CurrentContext.UsageMode ==
            LicenseUsageMode.Designtime)
        {
            try {
                if (!Validate("Opml.Net", _params, this, _license))
                {
                    throw new InvalidLicenseException();
                }
            }
            catch (InvalidLicenseException) {throw;}
            catch (Exception ex) {throw new InvalidLicenseException(ex);}
        }
    }

    public static bool SetLicenseInfo(
        string licenseKey, 
        string licenseOwner)
    {
        // These setters change the shared static license, so they affect every later check,
        // including the one in OpmlDoc's constructor.
        _license.LicensedTo = licenseOwner;
        _license.LicenseKey = licenseKey;

        OpmlLicenseContext olc = new OpmlLicenseContext();
        return ValidateLicense(olc);
    }

    public static bool LoadLicenseInfo(
        string licenseKey, 
        string licenseOwner)
    {
        _license.LicensedTo = System.Configuration.ConfigurationManager.AppSettings.Get(licenseOwner);
        _license.LicenseKey = System.Configuration.ConfigurationManager.AppSettings.Get(licenseKey);

        // A missing setting yields null, and this fails before any validation runs.
        if ((_license.LicensedTo == null) || (_license.LicenseKey == null))
        {
            throw new InvalidLicenseInfoException();
        }

        OpmlLicenseContext olc = new OpmlLicenseContext();
        return ValidateLicense(olc);
    }

    internal static Web20License License 
    {
        get 
        {
            return _license;
        }
    }

    internal static bool ValidateLicense(OpmlLicenseContext olc)
    {
        try
        {
            if (!Validate("Opml.Net", _params, olc, _license))
            {
                throw new InvalidLicenseException();
            }

            // This line is reached only after Validate returns true.
            FeedLicenseContext.License = _license;
        }
        catch (InvalidLicenseException) {throw;}
        catch (Exception ex) {throw new InvalidLicenseException(ex);}
        return true;
    }

    internal static bool ValidateLicense()
    {
        OpmlLicenseContext olc = new OpmlLicenseContext();
        return ValidateLicense(olc);
    }
}

}
