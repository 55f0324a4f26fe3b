/*
 * Pairs a customer number with an activation code, both starting as empty strings rather than
 * null.
 */
using System;

namespace CodeNGen.Shared
{
	public class LicenseInfo
	{
		string customerNumber = String.Empty;
		string activationCode = String.Empty;

		public String CustomerNumber
		{
			get { return this.customerNumber; }
			set { this.customerNumber = value; }
		}

		public String ActivationCode
		{
			get { return this.activationCode; }
			set { this.activationCode = value; }
		}
	}
}
