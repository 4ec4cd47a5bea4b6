/*
 * A FeedException that also carries a Version string, set through its property after construction
 * because no constructor takes it. The constructors otherwise just forward to the base. The only
 * logic is in serialization, where the version is stored and read back under one shared key.
 */
using System;
using System.Text;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	[Serializable]
	[System.CLSCompliant( false )]
	public class VersionNotSupportedException : FeedException
	{
		/// <summary>
		/// Null until Version is set, and also null after deserializing an instance whose version
		/// was never set.
		/// </summary>
		private string _Version;

		public string Version
		{
			set
			{
				_Version = value;
			}
			get
			{
				return _Version;
			}
		}
		
		public VersionNotSupportedException( Exception innerException ) : base( innerException )
		{
		}

		public VersionNotSupportedException( string message, Exception innerException ) : base( message, innerException )
		{
		}
		
		public VersionNotSupportedException( Exception innerException, string message, LoggingMode logMode ) : base( innerException, message, logMode )
		{
		}

		public VersionNotSupportedException( Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix ) : base( innerException, message, path, fileMode, fileName, filePrefix )
		{
		}
		
		public VersionNotSupportedException( Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject ) : base( innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject )
		{
		}

		public VersionNotSupportedException() : base()
		{ 

		}

		public VersionNotSupportedException( string message ) : base( message )
		{

		}

		protected VersionNotSupportedException(SerializationInfo info, StreamingContext context) : base( info, context )
		{
			if( info != null )
			{
				// The key must match the one written in GetObjectData; a missing key makes
				// GetString throw.
				_Version = info.GetString( "_Version" );
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Base fields are written first, and the version adds one more entry beside them.
			base.GetObjectData( info, context );
			
			if( info != null )
			{
				info.AddValue( "_Version", _Version );
			}
		}
	}
}
