/*
 * Represents a feed error that can also record where it happened, through three settable
 * properties: a URI, a path string and an element name. None of the constructors fill these
 * values, so code that raises the exception assigns them after creating it. Every constructor
 * passes its arguments straight to FeedException. The three fields join serialization by being
 * written in GetObjectData and read back in the protected constructor under matching keys.
 */
using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for InvalidDateFormatException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class InvalidDateFormatException : FeedException
	{

        #region Public Properties

        /// <summary>
        /// Stays null until a caller sets Url; a null value is stored and restored as null by the
        /// serialization pair below.
        /// </summary>
        private Uri _Url;
        public Uri Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        private string _Path;
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }


        private string _ElementName;
        public string ElementName
        {
            get { return _ElementName; }
            set { _ElementName = value; }
        }
        #endregion Public Properties
        
        
        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidDateFormatException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidDateFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }


        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="logMode"></param>
        public InvalidDateFormatException(Exception innerException, string message, LoggingMode logMode)
            : base(innerException, message, logMode)
        {
        }

        /// <summary>
        /// The path argument here goes only to the base class for file logging; it does not set the
        /// Path property.
        /// </summary>
        public InvalidDateFormatException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
            : base(innerException, message, path, fileMode, fileName, filePrefix)
        {
        }

        public InvalidDateFormatException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
            : base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
        {
        }


        /// <summary>
        /// Contrcutor
        /// </summary>
        public InvalidDateFormatException()
            : base()
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        public InvalidDateFormatException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Lets base deserialization run first, then restores the three fields; the key strings
        /// must match those GetObjectData writes, since SerializationInfo throws when a named entry
        /// is missing.
        /// </summary>
        protected InvalidDateFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // GetValue returns object, so the entry is cast back to Uri.
                _Url = (Uri)info.GetValue("_Url", typeof(System.Uri));
                _Path = info.GetString("_Path");
                _ElementName = info.GetString("_ElementName");
            }
        }

        /// <summary>
        /// Writes the base exception data, then the three extra fields; any field added here must
        /// also be read under the same key in the serialization constructor.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("_Url", _Url);
                info.AddValue("_Path", _Path);
                info.AddValue("_ElementName", _ElementName);
            }
        }

	}
}
