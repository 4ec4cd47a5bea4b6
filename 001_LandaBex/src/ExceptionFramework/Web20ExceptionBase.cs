using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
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
