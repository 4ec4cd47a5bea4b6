using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using LandaBex.Data;
using LandaBex.ExceptionFramework;
using netDumbster.smtp;
using Xunit;

namespace LandaBex.Tests
{
	/// <summary>
	/// Building one of these exceptions writes its incident to a file or a mail receiver as a side
	/// effect, which is what these tests observe.
	/// </summary>
	public class ExceptionAndDataTests
	{
		[Fact]
		public void FileSettingsWriteTheIncidentAppendingOrStartingAfresh()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string log = Path.Combine(folder, "crawl_errors.log");

			// The file name is prefix plus name: "crawl_" + "errors.log" = "crawl_errors.log".
			// Append keeps the earlier text.
			new FeedException(new IOException("disk"), "first", folder, Web20ExceptionBase.FileCreationMode.Append, "errors.log", "crawl_");
			// A null inner exception is accepted.
			new FeedException(null, "second", folder, Web20ExceptionBase.FileCreationMode.Append, "errors.log", "crawl_");
			string appended = File.ReadAllText(log);
			Assert.Contains("first", appended);
			Assert.Contains("disk", appended);
			Assert.Contains("second", appended);

			// Overwrite replaces the whole file, even when written by a different exception type.
			new DataException(null, "third", folder, Web20ExceptionBase.FileCreationMode.Overwrite, "errors.log", "crawl_");
			string replaced = File.ReadAllText(log);
			Assert.Contains("third", replaced);
			Assert.DoesNotContain("first", replaced);
		}

		[Fact]
		public void MailSettingsSendTheIncident()
		{
			// The port is a short, so the receiver takes the first free port below 32768.
			int port = 20000 + new Random().Next(5000);
			SimpleSmtpServer receiver = null;
			while (receiver == null)
			{
				// The port is incremented before each try, so the first attempt is base + 1. A
				// busy port throws and the loop moves on.
				try { receiver = SimpleSmtpServer.Start(++port); }
				catch (System.Net.Sockets.SocketException) { }
			}
			using (SimpleSmtpServer smtp = receiver)
			{
				// The mail is sent during construction, so it is already received when checked
				// below.
				new OpmlException(new IOException("disk"), "mail me", "crawler@localhost", "admin@localhost", "127.0.0.1", (short)port, "Crawler failure");

				SmtpMessage mail = Assert.Single(smtp.ReceivedEmail);
				Assert.Equal("Crawler failure", mail.Subject);
				Assert.Equal("admin@localhost", mail.ToAddresses[0].Address);
				Assert.Contains("mail me", mail.MessageParts[0].BodyData);
			}
		}

		[Fact]
		public void ExceptionsSurviveSerializationWithTheirFields()
		{
			InvalidFeedUrlException original = new InvalidFeedUrlException(new Uri("http://127.0.0.1/feed"));
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, original);
			stream.Position = 0;

			InvalidFeedUrlException copy = (InvalidFeedUrlException)formatter.Deserialize(stream);
			Assert.Equal(original.Url, copy.Url);
			Assert.Equal(original.Message, copy.Message);
		}

		[Fact]
		public void SqlHelperRefusesEveryCallWithoutLicence()
		{
			// The licence check fails before the null arguments are ever used.
			Assert.Throws<RestrictedFeatureException>(() => SqlHelper.GetSqlDataReader(null, null));
			Assert.Throws<RestrictedFeatureException>(() => SqlHelper.GetDataTable(null, null));
			Assert.Throws<RestrictedFeatureException>(() => SqlHelper.ExecuteScalar(null, null));
			Assert.Throws<RestrictedFeatureException>(() => SqlHelper.ExecuteNonQuery(null, null));
		}
	}
}
