/*
 * Carries a license as XML text alongside a verification result, and turns that text back into a
 * License object on demand.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace CodeNGen.Shared
{
	[Serializable]
	public class LicenseRequestResult
	{
		private LicenseVerificationResult lvr = new LicenseVerificationResult();

		private string signedLicense;

		public LicenseRequestResult()
		{
		}

		public string SignedLicense
		{
			get { return this.signedLicense; }
			set { this.signedLicense = value; }
		}

		public LicenseVerificationResult LicenseVerficationResult
		{
			get { return this.lvr; }
			set { this.lvr = value; }
		}

		/// <summary>
		/// Deserializes SignedLicense afresh on every read, so each call returns a new License
		/// object. Null or empty text gives null, and text that does not match License makes
		/// XmlSerializer throw.
		/// </summary>
		public License License
		{
			get 
			{
				if (!string.IsNullOrEmpty(this.SignedLicense))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(License));

					StringReader textReader = new StringReader(this.SignedLicense);
					object graph = serializer.Deserialize(textReader);
					return (License)graph;
				}

				return null;
			}
		}
	}
}
