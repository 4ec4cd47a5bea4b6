using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for InvalidArgumentException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class InvalidArgumentException : FeedException
	{

        #region Public Properties

        /// <summary>
        /// Not set by any constructor, so the thrower must assign it after construction. Otherwise
        /// it stays null.
        /// </summary>
        private string _ArgumentName;
        public string ArgumentName
        {
            get { return _ArgumentName; }
            set { _ArgumentName = value; }
        }
        #endregion Public Properties


        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidArgumentException(Exception innerException) : base(innerException)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        /// <param name="innerException">The execption that occured.</param>
        public InvalidArgumentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }


        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="logMode"></param>
        public InvalidArgumentException(Exception innerException, string message, LoggingMode logMode)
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
        public InvalidArgumentException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
            : base(innerException, message, path, fileMode, fileName, filePrefix)
        {
        }

        /// <summary>
        /// Passes the mail settings on to the base. ArgumentName is not set here either.
        /// </summary>
        public InvalidArgumentException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
            : base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InvalidArgumentException()
            : base()
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        public InvalidArgumentException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Reads back the key written by GetObjectData. The key string must match exactly, or
        /// deserialization throws.
        /// </summary>
        protected InvalidArgumentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The null check skips restoring the field. This avoids a NullReferenceException,
            // although the base constructor receives the same info first.
            if (info != null)
            {
                _ArgumentName = info.GetString("_ArgumentName");
            }
        }

        /// <summary>
        /// Writes the field under "_ArgumentName". A null ArgumentName is stored as null and read
        /// back as null.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("_ArgumentName", _ArgumentName);
            }
        }

	}
}
