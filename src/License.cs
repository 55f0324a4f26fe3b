/*
 * Holds a serializable license record with customer and registration details, a machine id, a
 * major/minor version pair, an edition, an optional expiration date and a last-verification time.
 * Fields start with defaults (Standard edition, version 1.0, no expiration), so a freshly built
 * instance has usable values before any property is set. IsTrialExpired is the only logic, and it
 * reads just the edition and the expiration date.
 */
using System;

namespace CodeNGen.Shared
{
	[Serializable]
	public class License
	{
		public enum LicenseTypeEnum { None, Trial, Standard, Team }

		private string customerId = string.Empty;
		private string customerName = string.Empty;
		private string customerCompany = string.Empty;
		private string registrationCode = string.Empty;
		private string machineId = string.Empty;
		private DateTime createDate;
		private int validVersionMajor = 1;
		private int validVersionMinor = 0;

		private LicenseTypeEnum productEdition = License.LicenseTypeEnum.Standard;
		private DateTime? expirationDate = null;
		private DateTime lastVerification = Convert.ToDateTime("1/1/2000");

		public License()
		{
		}

		public DateTime CreateDate
		{
			get { return this.createDate; }
			set { this.createDate = value; }
		}

		public String CustomerId
		{
			get { return this.customerId; }
			set { this.customerId = value; }
		}

		public String CustomerName
		{
			get { return this.customerName; }
			set { this.customerName = value; }
		}

		public String CustomerCompany
		{
			get { return this.customerCompany; }
			set { this.customerCompany = value; }
		}

		public String RegistrationCode
		{
			get { return this.registrationCode; }
			set { this.registrationCode = value; }
		}

		public String MachineId
		{
			get { return this.machineId; }
			set { this.machineId = value; }
		}

		public int ValidVersionMajor
		{
			get { return this.validVersionMajor; }
			set { this.validVersionMajor = value; }
		}

		public int ValidVersionMinor
		{
			get { return this.validVersionMinor; }
			set { this.validVersionMinor = value; }
		}

		public LicenseTypeEnum ProductState
		{
			get { return this.productEdition; }
			set { this.productEdition = value; }
		}

		public DateTime? ExpirationDate
		{
			get { return this.expirationDate; }
			set { this.expirationDate = value; }
		}

		public DateTime LastVerification
		{
			get { return this.lastVerification; }
			set { this.lastVerification = value; }
		}

		/// <summary>
		/// Only a Trial license can report expiry here; every other edition returns false. The
		/// lifted comparison against a null ExpirationDate yields false, so a trial with no date
		/// never counts as expired. A now one day past the expiration gives true, and equal times
		/// give false.
		/// </summary>
		public bool IsTrialExpired(DateTime NowUtc)
		{
			if (this.ProductState == LicenseTypeEnum.Trial)
			{
				return NowUtc > this.ExpirationDate;
			}

			return false;
		}
	}
}
