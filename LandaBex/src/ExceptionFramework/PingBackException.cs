using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for PingBackException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class PingBackException : FeedException
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public PingBackException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public PingBackException(string message, Exception innerException) : base (message, innerException)
		{
		}
		

		/// <summary>
		/// Passes the log mode on to FeedException without change.
		/// </summary>
		public PingBackException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged to the base.
		/// </summary>
		public PingBackException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged; the port must fit in a short.
		/// </summary>
		public PingBackException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PingBackException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public PingBackException(string message) : base(message)
		{
		}

		/// <summary>
		/// Deserialization constructor. No fields of its own, so the base restores everything.
		/// </summary>
		protected PingBackException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Only forwards to the base. Keep it in step with the constructor above if fields are
		/// added.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}
	}
}
