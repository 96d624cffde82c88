/*
 * The ECS_AuditLog entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ECSAUD", "LEGACY_NET")]
	public class ECS_AuditLog : DocumentEntity
	{
		private ECS_AuditLogIsNull m_IsNull;
		public ECS_AuditLogIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AuditId", 0, typeof(System.Guid));
			AddAttributeInfo("AuditType", 0, typeof(ECS_AuditTypeEnum));
			AddAttributeInfo("CalcType", 0, typeof(ECS_CalcTypeEnum));
			AddAttributeInfo("DateTime", 0, typeof(System.DateTime));
			AddAttributeInfo("DocumentId", 0, typeof(System.Guid));
			AddAttributeInfo("InputData", 0, typeof(string));
			AddAttributeInfo("Message", 0, typeof(string));
			AddAttributeInfo("OutputData", 0, typeof(string));
			AddAttributeInfo("P8003Records", 0, typeof(string));
			AddAttributeInfo("RequestHostIP", 0, typeof(string));
			AddAttributeInfo("RequestHostName", 0, typeof(string));
			AddAttributeInfo("ResponseServerIP", 0, typeof(string));
			AddAttributeInfo("ResponseServerName", 0, typeof(string));
			AddAttributeInfo("SessionId", 0, typeof(System.Guid));
			AddAttributeInfo("SnapshotId", 0, typeof(System.Guid));
			AddAttributeInfo("Wan", 0, typeof(string));
		}

		public ECS_AuditLog()
		{
			InitialiseAttributes();
			m_IsNull = new ECS_AuditLogIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AuditId = "AuditId";
			public const string AuditType = "AuditType";
			public const string CalcType = "CalcType";
			public const string DateTime = "DateTime";
			public const string DocumentId = "DocumentId";
			public const string InputData = "InputData";
			public const string Message = "Message";
			public const string OutputData = "OutputData";
			public const string P8003Records = "P8003Records";
			public const string RequestHostIP = "RequestHostIP";
			public const string RequestHostName = "RequestHostName";
			public const string ResponseServerIP = "ResponseServerIP";
			public const string ResponseServerName = "ResponseServerName";
			public const string SessionId = "SessionId";
			public const string SnapshotId = "SnapshotId";
			public const string Wan = "Wan";
		}

		public System.Guid AuditId
		{
			get { return (System.Guid)Attributes["AuditId"].Value; }
			set { Attributes["AuditId"].Value = value; }
		}

		public ECS_AuditTypeEnum AuditType
		{
			get { return (ECS_AuditTypeEnum)Attributes["AuditType"].Value; }
			set { Attributes["AuditType"].Value = value; }
		}

		public ECS_CalcTypeEnum CalcType
		{
			get { return (ECS_CalcTypeEnum)Attributes["CalcType"].Value; }
			set { Attributes["CalcType"].Value = value; }
		}

		public System.DateTime DateTime
		{
			get { return (System.DateTime)Attributes["DateTime"].Value; }
			set { Attributes["DateTime"].Value = value; }
		}

		public System.Guid DocumentId
		{
			get { return (System.Guid)Attributes["DocumentId"].Value; }
			set { Attributes["DocumentId"].Value = value; }
		}

		public string InputData
		{
			get { return Attributes["InputData"].Value as string; }
			set { Attributes["InputData"].Value = value; }
		}

		public string Message
		{
			get { return Attributes["Message"].Value as string; }
			set { Attributes["Message"].Value = value; }
		}

		public string OutputData
		{
			get { return Attributes["OutputData"].Value as string; }
			set { Attributes["OutputData"].Value = value; }
		}

		public string P8003Records
		{
			get { return Attributes["P8003Records"].Value as string; }
			set { Attributes["P8003Records"].Value = value; }
		}

		public string RequestHostIP
		{
			get { return Attributes["RequestHostIP"].Value as string; }
			set { Attributes["RequestHostIP"].Value = value; }
		}

		public string RequestHostName
		{
			get { return Attributes["RequestHostName"].Value as string; }
			set { Attributes["RequestHostName"].Value = value; }
		}

		public string ResponseServerIP
		{
			get { return Attributes["ResponseServerIP"].Value as string; }
			set { Attributes["ResponseServerIP"].Value = value; }
		}

		public string ResponseServerName
		{
			get { return Attributes["ResponseServerName"].Value as string; }
			set { Attributes["ResponseServerName"].Value = value; }
		}

		public System.Guid SessionId
		{
			get { return (System.Guid)Attributes["SessionId"].Value; }
			set { Attributes["SessionId"].Value = value; }
		}

		public System.Guid SnapshotId
		{
			get { return (System.Guid)Attributes["SnapshotId"].Value; }
			set { Attributes["SnapshotId"].Value = value; }
		}

		public string Wan
		{
			get { return Attributes["Wan"].Value as string; }
			set { Attributes["Wan"].Value = value; }
		}
	}
}
