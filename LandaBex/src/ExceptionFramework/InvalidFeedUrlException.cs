using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for InvalidFeedUrlException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class InvalidFeedUrlException : FeedException
	{

        #region Public Properties

        /// <summary>
        /// Set only by the Uri constructor, or later through the setter.
        /// </summary>
        private Uri _Url;
        public Uri Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
        #endregion Public Properties


        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidFeedUrlException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Chains implicitly to the parameterless FeedException constructor, so Message is the
        /// default text and does not include the URI.
        /// </summary>
        public InvalidFeedUrlException(Uri uri)
        {
            _Url = uri;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidFeedUrlException(string message, Exception innerException)
            : base(message, innerException)
        {
        }


        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="logMode"></param>
        public InvalidFeedUrlException(Exception innerException, string message, LoggingMode logMode)
            : base(innerException, message, logMode)
        {
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="path"></param>
        /// <param name="fileMode"></param>
        /// <param name="fileName"></param>
        /// <param name="filePrefix"></param>
        public InvalidFeedUrlException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
            : base(innerException, message, path, fileMode, fileName, filePrefix)
        {
        }

        /// <summary>
        /// Passes the mail settings on to the base; Url stays null.
        /// </summary>
        public InvalidFeedUrlException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
            : base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InvalidFeedUrlException()
            : base()
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        public InvalidFeedUrlException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Reads "_Url" back as a Uri. The key must match GetObjectData, or deserialization throws.
        /// </summary>
        protected InvalidFeedUrlException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Skips restoring the field when info is null instead of throwing.
            if (info != null)
            {
                _Url = (Uri)info.GetValue("_Url", typeof(System.Uri));
            }
        }

        /// <summary>
        /// Always writes "_Url", including null, so the constructor above finds the key.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("_Url", _Url);
            }
        }
	}
}
