using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for OpmlException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class OpmlException : FeedException
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public OpmlException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public OpmlException(string message, Exception innerException) : base (message, innerException)
		{
		}
		

		/// <summary>
		/// Passes the log mode on to FeedException without change.
		/// </summary>
		public OpmlException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged to the base.
		/// </summary>
		public OpmlException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged; smtpPort is a short.
		/// </summary>
		public OpmlException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public OpmlException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public OpmlException(string message) : base(message)
		{
		}

		/// <summary>
		/// Deserialization constructor. It restores base state only, because there are no fields
		/// here.
		/// </summary>
		protected OpmlException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Only forwards to the base. Fields added later must be written here and read in the
		/// constructor above.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}
	}
}
