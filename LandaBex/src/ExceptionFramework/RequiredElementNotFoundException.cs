/*
 * Represents a feed error raised when an expected element is missing, able to carry the feed URI,
 * a path string and the element name as settable properties. The constructors leave all three
 * unset, so whoever throws it assigns them after construction. Every constructor simply forwards
 * its arguments to FeedException. The extra values survive serialization because GetObjectData
 * stores them under fixed keys and the protected constructor reads the same keys back, so the two
 * lists must stay in step.
 */
using System;
using System.Runtime.Serialization;

namespace LandaBex.ExceptionFramework
{
	/// <summary>
	/// Summary description for RequiredElementNotFoundException.
	/// </summary>
	[Serializable()]
	[CLSCompliant(false)]
	public class RequiredElementNotFoundException : FeedException
	{

        #region Public Properties

        /// <summary>
        /// Remains null unless assigned; null is written and read back unchanged during
        /// serialization.
        /// </summary>
        private Uri _Url;
        public Uri Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        /// <summary>
        /// Separate from the path argument of the file-logging constructor, which is handed to the
        /// base class and never copied here.
        /// </summary>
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
        public RequiredElementNotFoundException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        /// <param name="innerException">The execption that occured.</param>
        public RequiredElementNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }


        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        /// <param name="logMode"></param>
        public RequiredElementNotFoundException(Exception innerException, string message, LoggingMode logMode)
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
        public RequiredElementNotFoundException(Exception innerException, string message, string path, FileCreationMode fileMode, string fileName, string filePrefix)
            : base(innerException, message, path, fileMode, fileName, filePrefix)
        {
        }

        /// <summary>
        /// Forwards the mail settings to the base class unchanged; none of the three location
        /// properties are set by this overload.
        /// </summary>
        public RequiredElementNotFoundException(Exception innerException, string message, string mailFrom, string mailto, string smtpServer, short smtpPort, string mailSubject)
            : base(innerException, message, mailFrom, mailto, smtpServer, smtpPort, mailSubject)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public RequiredElementNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message">A message describing about an incident.</param>
        public RequiredElementNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Base deserialization restores the message and inner exception first; this body then
        /// restores the three fields, which stay null if info is null.
        /// </summary>
        protected RequiredElementNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // The stored entry is fetched as object and cast back to Uri.
                _Url = (Uri)info.GetValue("_Url", typeof(System.Uri));
                _Path = info.GetString("_Path");
                _ElementName = info.GetString("_ElementName");
            }
        }

        /// <summary>
        /// Order matters only by key name: a field written here under one key and read under
        /// another in the serialization constructor would make deserialization throw.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                // Each of the three fields is written even when null, so the serialization
                // constructor always finds all three keys.
                info.AddValue("_Url", _Url);
                info.AddValue("_Path", _Path);
                info.AddValue("_ElementName", _ElementName);
            }
        }

    }
}
