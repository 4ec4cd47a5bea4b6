/*
 * A FeedException subtype with no fields. Its seven public constructors each pass their arguments
 * unchanged to the matching base constructor, covering a bare or message-only form, a wrapped
 * inner exception, and variants that add a logging mode, file settings or mail settings.
 */
using System;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	[Serializable]
	[System.CLSCompliant( false )]
	public class TrackBackException : FeedException
	{
		
		public TrackBackException( Exception innerException ) : base( innerException )
		{
		}

		public TrackBackException( string message, Exception innerException ) : base( message, innerException )
		{
		}
		
		public TrackBackException( Exception innerException, string message, LoggingMode logMode ) : base( innerException, message, logMode )
		{
		}

		public TrackBackException( Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix ) : base( innerException, message, path, fileMode, fileName, filePrefix )
		{
		}
		
		public TrackBackException( Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject ) : base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject )
		{
		}

		public TrackBackException() : base()
		{

		}

		public TrackBackException( string message ) : base( message )
		{

		}

		/// <summary>
		/// This constructor and GetObjectData below both defer entirely to FeedException, so a
		/// serialization round trip keeps exactly the base's fields.
		/// </summary>
		protected TrackBackException(SerializationInfo info, StreamingContext context) : base( info, context )
		{
		
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData( info, context );
		}
	}
}
