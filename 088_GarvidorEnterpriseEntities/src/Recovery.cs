/*
 * The Recovery entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RECOVE", "LEGACY_NET")]
	[Association("Recovery", "Salvage", 1, AggregationType.Composition, false)]
	public class Recovery : DocumentEntity
	{
		private RecoveryIsNull m_IsNull;
		public RecoveryIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Comments", 0, typeof(string));
			AddAttributeInfo("CompanyName", 0, typeof(string));
			AddAttributeInfo("CrashSiteRecoveryDate", 0, typeof(System.DateTime));
			AddAttributeInfo("RecoveryDate", 0, typeof(System.DateTime));
			AddAttributeInfo("RecoveryFromCrashSite", 0, typeof(bool));
			AddAttributeInfo("RecoveryNeeded", 0, typeof(bool));
		}

		public Recovery()
		{
			InitialiseAttributes();
			m_IsNull = new RecoveryIsNull(Attributes);
		}

		public static class Association
		{
			public const string Recovery = "Recovery";
		}

		public static class Attribute
		{
			public const string Comments = "Comments";
			public const string CompanyName = "CompanyName";
			public const string CrashSiteRecoveryDate = "CrashSiteRecoveryDate";
			public const string RecoveryDate = "RecoveryDate";
			public const string RecoveryFromCrashSite = "RecoveryFromCrashSite";
			public const string RecoveryNeeded = "RecoveryNeeded";
		}

		public string Comments
		{
			get { return Attributes["Comments"].Value as string; }
			set { Attributes["Comments"].Value = value; }
		}

		public string CompanyName
		{
			get { return Attributes["CompanyName"].Value as string; }
			set { Attributes["CompanyName"].Value = value; }
		}

		public System.DateTime CrashSiteRecoveryDate
		{
			get { return (System.DateTime)Attributes["CrashSiteRecoveryDate"].Value; }
			set { Attributes["CrashSiteRecoveryDate"].Value = value; }
		}

		public System.DateTime RecoveryDate
		{
			get { return (System.DateTime)Attributes["RecoveryDate"].Value; }
			set { Attributes["RecoveryDate"].Value = value; }
		}

		public bool RecoveryFromCrashSite
		{
			get { return (bool)Attributes["RecoveryFromCrashSite"].Value; }
			set { Attributes["RecoveryFromCrashSite"].Value = value; }
		}

		public bool RecoveryNeeded
		{
			get { return (bool)Attributes["RecoveryNeeded"].Value; }
			set { Attributes["RecoveryNeeded"].Value = value; }
		}
	}
}
