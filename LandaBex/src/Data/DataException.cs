using System;
using System.Runtime.Serialization;
using LandaBex.ExceptionFramework;

namespace LandaBex.Data
{
	/// <summary>
	/// Data specific exception that can be thrown from dataprovider types, should always be the innerException of the exception thrown to the user.
	/// This enables you to differentiate the diferent error messages and not show the user any unnecessary information about your application.
	/// </summary>
	/// <seealso cref="LandaBex.ExceptionFramework"/>
	[Serializable, CLSCompliant(false)]
	public class DataException : Web20ExceptionBase
	{
		/// <summary>
		/// Constructor accepting a inner exception
		/// </summary>
		/// <param name="innerException">The exception to send as inner to this Web2.0 tools exception object</param>
		public DataException(Exception innerException) : base(innerException){}

		/// <summary>
		/// Two parameter constructor taking a message and an inner exception.
		/// </summary>
		/// <param name="message">The user defined message</param>
		/// <param name="innerException">The inner exeption</param>
		public DataException(String message, Exception innerException) : base (message, innerException){}

		/// <summary>
		/// Extended standard exception constructor taking a exception, message and LoggingMode
		/// </summary>
		/// <param name="message">The user defined message</param>
		/// <param name="innerException">The inner exeption</param>
		/// <param name="logMode">LoggingMode for this exception</param>
		/// <seealso cref="LandaBex.ExceptionFramework.Web20ExceptionBase.LoggingMode"/>
		public DataException(Exception innerException, string message, LoggingMode logMode) : base (innerException, message, logMode){}

		/// <summary>
		/// Normal exeption constructor taking parameters for logging
		/// </summary>
		/// <param name="message">The users defined message</param>
		/// <param name="innerException">The inner exception</param>
		/// <param name="path">The full path to the file this exception should create</param>
		/// <param name="fileMode">How this exception should handle his creation of the file(appending data to the file or not</param>
		/// <param name="fileName">The filename this exception should write to</param>
		/// <param name="filePrefix">The prefix for the filename this exception should create when logging to file</param>
		/// <seealso cref="LandaBex.ExceptionFramework.Web20ExceptionBase.FileCreationMode"/>
		public DataException(Exception innerException, string message, string path, FileCreationMode fileMode,
			string fileName, string filePrefix) : base(innerException, message, path, fileMode,
														   fileName, filePrefix){}

		/// <summary>
		/// Extended standard exceptionconstructor taking parameters for sending mail for this exception
		/// </summary>
		/// <param name="innerException">The inner exception</param>
		/// <param name="message">The users defined message</param>
		/// <param name="mailFrom">Who the mail is from</param>
		/// <param name="mailto">Who the mail is sent to</param>
		/// <param name="smtpServer">The SMTPServer used to relay the mail</param>
		/// <param name="smtpPort">The smtpport if differ from 25</param>
		/// <param name="mailSubject">The mails subject</param>
		public DataException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, 
				short smtpPort, string mailSubject) : 
				base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject){}

		/// <summary>
		/// Basic constructor, no cause defined so an inner exception should always be sent to this exception
		/// </summary>
		public DataException(){}

		/// <summary>
		/// Basic constructor
		/// </summary>
		/// <param name="message">The user defined message to show</param>
		public DataException (String message) : base (message){}

		/// <summary>
		/// Object graph serialization constructor, not used in this object
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected DataException (SerializationInfo info, StreamingContext context) : base (info, context){}

		/// <summary>
		/// Object graph serialization, not used in this object.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// This type adds no fields of its own, so serialization writes only what the base type
			// stores.
			base.GetObjectData (info, context);
		}
	}
}
