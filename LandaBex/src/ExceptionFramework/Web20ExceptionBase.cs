using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Base of every exception in the library. Besides the standard constructors, three kinds of
	/// constructor record the incident as the exception is built: by a LoggingMode, into a log
	/// file, or by mail.
	/// </summary>
	[CLSCompliant(false)]
	[Serializable]
	public class Web20ExceptionBase : Exception
	{
		/// <summary>
		/// Where the LoggingMode constructor records the incident.
		/// </summary>
		public enum LoggingMode
		{
			/// <summary>The incident is not recorded.</summary>
			None,
			/// <summary>The incident is written to the trace listeners of System.Diagnostics.Trace.</summary>
			Trace
		}

		/// <summary>
		/// How the file constructor writes its log file.
		/// </summary>
		public enum FileCreationMode
		{
			/// <summary>The entry is added after those already in the file.</summary>
			Append,
			/// <summary>The file is started afresh with this entry.</summary>
			Overwrite
		}

		#region Constructors
		public Web20ExceptionBase()
		{
		}

		public Web20ExceptionBase(string message) : base(message)
		{
		}

		public Web20ExceptionBase(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Takes its message from the inner exception.
		/// </summary>
		public Web20ExceptionBase(Exception innerException)
			: base(innerException == null ? null : innerException.Message, innerException)
		{
		}

		public Web20ExceptionBase(Exception innerException, string message, LoggingMode logMode)
			: base(message, innerException)
		{
			if (logMode == LoggingMode.Trace)
				System.Diagnostics.Trace.TraceError(Incident());
		}

		/// <summary>
		/// Writes the incident to the file filePrefix + fileName in path.
		/// </summary>
		public Web20ExceptionBase(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
			: base(message, innerException)
		{
			string file = System.IO.Path.Combine(path, filePrefix + fileName);
			if (fileMode == FileCreationMode.Append)
				System.IO.File.AppendAllText(file, Incident());
			else
				System.IO.File.WriteAllText(file, Incident());
		}

		/// <summary>
		/// Sends the incident by mail through the SMTP server smtpServer:smtpPort.
		/// </summary>
		public Web20ExceptionBase(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
			: base(message, innerException)
		{
			using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(smtpServer, smtpPort))
			{
				client.Send(mailFrom, mailto, mailSubject, Incident());
			}
		}

		protected Web20ExceptionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion

		/// <summary>
		/// The text recorded for this incident: time, message and inner exception.
		/// </summary>
		private string Incident()
		{
			return string.Format("{0:u} {1}: {2}{3}{4}{3}", DateTime.UtcNow, GetType().FullName, Message,
				Environment.NewLine, InnerException);
		}
	}

	/// <summary>
	/// Custom exception.
	/// </summary>
	[CLSCompliant(false)]
	[Serializable]
	public class InvalidLicenseException : Web20ExceptionBase
	{
		#region Constructors
		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="innerException"></param>
		public InvalidLicenseException(Exception innerException): 
			base( innerException )
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="message">Exception message</param>
		/// <param name="innerException"></param>
		public InvalidLicenseException(string message, Exception innerException): 
			base( message, innerException)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="logMode">Web20ExceptionBase.LoggingMode object defining where to log the data</param>
		public InvalidLicenseException(Exception innerException, string message, Web20ExceptionBase.LoggingMode logMode): 
			base( innerException, message, logMode)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="path">The directory to write the file to</param>
		/// <param name="fileMode">Web20ExceptionBase.FileCreationMode object defining how to write the data to file</param>
		/// <param name="fileName">If this method is called, the name of the file will be set to this value</param>
		/// <param name="filePrefix">If this method is called, the prefix given to the file for tracking will be set to this value</param>
		public InvalidLicenseException(Exception innerException, string message, string path, Web20ExceptionBase.FileCreationMode fileMode, string fileName, string filePrefix): 
			base( innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="mailFrom">Email will be sent from this SMTP compliant email address</param>
		/// <param name="mailto">Email will be sent to this SMTP compliant email address</param>
		/// <param name="smtpServer">The SMTP Server address, either a host name or an IP address</param>
		/// <param name="smtpPort">The port used on the SMTP Server</param>
		/// <param name="mailSubject">This is the subject line of the email</param>
		public InvalidLicenseException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject): 
			base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		public InvalidLicenseException()
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseException class.
		/// </summary>
		/// <param name="message">Exception message</param>
		public InvalidLicenseException(string message): 
			base( message )
		{
		}

		/// <summary>
		/// Constructor used when deserializing.
		/// </summary>
		/// <param name="info">Serialization info object that holds the serialized data.</param>
		/// <param name="context">Streaming context object.</param>
		protected InvalidLicenseException( SerializationInfo info, StreamingContext context ): 
			base(info, context )
		{
		}

		#endregion

		#region Public Serialization Stuff
		/// <summary>
		/// Serializes exception data to <see cref="SerializationInfo"/> object.
		/// </summary>
		/// <param name="info">SerializarionInfo object that will hold the serialized data.</param>
		/// <param name="context">Streaming context that defines source and destination of the serizlization.</param>
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Adds no fields of its own, so the base class writes all the state that the
			// deserializing constructor reads back.
			base.GetObjectData (info, context);
		}
		#endregion
	}

	/// <summary>
	/// Custom exception.
	/// </summary>
	[CLSCompliant(false)]
	[Serializable]
	public class InvalidLicenseInfoException : Web20ExceptionBase
	{
		#region Constructors
		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="innerException"></param>
		public InvalidLicenseInfoException(Exception innerException): 
			base( innerException )
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="message">Exception message</param>
		/// <param name="innerException"></param>
		public InvalidLicenseInfoException(string message, Exception innerException): 
			base( message, innerException)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="logMode">Web20ExceptionBase.LoggingMode object defining where to log the data</param>
		public InvalidLicenseInfoException(Exception innerException, string message, Web20ExceptionBase.LoggingMode logMode): 
			base( innerException, message, logMode)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="path">The directory to write the file to</param>
		/// <param name="fileMode">Web20ExceptionBase.FileCreationMode object defining how to write the data to file</param>
		/// <param name="fileName">If this method is called, the name of the file will be set to this value</param>
		/// <param name="filePrefix">If this method is called, the prefix given to the file for tracking will be set to this value</param>
		public InvalidLicenseInfoException(Exception innerException, string message, string path, Web20ExceptionBase.FileCreationMode fileMode, string fileName, string filePrefix): 
			base( innerException, message, path, fileMode, fileName, filePrefix)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="innerException">Inner exception</param>
		/// <param name="message">Exception message</param>
		/// <param name="mailFrom">Email will be sent from this SMTP compliant email address</param>
		/// <param name="mailto">Email will be sent to this SMTP compliant email address</param>
		/// <param name="smtpServer">The SMTP Server address, either a host name or an IP address</param>
		/// <param name="smtpPort">The port used on the SMTP Server</param>
		/// <param name="mailSubject">This is the subject line of the email</param>
		public InvalidLicenseInfoException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject): 
			base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		public InvalidLicenseInfoException()
		{
		}

		/// <summary>
		/// Constructs an instance of InvalidLicenseInfoException class.
		/// </summary>
		/// <param name="message">Exception message</param>
		public InvalidLicenseInfoException(string message): 
			base( message )
		{			
		}

		/// <summary>
		/// Constructor used when deserializing.
		/// </summary>
		/// <param name="info">Serialization info object that holds the serialized data.</param>
		/// <param name="context">Streaming context object.</param>
		protected InvalidLicenseInfoException( SerializationInfo info, StreamingContext context ): 
			base(info, context )
		{
		}

		#endregion

		#region Public Serialization Stuff
		/// <summary>
		/// Serializes exception data to <see cref="SerializationInfo"/> object.
		/// </summary>
		/// <param name="info">SerializarionInfo object that will hold the serialized data.</param>
		/// <param name="context">Streaming context that defines source and destination of the serizlization.</param>
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Adds no fields of its own, so the base class writes all the state that the
			// deserializing constructor reads back.
			base.GetObjectData (info, context);
		}
		#endregion
	}
}
