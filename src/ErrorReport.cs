/*
 * Bundles build details, a customer number, optional database details and a captured Error into
 * one serializable report, and renders it as readable text through ToString. The shorter
 * constructor leaves the database fields and table definition empty, while the longer one fills
 * them. ToString prints only the customer, build, version and license header fields. The database
 * provider and version travel with the object but do not appear in the text.
 */
using System;
using System.Text;

namespace CodeNGen.Shared
{
	[Serializable]
	public class ErrorReport
	{
		string version = string.Empty;
		string buildType = string.Empty;
		string licenseType = string.Empty;
		string customerNumber = string.Empty;
		string databaseProvider = string.Empty;
		string databaseVersion = string.Empty;

		/// <summary>
		/// Set from the exception by both constructors that take one; stays null after the
		/// parameterless constructor.
		/// </summary>
		Error error;

		string tableDefinition = string.Empty;

		public ErrorReport()
		{
		}

		public ErrorReport(String Version, String BuildType, String LicenseType,
			String CustomerNumber, Exception Exception)
		{
			this.Version = Version;
			this.BuildType = BuildType;
			this.LicenseType = LicenseType;
			this.CustomerNumber = CustomerNumber;
			this.error = new Error(Exception);
		}

		public ErrorReport(String Version, String BuildType, String LicenseType,
			String CustomerNumber, String DatabaseProvider, String DatabaseVersion, Exception Exception, String TableDefinition)
		{
			this.Version = Version;
			this.BuildType = BuildType;
			this.LicenseType = LicenseType;
			this.CustomerNumber = CustomerNumber;
			this.DatabaseProvider = DatabaseProvider;
			this.DatabaseVersion = DatabaseVersion;
			this.error = new Error(Exception);
			this.tableDefinition = TableDefinition;
		}

		public String Version
		{
			get { return this.version; }
			set { this.version = value; }
		}

		public String BuildType
		{
			get { return this.buildType; }
			set { this.buildType = value; }
		}

		public String LicenseType
		{
			get { return this.licenseType; }
			set { this.licenseType = value; }
		}

		public String CustomerNumber
		{
			get { return this.customerNumber; }
			set { this.customerNumber = value; }
		}

		public String DatabaseProvider
		{
			get { return this.databaseProvider; }
			set { this.databaseProvider = value; }
		}

		public String DatabaseVersion
		{
			get { return this.databaseVersion; }
			set { this.databaseVersion = value; }
		}

		public Error Error
		{
			get { return this.error; }
			set { this.error = value; }
		}

		public String TableDefinition
		{
			get { return this.tableDefinition; }
			set { this.tableDefinition = value; }
		}

		/// <summary>
		/// Each header line is a label, tabs, then the value. The message and stack trace are each
		/// skipped when empty. The table script section and its heading are added only when
		/// TableDefinition has at least one character. Error is read without a null check, so a
		/// report made with the parameterless constructor needs Error assigned before this is
		/// called.
		/// </summary>
		public override string ToString()
		{
			StringBuilder MessageValue = new StringBuilder();

			MessageValue.AppendLine("Customer:\t\t" + this.CustomerNumber);
			MessageValue.AppendLine("Build:\t\t" + this.BuildType);
			MessageValue.AppendLine("Version:\t\t" + this.Version);
			MessageValue.AppendLine("License:\t\t" + this.LicenseType);
			MessageValue.AppendLine();
			MessageValue.AppendLine("Error Details:");

			if (!String.IsNullOrEmpty(this.Error.Message))
				MessageValue.AppendLine(this.Error.Message);

			if (!String.IsNullOrEmpty(this.Error.StackTrace))
				MessageValue.AppendLine(this.error.StackTrace);

			if (this.TableDefinition.Length > 0)
			{
				MessageValue.AppendLine();
				MessageValue.AppendLine("Table Create Script:");
				MessageValue.AppendLine(this.TableDefinition);
			}

			return MessageValue.ToString();
		}
	}
}
