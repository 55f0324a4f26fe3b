/*
 * Checks the shared types with xUnit facts. They cover error capture from nested exceptions, the
 * text and XML forms of ErrorReport, License trial expiry, reading a License from SignedLicense,
 * and VersionInfo ordering. Thrown supplies a genuinely thrown exception with an inner one.
 * RoundTrip passes a value through XmlSerializer, so each type's XML form is exercised as well as
 * its in-memory state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CodeNGen.Shared;
using Xunit;

namespace CodeNGen.Shared.Tests
{
	public class SharedTests
	{
		/// <summary>
		/// The exception is actually thrown rather than only constructed, so it carries a stack
		/// trace, unlike the unthrown one used for contrast below.
		/// </summary>
		static Exception Thrown()
		{
			try
			{
				try
				{
					throw new ArgumentException("inner");
				}
				catch (Exception Inner)
				{
					throw new InvalidOperationException("outer", Inner);
				}
			}
			catch (Exception Caught)
			{
				return Caught;
			}
		}

		/// <summary>
		/// Serializes to a string and deserializes with the same serializer, so only what
		/// XmlSerializer writes and reads survives the trip.
		/// </summary>
		static T RoundTrip<T>(T Value)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, Value);
			return (T)serializer.Deserialize(new StringReader(writer.ToString()));
		}

		[Fact]
		public void ErrorCapturesExceptionAndInnerOne()
		{
			Error error = new Error(Thrown());
			Assert.Equal("System.InvalidOperationException", error.ErrorType);
			Assert.Equal("outer", error.Message);
			Assert.NotEqual(String.Empty, error.StackTrace);
			Assert.Equal("System.ArgumentException", error.InnerErrorReport.ErrorType);
			Assert.Equal("inner", error.InnerErrorReport.Message);

			// An exception that was never thrown has no stack trace and no inner exception, so
			// Error is expected to give an empty string and null rather than fail.
			Error unthrown = new Error(new Exception("never thrown"));
			Assert.Equal(String.Empty, unthrown.StackTrace);
			Assert.Null(unthrown.InnerErrorReport);
		}

		[Fact]
		public void ReportTextHasTableSectionOnlyWithScript()
		{
			string text = new ErrorReport("2.1", "Release", "Trial", "C42", "SqlServer", "15", Thrown(), "CREATE TABLE T (Id int)").ToString();
			Assert.Contains("Customer:\t\tC42", text);
			Assert.Contains("Build:\t\tRelease", text);
			Assert.Contains("Version:\t\t2.1", text);
			Assert.Contains("License:\t\tTrial", text);
			Assert.Contains("Error Details:" + Environment.NewLine + "outer", text);
			Assert.Contains("Table Create Script:" + Environment.NewLine + "CREATE TABLE T (Id int)", text);

			// This overload takes no provider, provider version or script, and the whole table
			// section is expected to be left out.
			string plain = new ErrorReport("2.1", "Release", "Trial", "C42", Thrown()).ToString();
			Assert.Contains("outer", plain);
			Assert.DoesNotContain("Table Create Script:", plain);
		}

		[Fact]
		public void ReportSurvivesXmlTransport()
		{
			// Beyond the flat strings, the nested Error and its inner report must also be rebuilt
			// from the XML.
			ErrorReport report = RoundTrip(new ErrorReport("2.1", "Release", "Team", "C42", "SqlServer", "15", Thrown(), "CREATE TABLE T (Id int)"));
			Assert.Equal("C42", report.CustomerNumber);
			Assert.Equal("SqlServer", report.DatabaseProvider);
			Assert.Equal("CREATE TABLE T (Id int)", report.TableDefinition);
			Assert.Equal("outer", report.Error.Message);
			Assert.Equal("inner", report.Error.InnerErrorReport.Message);
		}

		[Fact]
		public void OnlyTrialExpiresAfterItsDate()
		{
			DateTime expiry = new DateTime(2026, 6, 1, 0, 0, 0, DateTimeKind.Utc);
			License trial = new License { ProductState = License.LicenseTypeEnum.Trial, ExpirationDate = expiry };
			// One day past the expiry counts as expired and one day before does not; the exact
			// boundary instant is not tested.
			Assert.True(trial.IsTrialExpired(expiry.AddDays(1)));
			Assert.False(trial.IsTrialExpired(expiry.AddDays(-1)));

			// ProductState stays at its default here, and only a Trial is expected to expire.
			License standard = new License { ExpirationDate = expiry };
			Assert.False(standard.IsTrialExpired(expiry.AddDays(1)));
		}

		[Fact]
		public void SignedLicenseIsReadBackFromXml()
		{
			License license = new License { CustomerId = "C42", CustomerName = "Ann", ProductState = License.LicenseTypeEnum.Trial, ExpirationDate = new DateTime(2026, 6, 1) };
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(License)).Serialize(writer, license);

			LicenseRequestResult result = new LicenseRequestResult { SignedLicense = writer.ToString() };
			License read = result.License;
			Assert.Equal("C42", read.CustomerId);
			Assert.Equal("Ann", read.CustomerName);
			Assert.Equal(License.LicenseTypeEnum.Trial, read.ProductState);
			Assert.Equal(new DateTime(2026, 6, 1), read.ExpirationDate);

			// After the XML trip, LicenseVerficationResult is expected to be non-null even though
			// the test never sets it.
			LicenseRequestResult carried = RoundTrip(result);
			Assert.Equal("C42", carried.License.CustomerId);
			Assert.NotNull(carried.LicenseVerficationResult);

			// An empty SignedLicense is expected to give null. Truncated XML is expected to
			// surface XmlSerializer's InvalidOperationException.
			Assert.Null(new LicenseRequestResult { SignedLicense = String.Empty }.License);
			Assert.Throws<InvalidOperationException>(() => new LicenseRequestResult { SignedLicense = "<License>" }.License);
		}

		[Fact]
		public void VersionsSortNumericallyAndSurviveXml()
		{
			List<VersionInfo> versions = new List<VersionInfo>
			{
				new VersionInfo { version = "1.10" }, new VersionInfo { version = "1.9" }, new VersionInfo { version = "1.2" }
			};
			versions.Sort();
			// Plain string order would put 1.10 before 1.2 and 1.9. The expected order 1.2, 1.9,
			// 1.10 shows the parts compare as numbers.
			Assert.Equal(new[] { "1.2", "1.9", "1.10" }, versions.ConvertAll(v => v.version));

			VersionInfo read = RoundTrip(new VersionInfo { version = "1.10", DownloadUrl = "http://localhost/setup", ReleaseNotes = "Fixes" });
			Assert.Equal("1.10", read.version);
			Assert.Equal("http://localhost/setup", read.DownloadUrl);
			Assert.Equal("Fixes", read.ReleaseNotes);
		}
	}
}
