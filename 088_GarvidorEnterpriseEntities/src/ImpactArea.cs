/*
 * Defines a versioned record naming one impact area of a vehicle, stored as an ImpactAreaEnum
 * value and owned compositely by Vehicle. The constructor registers the single attribute before
 * building the IsNull helper over the collection.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for ImpactArea.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "IMPARE")]
		[Versioned]
		[Association("ImpactArea", "Vehicle", 1, AggregationType.Composite, false)]
	public class ImpactArea : DocumentEntity
	{
			/// <summary>List of names of all attributes of type ImpactArea</summary>
			public static class Attribute
			{
				public const string Area = "Area";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type ImpactArea</summary>
			private ImpactAreaIsNull m_IsNull;
			public ImpactAreaIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Area", 0, typeof(ImpactAreaEnum));
			}

			public ImpactArea() : base()
			{
				InitialiseAttributes();
				m_IsNull = new ImpactAreaIsNull(Attributes);
			}			
			
			/// <summary>
			/// Unboxing a null stored value throws, so check IsNull before reading an area that may
			/// be unset.
			/// </summary>
			public ImpactAreaEnum Area
			{
				get
				{
					return (ImpactAreaEnum)Attributes["Area"].Value;
				}
				set
				{
					Attributes["Area"].Value = value;
				}
			}



	}
}
