/*
 * Serializable entity holding one string attribute, Description, in the inherited Attributes
 * collection. The constructor registers that attribute and then builds an IsNull helper over the
 * same collection, and the Description property reads and writes the value by its key.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "ORGPRO", "PKGBATCHPROCESS_NET" )]
	// Relationships
	[Association( "ProcOrigin", "BatchProcess", 1, AggregationType.Aggregation, false )]
	public class ProcOrigin : DocumentEntity
	{
		private ProcOriginIsNull m_IsNull;
		
		public ProcOriginIsNull IsNull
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
		
		public ProcOrigin()
		{
			// Runs before the IsNull helper is created, so the helper receives an Attributes
			// collection that already holds Description.
			InitialiseAttributes();
			// IsNull Initialise
			m_IsNull = new ProcOriginIsNull(Attributes);
		}
		
		#endregion

		#region Attributes Properties
	
		public String Description
		{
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
