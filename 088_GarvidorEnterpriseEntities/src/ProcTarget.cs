/*
 * Serializable entity carrying one Description string in the inherited Attributes collection.
 * Construction registers that attribute and then builds an IsNull helper over the collection,
 * while the property reads and writes the value by key.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "TRGPRO", "PKGBATCHPROCESS_NET" )]
	// Relationships
	[Association( "ProcTarget", "BatchProcess", 1, AggregationType.Aggregation, false )]
	public class ProcTarget : DocumentEntity
	{
		private ProcTargetIsNull m_IsNull;
		
		public ProcTargetIsNull IsNull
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
		
		public ProcTarget()
		{
			InitialiseAttributes();
			// IsNull Initialise
			m_IsNull = new ProcTargetIsNull(Attributes);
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
			/// <summary>
			/// Must match the key used in InitialiseAttributes and in the Description property,
			/// since all three refer to the same entry.
			/// </summary>
			public const string Description = "Description";
		}
		
		#endregion
	}

}
