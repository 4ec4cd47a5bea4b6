using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for RequiredAttributeNotFoundException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class RequiredAttributeNotFoundException : FeedException
	{

        #region Public Properties

        /// <summary>
        /// No constructor sets AttributeName, so the thrower must assign it. Otherwise it
        /// serializes as null.
        /// </summary>
        private string _AttributeName;
        public string AttributeName
        {
            get { return _AttributeName; }
            set { _AttributeName = value; }
        }
        #endregion Public Properties


        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="innerException">The execption that occured.</param>
        public RequiredAttributeNotFoundException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        /// <param name="innerException">The execption that occured.</param>
        public RequiredAttributeNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }


        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="logMode"></param>
        public RequiredAttributeNotFoundException(Exception innerException, string message, LoggingMode logMode)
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
        public RequiredAttributeNotFoundException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
            : base(innerException, message, path, fileMode, fileName, filePrefix)
        {
        }

        /// <summary>
        /// Passes the mail settings on to the base; AttributeName stays null.
        /// </summary>
        public RequiredAttributeNotFoundException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
            : base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
        {
        }

        /// <summary>
        /// Proper Contructor
        /// </summary>
        public RequiredAttributeNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        public RequiredAttributeNotFoundException(string message)
            : base(message)
        {
        }


        /// <summary>
        /// Reads "_AttributeName" back. The key must match GetObjectData exactly, or
        /// deserialization throws.
        /// </summary>
        protected RequiredAttributeNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Skips restoring the field when info is null, rather than failing here.
            if (info != null)
            {
                _AttributeName = info.GetString("_AttributeName");
            }
        }

        /// <summary>
        /// Always writes the key, even for a null name, so deserialization finds it.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("_AttributeName", _AttributeName);
            }
        }

	}
}
