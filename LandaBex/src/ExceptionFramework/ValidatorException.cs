/*
 * Adds another FeedException type that differs from its base only in its name, which lets it be
 * caught on its own. Every constructor passes what it receives straight to the base constructor of
 * identical signature, and serialization likewise relies on the base alone.
 */
using System;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	[Serializable]
	[System.CLSCompliant( false )]
	public class ValidatorException : FeedException
	{
		
		public ValidatorException( Exception innerException ) : base( innerException )
		{
		}

		public ValidatorException( string message, Exception innerException ) : base( message, innerException )
		{
		}
		
		public ValidatorException( Exception innerException, string message, LoggingMode logMode ) : base( innerException, message, logMode )
		{
		}

		public ValidatorException( Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix ) : base( innerException, message, path, fileMode, fileName, filePrefix )
		{
		}
		
		public ValidatorException( Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject ) : base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject )
		{
		}

		public ValidatorException() : base()
		{

		}

		public ValidatorException( string message ) : base( message )
		{

		}

		/// <summary>
		/// Called when the exception is deserialized; without it the formatter could not rebuild
		/// this type and would throw a SerializationException.
		/// </summary>
		protected ValidatorException(SerializationInfo info, StreamingContext context) : base( info, context )
		{
		
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData( info, context );
		}
	}
}
