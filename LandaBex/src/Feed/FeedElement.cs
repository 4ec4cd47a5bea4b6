namespace LandaBex.Feed
{	
	/// <summary>
	/// This is the base class of all elements that can be validated in a feed. It has no properties when instantiated. You need to subclass this to make a 
	/// new Element type.
	/// </summary>
    public class FeedElement
	{
        /// <summary>
        /// This constructor is protected to stop incorrect instantiation
        /// </summary>
        protected FeedElement(){}
	}
}
