using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for FeedDiscoveryException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class FeedDiscoveryException : FeedException
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public FeedDiscoveryException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public FeedDiscoveryException(string message, Exception innerException) : base (message, innerException)
		{
		}
		

		/// <summary>
		/// Passes the log mode on to FeedException, which forwards it to the base.
		/// </summary>
		public FeedDiscoveryException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged: path, creation mode, file name and
		/// prefix.
		/// </summary>
		public FeedDiscoveryException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged; smtpPort must fit in a short.
		/// </summary>
		public FeedDiscoveryException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public FeedDiscoveryException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public FeedDiscoveryException(string message) : base(message)
		{
		}

		/// <summary>
		/// Deserialization constructor; this type has no fields, so all of its state is restored by
		/// the base.
		/// </summary>
		protected FeedDiscoveryException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Only forwards to the base. Add fields here and in the constructor above together.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}
	}
}
