/*
 * Maps a document entity holding one SectionReportEnum value in the Attributes collection
 * inherited from DocumentEntity, and the constructor registers that attribute before it builds the
 * IsNull helper over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "VBCSRE", "ADMIN_NET")]
	[Association("VBlockCode_SectRep", "ValidBlockCode", 1, AggregationType.None, false)]
	public class VBlockCode_SectRep : DocumentEntity
	{

		private VBlockCode_SectRepIsNull m_IsNull;
		public VBlockCode_SectRepIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("SectionReport",(int)(0),typeof(SectionReportEnum));
		}
		
		//Constructor
		public VBlockCode_SectRep()
		{
			InitialiseAttributes();
			m_IsNull = new VBlockCode_SectRepIsNull(base.Attributes);
		}


		public SectionReportEnum SectionReport
		{
			// This cast unboxes the stored object, so a null entry throws instead of giving a
			// default enum value.
			get { return (SectionReportEnum)(Attributes["SectionReport"].Value); }
			set { Attributes["SectionReport"].Value = value; }
		}

		public static class Attribute
		{
			public const string SectionReport = "SectionReport";
		}
	}
}
