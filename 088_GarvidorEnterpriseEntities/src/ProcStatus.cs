/*
 * Serializable entity with a single Description string kept in the inherited Attributes
 * collection, declared in two associations: one with BatchRecord and one with BatchProcess. The
 * constructor registers the attribute before wrapping Attributes in an IsNull helper.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "PRCSTA", "PKGBATCHPROCESS_NET" )]
	// Relationships
	[Association( "ProcStatus", "BatchRecord", 1, AggregationType.Aggregation, false )]
	[Association( "ProcStatus", "BatchProcess", 1, AggregationType.Aggregation, false )]
	public class ProcStatus : DocumentEntity
	{
		private ProcStatusIsNull m_IsNull;
		
		public ProcStatusIsNull IsNull
		{
			get { return m_IsNull; }
		}
		
		#region Initialisation

		private void InitialiseAttributes()
		{
			#region GENERATED
			AddAttributeInfo("Description", 50, typeof(String));
			#endregion
		}
		
		public ProcStatus()
		{
			InitialiseAttributes();
			// IsNull Initialise
			m_IsNull = new ProcStatusIsNull(Attributes);
		}
		
		#endregion

		#region Attributes Properties
	
		public String Description
		{
			// The as cast returns null instead of throwing when the stored value is not a String,
			// so callers must handle null.
			get {return Attributes["Description"].Value as String;}
			set { Attributes["Description"].Value = value; }
		}
		
		#endregion
		
		#region Attributes Enumerators
	
		public static class Attribute
		{
			public const string Description = "Description";
		}
		
		#endregion
	}

}
