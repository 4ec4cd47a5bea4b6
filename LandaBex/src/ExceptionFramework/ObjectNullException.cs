using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for ObjectNullException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class ObjectNullException : FeedException
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="innerException">The execption that occured.</param>
		public ObjectNullException(Exception innerException):base(innerException)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		/// <param name="innerException">The execption that occured.</param>
		public ObjectNullException(string message, Exception innerException) : base (message, innerException)
		{
		}
		

		/// <summary>
		/// Passes the log mode on to FeedException without change.
		/// </summary>
		public ObjectNullException(Exception innerException, string message, LoggingMode logMode)
			:base(innerException, message, logMode)
		{		
		}
		
		/// <summary>
		/// Passes the file logging settings on unchanged: directory, mode, name and prefix.
		/// </summary>
		public ObjectNullException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			:base(innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Passes the mail settings on unchanged; the port must fit in a short.
		/// </summary>
		public ObjectNullException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			:base(innerException, message, mailFrom, mailto, smtpServer , smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ObjectNullException():base()
		{
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="message">A message describing about an incident.</param>
		public ObjectNullException(string message) : base(message)
		{
		}

		/// <summary>
		/// Deserialization constructor; all state comes from the base.
		/// </summary>
		protected ObjectNullException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Only forwards to the base so that the serialization chain stays intact.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}

	}
}
