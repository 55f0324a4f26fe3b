/*
 * Describes a release by version string, download link and notes, and orders releases by parsed
 * version number.
 */
using System;
using System.Xml.Serialization;

namespace CodeNGen.Shared
{
	[Serializable]
	public class VersionInfo : IComparable<VersionInfo>
	{
		/// <summary>
		/// Excluded from XML so only the string is stored; each read parses it anew, so 1.10 sorts
		/// after 1.9.
		/// </summary>
		[XmlIgnore()]
		public Version Version
		{
			get { return new Version(this.version); }
			set { this.version = value.ToString(); }
		}

		public String version { get; set; }
		public string DownloadUrl { get; set; }
		public string ReleaseNotes { get; set; }

		public VersionInfo()
		{
		}

		public int CompareTo(VersionInfo other)
		{
			return this.Version.CompareTo(other.Version);
		}
	}
}
