/*
 * Fetches a feed over HTTP or HTTPS. The overloads end in Load(Uri, userName, password). That
 * method checks the address with Validator and moves any user:password part of the URL into
 * explicit credentials. It then registers them for Basic authentication and returns the response
 * body stream, which the caller owns.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using LandaBex.ExceptionFramework;

namespace LandaBex.Feed
{
	/// <summary>
	/// Loads feeds from a web address.
	/// </summary>
	internal class UrlProvider:IFeedSourceProvider
	{
		internal UrlProvider()
		{
		}

		#region IFeedSourceProvider Members

		public Stream Load(string feedUrl)
		{
			return Load(new Uri(feedUrl));
		}

		public Stream Load(Uri feedUrl)
		{
			return Load(feedUrl,string.Empty,string.Empty);
		}

		public Stream Load(string feedUrl, string userName, string password)
		{
			return Load(new Uri(feedUrl),userName,password);
		}

		public Stream Load(Uri feedUrl, string userName, string password)
		{
			if(feedUrl==null)
				return null;

			// The whole absolute URI must match Validator's pattern, or InvalidFeedUrlException is
			// thrown.
			if(Validator.IsValidUrl(feedUrl.AbsoluteUri)==false)
				throw new InvalidFeedUrlException("feedUrl");

			if(feedUrl.UserInfo!=null && feedUrl.UserInfo.Length!=0)
			{
				Regex credentialPattern = new Regex("^(?<proto>[0-9A-Za-z]+://)(?<user>[^:/]+):(?<pass>[^/]*)?@(?<url>.*)",RegexOptions.Compiled);
				Match match = credentialPattern.Match(feedUrl.ToString());

				userName = match.Groups["user"].Value;
				password = match.Groups["pass"].Value;
				feedUrl = new Uri(match.Groups["proto"].Value + match.Groups["url"].Value);
			}

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(feedUrl);

			// The credential is tied to feedUrl and the Basic scheme only. If either value is
			// null, no credential is set.
			if(userName!=null && password!=null)
			{
				CredentialCache credentials = new CredentialCache();
				credentials.Add(feedUrl,"Basic",new NetworkCredential(userName,password));
				request.Credentials = credentials;
			}

			// GetResponse throws WebException for HTTP error statuses, so a failing request does
			// not return null.
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			return response.GetResponseStream();
		}

		#endregion
	}
}
