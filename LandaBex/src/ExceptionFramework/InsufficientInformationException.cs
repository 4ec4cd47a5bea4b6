using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for InsufficientInformationException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class InsufficientInformationException : FeedException
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public InsufficientInformationException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public InsufficientInformationException(string message, Exception innerException) : base (message, innerException)
		{
		}
		

		/// <summary>
		/// Passes the log mode on to FeedException; recording is handled by the base class.
		/// </summary>
		public InsufficientInformationException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged. The argument order must match the base
		/// constructor's order.
		/// </summary>
		public InsufficientInformationException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged to the base; the port is a short.
		/// </summary>
		public InsufficientInformationException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public InsufficientInformationException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public InsufficientInformationException(string message) : base(message)
		{
		}

		/// <summary>
		/// Deserialization constructor. It restores base state only, because there are no extra
		/// fields here.
		/// </summary>
		protected InsufficientInformationException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Only forwards to the base. Any field added later needs a matching key in both this
		/// method and the constructor above.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}

	}
}
