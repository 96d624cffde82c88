/*
 * Holds one dated number for an AuditRateParameter, made up of a StartDate and a double Value,
 * plus an AeeBusRole link. Its association keyed AuditRateParameterValue toward AuditRateParameter
 * shares the key of the parent's value list and has no accessor here.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]
	[PersistenceInfo("OBID", "ARPVAL", "DSL_AUDIT")]

	[AssociationAttribute("AuditRateParameterValue", "AuditRateParameter", 1, AggregationType.None, false)]
	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	public class AuditRateParameterValue: DocumentEntity
	{
		private AuditRateParameterValueIsNull m_IsNull;
		public AuditRateParameterValueIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("StartDate", 0, typeof(DateTime));
			AddAttributeInfo("Value", 0, typeof(double));
		}
		public AuditRateParameterValue(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditRateParameterValueIsNull(Attributes);
		}
		// attribute accesor properties
		public System.DateTime  StartDate
		{
			get { return  (System.DateTime)Attributes["StartDate"].Value; }
			set { Attributes["StartDate"].Value = value; }
		}
		public double  Value
		{
			// Both getters unbox, so StartDate and Value throw if the stored value is null. Value
			// here is a double, while AuditAutoAuth.Value is a Currency under the same key name.
			get { return  (double)Attributes["Value"].Value; }
			set { Attributes["Value"].Value = value; }
		}
		
		//association accesor properties
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)(Associated["AeeBusRole"].AsObject); }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}

		//association names
		public static class Association
		{
			public const string AeeBusRole = "AeeBusRole";

		}

		//attribute names
		public static class Attribute
		{
			public const string StartDate = "StartDate";
			public const string Value = "Value";

		}
	}
}
