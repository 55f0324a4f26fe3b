using System;

namespace CodeNGen.Shared
{
	/// <summary>
	/// Outcome of a license verification, carried in a LicenseRequestResult beside the signed license.
	/// </summary>
	[Serializable]
	public class LicenseVerificationResult
	{
		public LicenseVerificationResult()
		{
		}
	}
}
