/*
 * Holds a single ZendarexHailInfo string for a DamageEstimate, as a versioned record mapped to HAILRP.
 * The constructor registers the field and builds the IsNull helper, and the property reads and
 * writes that one entry.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "HAILRP" )]
	[Versioned]
	[AssociationAttribute( "ZendarexHailRepair", "DamageEstimate", 1, AggregationType.None, false)]
	public class ZendarexHailRepair : DocumentEntity

	{
		private ZendarexHailRepairIsNull m_IsNull;
		public ZendarexHailRepairIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		private void InitialiseAttributes()
		{
			// The string is registered with 30.
			this.AddAttributeInfo( "ZendarexHailInfo", 30, typeof(System.String));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ZendarexHailRepair() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new ZendarexHailRepairIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the ZendarexHailInfo value
		/// </summary>
		public System.String ZendarexHailInfo
		{
			// The as cast yields null when the entry holds no string.
			get { return this.Attributes[ "ZendarexHailInfo" ].Value as System.String; }
			set { this.Attributes[ "ZendarexHailInfo" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		public static class Attribute 
		{
			public const string ZendarexHailInfo = "ZendarexHailInfo";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
