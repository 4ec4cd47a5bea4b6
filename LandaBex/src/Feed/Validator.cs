using System.Xml.Schema;
using System.Security.Policy;
using System.Text.RegularExpressions;

namespace LandaBex.Feed
{
	/// <summary>
	/// Summary description for Validator.
	/// </summary>
	internal class Validator
	{
		private Validator()
		{		
		}

		
		/// <summary>
		/// Checks if a string is a URL or not
		/// </summary>
		/// <param name="sUrl">The string to test</param>
		/// <returns>True if the string contains a URL</returns>

		internal static bool IsValidUrl(string sUrl)
		{
			// A null string is never treated as a URL.
			if(sUrl!=null)
			{
				// The pattern is built again on every call.
				Regex r = new Regex(@"^([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$,\[\]\.\-_!~*'()%]+(#[0-9a-zA-Z;/?:@&=+$,\.\-_!~*'()%]+)?$");
				
				if(r.IsMatch(sUrl)==false)
					return false;

				return true;
			}
			
			return false;
		}
	}
}
