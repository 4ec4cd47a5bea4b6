/*
 * Drives both sample sites as a user would and checks what comes back. Each page is first opened
 * to check its default fields and lists. Its job is then run and must stop with the
 * invalid-licence-info message. The combine pages are also checked for adding and removing
 * addresses. The show pages fail at load with a server error.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace LandaBex.Tests
{
	/// <summary>
	/// Both sample sites through their host, as a person uses them. No licence is configured, so
	/// every job that needs one ends with the page's invalid-licence-info message.
	/// </summary>
	public class SiteTests : IClassFixture<SitesFixture>
	{
		private const string CSharp = "http://127.0.0.1:8080/Samples/Opml/";
		private const string Second = "http://127.0.0.1:8081/Samples/Opml/";
		/// <summary>
		/// This sample is served by the first site, and both sites offer it as a default list
		/// entry.
		/// </summary>
		private const string Sample10 = "http://127.0.0.1:8080/Samples/Opml/sample-1.0.xml";
		private const string Sample10Option = "<option value=\"" + Sample10 + "\">";
		private const string InvalidLicenseInfo = "The licence key or owner is missing from the site's configuration.";

		/// <summary>
		/// Each row gives the page, the button that runs its job, a default field, and a default
		/// list entry.
		/// </summary>
		[Theory]
		[InlineData(CSharp + "OpmlCreate.aspx", "btnCreate", "value=\"My subscriptions\"", "<option value=\"2.0\">")]
		[InlineData(CSharp + "OpmlLoad.aspx", "btnLoad", "value=\"http://\"", Sample10Option)]
		[InlineData(CSharp + "OpmlStream.aspx", "btnCreate", "value=\"http://\"", Sample10Option)]
		[InlineData(CSharp + "OpmlCombine.aspx", "btnAggregate", "<option value=\"Contains\">", Sample10Option)]
		[InlineData(Second + "opml_create.aspx", "btnCreate", "value=\"My subscriptions\"", "<option value=\"2.0\">")]
		[InlineData(Second + "opml_load.aspx", "btnLoad", "value=\"http://\"", Sample10Option)]
		[InlineData(Second + "OpmlCombine.aspx", "btnAggregate", "<option value=\"Contains\">", Sample10Option)]
		public void PagesOpenWithDefaultsAndTheirJobsEndAtTheLicenceCheck(string page, string button, string field, string list)
		{
			SiteClient browser = new SiteClient();
			browser.Get(page);
			Assert.Equal(HttpStatusCode.OK, browser.Status);
			Assert.Contains(field, browser.Html);
			Assert.Contains(list, browser.Html);

			if (button == "btnAggregate")
				browser.Click("btnAddUrls");
			browser.Click(button);
			Assert.Equal(HttpStatusCode.OK, browser.Status);
			Assert.Contains("<span id=\"lblMsg\">" + InvalidLicenseInfo + "</span>", browser.Html);
			Assert.Contains("<a id=\"hlViewError\" OnClick=\"return ShowError();\" href=\"#\">View error</a>", browser.Html);
		}

		[Theory]
		[InlineData(CSharp)]
		[InlineData(Second)]
		public void CombineAddsATypedAddressAndRemovesTheSelectedOne(string site)
		{
			SiteClient browser = new SiteClient();
			browser.Get(site + "OpmlCombine.aspx");
			browser.Click("btnAddUrls");
			browser.Click("btnAddUrls", new Dictionary<string, string> { { "Source", "rdtxt" }, { "txtEnterUrl", "127.0.0.1:8080/mine.xml" } });
			// An address that already has https is listed unchanged.
			browser.Click("btnAddUrls", new Dictionary<string, string> { { "Source", "rdtxt" }, { "txtEnterUrl", "https://127.0.0.1:8080/theirs.xml" } });
			// The search starts at the list box, so matches from the earlier drop-down, which also
			// offers the sample, do not count.
			string list = browser.Html.Substring(browser.Html.IndexOf("id=\"lbURL\""));
			Assert.Contains("<option value=\"http://127.0.0.1:8080/mine.xml\">", list);
			Assert.Contains("<option value=\"https://127.0.0.1:8080/theirs.xml\">", list);
			Assert.Contains("<option value=\"" + Sample10 + "\">", list);

			// Picking the sample in the list box and pressing remove must take it off the list.
			browser.Click("btnRemove", new Dictionary<string, string> { { "lbURL", Sample10 } });
			list = browser.Html.Substring(browser.Html.IndexOf("id=\"lbURL\""));
			// Only the list box up to its closing tag is checked, since the sample address may
			// still appear later in the page.
			Assert.DoesNotContain(Sample10, list.Substring(0, list.IndexOf("</select>")));
			Assert.Contains("http://127.0.0.1:8080/mine.xml", list);
		}

		[Theory]
		[InlineData(CSharp + "OpmlShowFeed.aspx")]
		[InlineData(CSharp + "OpmlShowStream.aspx?url=" + Sample10)]
		[InlineData(Second + "OpmlShowFeed.aspx")]
		[InlineData(Second + "opml_showstream.aspx?url=" + Sample10)]
		public void ShowPagesLoadTheLicenceFirst(string page)
		{
			SiteClient browser = new SiteClient();
			browser.Get(page);
			// These pages load the licence while opening, so the unhandled exception gives status
			// 500 and its type name appears in the error page.
			Assert.Equal(HttpStatusCode.InternalServerError, browser.Status);
			Assert.Contains("InvalidLicenseInfoException", browser.Html);
		}
	}
}
