using System;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace LandaBex.Feed
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FeedUri
    {
        private Uri _uri;


        public FeedUri()
        {
            _uri = new Uri("http://www.landabex.example");
        }

        public FeedUri(string url)
        {
            _uri = new Uri(url);
        }

        public FeedUri(string url, string baseUri)
        {
            try
            {
                _uri = new Uri(url);
            }
            catch
            {
                // Any parse failure of the url, including null or relative input, falls back to
                // resolving against baseUri.
                _uri = ParseUrl(url, baseUri);
            }
        }


        public FeedUri(Uri url)
        {
            _uri = url;
        }

        public Uri Url
        {
            get
            {
                return _uri;
            }
            set
            {
                _uri = value;
            }
        }

        public string AbsoluteUri
        {
            get
            {
                return _uri.AbsoluteUri;
            }
        }

        public override string ToString()
        {
            return _uri.ToString();
        }

        private Uri ParseUrl(string url, string alternativeUri)
        {
            Uri parsedUri;

            // A bare fragment link points back at the base address itself.
            if (url == "#")
                return MakeUri(alternativeUri);


            Regex filenameRegex = new Regex("(^(?!www)[a-zA-Z0-9_%&=#@.]+)", RegexOptions.IgnoreCase);

            if (filenameRegex.IsMatch(url))
            {
                // Only names with at most one dot are treated as relative file names; "item.html"
                // splits into 2 parts and passes.
                if (url.Split('.').Length <= 2)
                {
                    try
                    {
                        parsedUri = new Uri(alternativeUri.Substring(0, alternativeUri.LastIndexOf("/")) + "/" + url);
                    }
                    catch (Exception)
                    {
                        parsedUri = MakeUri(alternativeUri);
                    }
                }
                else
                {
                    return MakeUri(alternativeUri);
                }
            }
            else
            {
                return MakeUri(alternativeUri);
            }

            return parsedUri;
        }

        private Uri MakeUri(string uri)
        {
            Uri newUri = null;

            try
            {
                newUri = new Uri(uri);
            }
            catch (Exception)
            {

            }

            // Stays null when the string is not a valid absolute Uri.
            return newUri;
        }

    }
}
