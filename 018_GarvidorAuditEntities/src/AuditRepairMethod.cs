/*
 * Pairs a Description string with a RepairMethodEnum value in the DocumentEntity attribute store
 * and has no associations. The constructor registers both attributes before the IsNull helper is
 * built over Attributes.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]
	[PersistenceInfo("OBID", "AUDRPM", "DSL_AUDIT")]
	public class AuditRepairMethod: DocumentEntity
	{
		private AuditRepairMethodIsNull m_IsNull;
		public AuditRepairMethodIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 50, typeof(string));
			AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));
		}
		public AuditRepairMethod(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditRepairMethodIsNull(Attributes);
		}
		// attribute accesor properties
		public string  Description
		{
			get { return  Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
		public RepairMethodEnum  RepairMethod
		{
			// The enum cast throws if RepairMethod has no stored value, whereas Description
			// returns null in that case.
			get { return  (RepairMethodEnum)Attributes["RepairMethod"].Value; }
			set { Attributes["RepairMethod"].Value = value; }
		}
		
		//attribute names
		public static class Attribute
		{
			public const string Description = "Description";
			public const string RepairMethod = "RepairMethod";

		}
	}
}
