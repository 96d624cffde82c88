/*
 * Wraps a single Translate string, held in the base entity's attribute collection under the key
 * "Translate", together with links to one WFStatus and one WFDefinition declared by the class
 * attributes. The constructor registers the attribute before it builds the IsNull helper over that
 * collection. Every property then reads or writes through string-keyed lookups into Attributes or
 * Associated.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	 
	[PersistenceInfo("OBID", "WFSTTR", "WorkFlowPackage")]
	[Association("WFStatus","WFStatus",1,AggregationType.Composition,true)]
	[Association("WFDefinition","WFDefinition",1,AggregationType.Composition,true)]
	public class WFStatusTransLation : DocumentEntity
	{
		#region null & initialization methods
		private WFStatusTransLationIsNull m_IsNull = null;
		public WFStatusTransLationIsNull IsNull
		{
			get {return(m_IsNull);}
		}
		private void InitialiseAttributes()
		{
            base.AddAttributeInfo(Attribute.Translate, 30, typeof(string));
		}
		#endregion			
		/// <summary>
		/// Registration runs first, so the IsNull helper is handed a collection that already
		/// contains Translate.
		/// </summary>
		public WFStatusTransLation()
		{
			InitialiseAttributes();
			m_IsNull = new WFStatusTransLationIsNull(Attributes);						
		}

		public static class Association
		{
			public const string WFStatus = "WFStatus";
			public const string WFDefinition = "WFDefinition";
		}

		public static class Attribute
		{
			public const string Translate = "Translate";
		}


		#region properties
		public string Translate	{
			get	{return(Attributes[Attribute.Translate].Value as string);}
			set	{Attributes[Attribute.Translate].Value = value;}
		}

		public WFStatus WFStatus {
			get {return((WFStatus) ((DocumentEntity)(Associated[Association.WFStatus].AsObject)));}
			set {Associated[Association.WFStatus].AsList.Replace(value);}
		}

		public WFDefinition WFDefinition {
			get {return((WFDefinition) ((DocumentEntity)(Associated[Association.WFDefinition].AsObject)));}
			set {Associated[Association.WFDefinition].AsList.Replace(value);}
		}

		#endregion
	}
}
