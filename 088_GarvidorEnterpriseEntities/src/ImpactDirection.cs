/*
 * Records an impact's Source and Destination areas as ImpactAreaEnum values kept by name in the
 * inherited Attributes collection. The constructor registers both keys before building the IsNull
 * object over that collection, and each property casts the stored Value back to the enum.
 */
#pragma warning disable 1591

using System;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;


namespace Garvidor.Enterprise.Entities
{ 	
	[Serializable]
	[PersistenceInfo("OBID", "IMPDIR")]
	[Versioned]
	[Association( "ImpactDirection", "Vehicle", 1, AggregationType.None, false)]

	public class ImpactDirection : DocumentEntity
	{
		private ImpactDirectionIsNull m_IsNull;
		public new ImpactDirectionIsNull IsNull
		{
		 get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Destination", 0, typeof(ImpactAreaEnum));
			AddAttributeInfo("Source", 0, typeof(ImpactAreaEnum));
		}

		public ImpactDirection()
		{ 
			InitialiseAttributes();
			m_IsNull = new ImpactDirectionIsNull(Attributes);
		}
		
		public ImpactAreaEnum Destination
		{
		 // The string key must match the one registered in InitialiseAttributes; the Attribute
		 // constants hold the same names.
		 get { return (ImpactAreaEnum) Attributes["Destination"].Value; }
		 set { Attributes["Destination"].Value = value; }
		}
		public ImpactAreaEnum Source
		{
		 get { return (ImpactAreaEnum) Attributes["Source"].Value; }
		 set { Attributes["Source"].Value = value; }
		}

		#region Constants Holder
		public static class Attribute
        {
			public const string Destination = "Destination";
			public const string Source = "Source";
        }
		#endregion
	}
}
#pragma warning restore 1591
