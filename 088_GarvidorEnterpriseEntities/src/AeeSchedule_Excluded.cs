/*
 * Records a date excluded from scheduling together with a recurring flag, both stored in the
 * inherited Attributes collection; the class declares no associations, so it carries no links of
 * its own.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ASCDEX", "LEGACY_NET")]
	public class AeeSchedule_Excluded : DocumentEntity
	{
        	private AeeSchedule_ExcludedIsNull m_IsNull;
        	public AeeSchedule_ExcludedIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.ExcludedDate, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.IsRecurring, 0, typeof(System.Boolean));
		}

		///<summary>Construktor for AeeSchedule_Excluded</summary>
		public AeeSchedule_Excluded():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeSchedule_ExcludedIsNull(Attributes);
		}
		public System.DateTime ExcludedDate
		{
			get
			{
				// Both getters unbox directly, so reading a null or differently typed stored value
				// throws instead of returning DateTime.MinValue or false.
				return (System.DateTime) Attributes[Attribute.ExcludedDate].Value;
			}
			set
			{
				Attributes[Attribute.ExcludedDate].Value = value;
			}
		}
		public bool IsRecurring
		{
			get
			{
				return (bool) Attributes[Attribute.IsRecurring].Value;
			}
			set
			{
				Attributes[Attribute.IsRecurring].Value = value;
			}
		}
	public new  static class Attribute 
	{
			public const string ExcludedDate = "ExcludedDate";
			public const string IsRecurring = "IsRecurring";
	}


	}
}
