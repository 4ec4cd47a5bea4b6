using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for FeedException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class FeedException : Web20ExceptionBase
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public FeedException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public FeedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}


		/// <summary>
		/// Passes the log mode on to Web20ExceptionBase, which decides how the incident is
		/// recorded.
		/// </summary>
		public FeedException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged to the base: directory, creation mode,
		/// name and prefix.
		/// </summary>
		public FeedException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged to the base. The port is a short, so it must fit
		/// in the range 0 to 32767.
		/// </summary>
		public FeedException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public FeedException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public FeedException(string message) : base(message)
		{
		}

		/// <summary>
		/// Needed so the exception can be rebuilt on deserialization; it adds no fields of its own
		/// beyond the base.
		/// </summary>
		protected FeedException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Adds nothing, so subclasses must call it to keep the base data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}

	}
}
