/*
 * The DriverContact entity, the driver's POC (POC names it as its subclass): its attributes are the columns
 * its DataObject and IsNull twins carry beside POC's contact type.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DRIVER", "LEGACY_NET")]
	public class DriverContact : POC
	{
		private DriverContactIsNull m_IsNull;
		public new DriverContactIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("DriverDateLicenceExpires", 0, typeof(System.DateTime));
			AddAttributeInfo("DriverDateLicenceIssued", 0, typeof(System.DateTime));
			AddAttributeInfo("DriverDateOfTest", 0, typeof(System.DateTime));
			AddAttributeInfo("DriverDOB", 0, typeof(System.DateTime));
			AddAttributeInfo("DriverLegalProtection", 0, typeof(bool));
			AddAttributeInfo("DriverLicenceIssuingAuth", 0, typeof(string));
			AddAttributeInfo("DriverLicenceNumber", 0, typeof(string));
			AddAttributeInfo("DriverLicenceType", 0, typeof(DriverLicenceEnum));
			AddAttributeInfo("DriverOccupation", 0, typeof(string));
			AddAttributeInfo("DriverPolicySeen", 0, typeof(bool));
			AddAttributeInfo("IsUsualDriver", 0, typeof(bool));
		}

		public DriverContact()
		{
			InitialiseAttributes();
			m_IsNull = new DriverContactIsNull(Attributes);
		}

		public new static class Association
		{
		}

		public new static class Attribute
		{
			public const string DriverDateLicenceExpires = "DriverDateLicenceExpires";
			public const string DriverDateLicenceIssued = "DriverDateLicenceIssued";
			public const string DriverDateOfTest = "DriverDateOfTest";
			public const string DriverDOB = "DriverDOB";
			public const string DriverLegalProtection = "DriverLegalProtection";
			public const string DriverLicenceIssuingAuth = "DriverLicenceIssuingAuth";
			public const string DriverLicenceNumber = "DriverLicenceNumber";
			public const string DriverLicenceType = "DriverLicenceType";
			public const string DriverOccupation = "DriverOccupation";
			public const string DriverPolicySeen = "DriverPolicySeen";
			public const string IsUsualDriver = "IsUsualDriver";
			public const string ContactType = "ContactType";
		}

		public System.DateTime DriverDateLicenceExpires
		{
			get { return (System.DateTime)Attributes["DriverDateLicenceExpires"].Value; }
			set { Attributes["DriverDateLicenceExpires"].Value = value; }
		}

		public System.DateTime DriverDateLicenceIssued
		{
			get { return (System.DateTime)Attributes["DriverDateLicenceIssued"].Value; }
			set { Attributes["DriverDateLicenceIssued"].Value = value; }
		}

		public System.DateTime DriverDateOfTest
		{
			get { return (System.DateTime)Attributes["DriverDateOfTest"].Value; }
			set { Attributes["DriverDateOfTest"].Value = value; }
		}

		public System.DateTime DriverDOB
		{
			get { return (System.DateTime)Attributes["DriverDOB"].Value; }
			set { Attributes["DriverDOB"].Value = value; }
		}

		public bool DriverLegalProtection
		{
			get { return (bool)Attributes["DriverLegalProtection"].Value; }
			set { Attributes["DriverLegalProtection"].Value = value; }
		}

		public string DriverLicenceIssuingAuth
		{
			get { return Attributes["DriverLicenceIssuingAuth"].Value as string; }
			set { Attributes["DriverLicenceIssuingAuth"].Value = value; }
		}

		public string DriverLicenceNumber
		{
			get { return Attributes["DriverLicenceNumber"].Value as string; }
			set { Attributes["DriverLicenceNumber"].Value = value; }
		}

		public DriverLicenceEnum DriverLicenceType
		{
			get { return (DriverLicenceEnum)Attributes["DriverLicenceType"].Value; }
			set { Attributes["DriverLicenceType"].Value = value; }
		}

		public string DriverOccupation
		{
			get { return Attributes["DriverOccupation"].Value as string; }
			set { Attributes["DriverOccupation"].Value = value; }
		}

		public bool DriverPolicySeen
		{
			get { return (bool)Attributes["DriverPolicySeen"].Value; }
			set { Attributes["DriverPolicySeen"].Value = value; }
		}

		public bool IsUsualDriver
		{
			get { return (bool)Attributes["IsUsualDriver"].Value; }
			set { Attributes["IsUsualDriver"].Value = value; }
		}
	}
}
