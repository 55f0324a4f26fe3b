/*
 * Runs the shared library's types once as a console demo. It prints an ErrorReport for a nested
 * exception and fills a LicenseInfo request. It then serializes a trial License to XML and reads
 * it back through LicenseRequestResult. Last, it sorts VersionInfo entries and prints the last one
 * as the newest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CodeNGen.Shared;

namespace CodeNGen.Shared.Example
{
	/// <summary>
	/// Calls each of the library's jobs once and prints what they give.
	/// </summary>
	class Program
	{
		static void Main()
		{
			try
			{
				try
				{
					throw new FormatException("Column width is not a number.");
				}
				catch (Exception Inner)
				{
					// Rethrowing from inside a catch gives the caught exception a stack trace and
					// a real inner exception, so the report has both levels to show.
					throw new InvalidOperationException("Code generation failed.", Inner);
				}
			}
			catch (Exception Caught)
			{
				ErrorReport report = new ErrorReport("2.1", "Release", "Trial", "C1001", "SqlServer", "15.0", Caught,
					"CREATE TABLE Customer (Id int, Name nvarchar(50))");
				Console.WriteLine(report.ToString());
			}

			LicenseInfo request = new LicenseInfo();
			request.CustomerNumber = "C1001";
			request.ActivationCode = "ACT-7F3A";
			Console.WriteLine("Activation requested for " + request.CustomerNumber + " with code " + request.ActivationCode);

			License license = new License();
			license.CustomerId = request.CustomerNumber;
			license.CustomerName = "Ann Smith";
			license.ProductState = License.LicenseTypeEnum.Trial;
			license.ExpirationDate = DateTime.UtcNow.AddDays(30);

			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(License)).Serialize(writer, license);
			LicenseRequestResult result = new LicenseRequestResult();
			// The XML text goes in as SignedLicense, and the received License below is read back
			// from it.
			result.SignedLicense = writer.ToString();

			License received = result.License;
			Console.WriteLine("License read back for " + received.CustomerId + " (" + received.CustomerName + "), " + received.ProductState);
			Console.WriteLine("Trial expired: " + received.IsTrialExpired(DateTime.UtcNow));

			List<VersionInfo> versions = new List<VersionInfo>();
			foreach (string number in new string[] { "1.9", "1.10", "1.2" })
			{
				VersionInfo info = new VersionInfo();
				info.version = number;
				versions.Add(info);
			}
			// Sort uses VersionInfo's own ordering. The tests expect that ordering to be numeric,
			// so 1.10 sorts after 1.9 and 1.2 and prints as newest.
			versions.Sort();
			Console.WriteLine("Newest version: " + versions[versions.Count - 1].version);
		}
	}
}
