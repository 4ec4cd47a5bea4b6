using System;

namespace LandaBex.Security
{
	/// <summary>
	/// A licence: who it is for and its key, as the caller gives them, and the flags that only a
	/// successful Web20LicenseContext.Validate sets.
	/// </summary>
	public class Web20License
	{
		private string _licensedTo;
		private string _licenseKey;
		private bool _isLicensed;
		private bool _isEvaluation;
		private short _features;

		public string LicensedTo
		{
			get { return _licensedTo; }
			set { _licensedTo = value; }
		}

		public string LicenseKey
		{
			get { return _licenseKey; }
			set { _licenseKey = value; }
		}

		public bool IsLicensed
		{
			get { return _isLicensed; }
		}

		public bool IsEvaluation
		{
			get { return _isEvaluation; }
		}

		/// <summary>
		/// True when every bit of feature is among the features the validated key grants.
		/// </summary>
		public bool IsFeatureSet(short feature)
		{
			return (_features & feature) == feature && feature != 0;
		}

		/// <summary>
		/// Sets the flags; called by validation alone.
		/// </summary>
		internal void SetValidated(bool isLicensed, bool isEvaluation, short features)
		{
			_isLicensed = isLicensed;
			_isEvaluation = isEvaluation;
			_features = features;
		}
	}
}
