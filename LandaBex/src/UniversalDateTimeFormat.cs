namespace LandaBex
{
	/// <summary>
	/// Names the date formats a feed date may be written in. Unknown marks a value whose format
	/// could not be matched.
	/// </summary>
	public enum UniversalDateTimeFormat
	{
	/// <summary>
	/// date format defined in RFC 822: 
	/// </summary>
		Rfc822=0,
	/// <summary>
	/// date format defined in RFC 1123: 
	/// </summary>
		Rfc1123=1,

	/// <summary>
	/// date format defined in RFC 2822 
	/// http://www.w3.org/Protocols/rfc822/#z40
	/// http://tools.ietf.org/html/rfc2822#section-3.3
	/// </summary>
		Rfc2822=2,

		/// <summary>
		/// W3C standardized the ISO 8601 format for 
		/// displaying dates on the Web. 
		/// Datetime is such a complicated subject that even W3C had to write a formal proposal to define all 
		/// the variations that could arise.
		/// http://www.w3.org/TR/NOTE-datetime
		/// </summary>
		Rfc3339=3,

		/// <summary>
		/// date time format implemented by W3C:
		/// http://www.w3.org/TR/NOTE-datetime
		/// </summary>
			W3C=4,

		/// <summary>
		/// Defaults to setting unknown...
		/// </summary>
			Unknown=5
	}
}
