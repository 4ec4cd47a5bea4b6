using System;
using System.Collections;

using LandaBex.ExceptionFramework;

namespace LandaBex.Feed
{	
	/// <summary>
	/// This class provides information about encountered errors during feed validation. An array of these errors are 
	/// stored in a FeedValidationResult object post validation.
	/// </summary>
    public class FeedError 
	{

        /// <summary>
        /// This constructor instantiates a new FeedError object with default values. Use this if you dont have any info after validation to 
        /// send back to the caller. It may be beacause the error could not be thrown, or any other reason.
        /// <example>
        /// <code language="C#">
        /// using LandaBex.Feed;
        /// FeedError error = new FeedError();
        /// //populate error with values
        /// </code>
        /// </example>
        /// </summary>
		public FeedError()
		{
		}


        /// <summary>
        /// The string fields start empty, so a default FeedError returns empty strings rather than
        /// null. Element alone starts null.
        /// </summary>
        private string message = "";
        /// <summary>
        /// Returns or sets the error message
        /// </summary>
        public string Message 
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        private string name = "";
        /// <summary>
        /// Returns or sets the error name
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private FeedElement element;
        /// <summary>
        /// Returns or sets the feed element. Use this to get the exact element in the feed that has caused the error!
        /// </summary>
        public FeedElement Element 
        {
            get
            {
                return element;
            }
            set
            {
                element = value;
            }
        }

        private string elementValue = "";
        /// <summary>
        /// Returns or sets the value of the element
        /// </summary>
        public string Value
        {
            get
            {
                return elementValue;
            }
            set
            {
                elementValue = value;
            }
        }

        /// <summary>
        /// This is the help link for errors built with the parameterless constructor. The
        /// five-argument constructor replaces it with whatever it is given, null included.
        /// </summary>
        private Uri help = new Uri("http://www.landabex.example/error/error.aspx");
        /// <summary>
        /// Returns or sets a url to a help file or online help for this error.
        /// </summary>
        public Uri Help
        {
            get
            {
                return help;
            }
            set
            {
                help = value;
            }
        }

		/// <summary>
		/// This constructor instantiates a FeedError object and populates the properties of it with the 
		/// parameters passed to it.
		/// </summary>
		/// <param name="message">Error message</param>
		/// <param name="name">Name of the element that has a problem</param>
		/// <param name="element">The actual FeedElement(must inherit from FeedElement!)</param>
		/// <param name="elementValue">The value in the element</param>
		/// <param name="help">A URL to a help topic</param>
		public FeedError(string message, string name, FeedElement element, string elementValue, Uri help)
		{
			Message = message;
			Name = name;
			Element = element;
			Value = elementValue;
			Help = help;
		}
	}

    [Serializable]
    public class ErrorCollection : CollectionBase
    {
        /// <summary>
        /// The default of -1 turns the cap off, since Count is never negative. A value of 0 also
        /// never triggers, because Count is at least 1 after an Add.
        /// </summary>
        internal int maxError = -1;

        public FeedError this[int index]
        {
            get	{ return ((FeedError)List[index]); }
            set { List[index] = value; }
        }

        public int Add(FeedError error)
        {
            int listCount = List.Add(error);
            // The error is added before the cap is checked, so the error that reaches maxError
            // stays in the list and the exception is thrown instead of the index being returned.
            // With maxError 3, the third Add stores its error and then throws. Insert does not
            // check the cap.
            if (maxError == List.Count)
                throw new ValidatorException();

            return listCount;
        }

        public bool Contains(FeedError error)
        {
            return (List.Contains(error));
        }

        public void CopyTo(FeedError[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(FeedError error)
        {
            return List.IndexOf(error);
        }

        public void Insert(int index, FeedError error)
        {
            List.Insert(index, error);
        }

        public void Remove(FeedError error)
        {
            List.Remove(error);
        }

    }
}
