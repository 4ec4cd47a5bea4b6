/*
 * Defines an exception type under Web20ExceptionBase whose every constructor hands its arguments
 * unchanged to the base constructor of the same shape, adding no state of its own. The overloads
 * differ only in what they pass on: a logging mode, file settings (path, creation mode, name,
 * prefix), or mail settings (sender, recipient, SMTP server and port, subject).
 */
using System;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	[Serializable]
	[System.CLSCompliant( false )]
	public class RestrictedFeatureException: Web20ExceptionBase
	{
		public RestrictedFeatureException( Exception innerException ) : base( innerException )
		{
		}

		public RestrictedFeatureException( string message, Exception innerException ) : base( message, innerException )
		{
		}
		
		public RestrictedFeatureException( Exception innerException, string message, LoggingMode logMode ) : base( innerException, message, logMode )
		{
		}

		public RestrictedFeatureException( Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix ) : base( innerException, message, path, fileMode, fileName, filePrefix )
		{
		}
		
		public RestrictedFeatureException( Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject ) : base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject )
		{
		}

		public RestrictedFeatureException() : base()
		{

		}

		public RestrictedFeatureException( string message ) : base( message )
		{

		}

		/// <summary>
		/// Used by the formatter when deserializing; all state is restored by the base.
		/// </summary>
		protected RestrictedFeatureException(SerializationInfo info, StreamingContext context) : base( info, context )
		{
		
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData( info, context );
		}
	}
}
