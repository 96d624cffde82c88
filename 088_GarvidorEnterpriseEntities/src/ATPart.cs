/*
 * Holds a single priced part line as a record mapped to ATPART, with eight fields kept in the
 * inherited attribute collection. The constructor registers each field by name, number and CLR
 * type, then builds the ATPartIsNull helper over the same collection. Each property is a thin
 * pass-through that reads or writes one named entry. TotalAmount is a stored field like the others
 * and is never computed from Amount and Quantity, so a caller that changes Quantity from 2 to 3
 * must also set TotalAmount itself. The back-link to ATCalculation is declared but has no
 * accessor.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATPART", "LEGACY_NET" )]
	[AssociationAttribute( "ATPart", "ATCalculation", 1, AggregationType.None, false)]
	public class ATPart : DocumentEntity

	{
		private ATPartIsNull m_IsNull;
		public ATPartIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		/// <summary>
		/// The numeric and boolean fields are registered with 0, and the strings with 80, 35 or 10.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "Amount", 0, typeof(System.Double));
			this.AddAttributeInfo( "Description", 80, typeof(System.String));
			this.AddAttributeInfo( "IsOpinion", 0, typeof(System.Boolean));
			this.AddAttributeInfo( "PartManufacturer", 0, typeof(System.Int32));
			this.AddAttributeInfo( "PartNumber", 35, typeof(System.String));
			this.AddAttributeInfo( "Quantity", 0, typeof(System.Int32));
			this.AddAttributeInfo( "Reference", 10, typeof(System.String));
			this.AddAttributeInfo( "TotalAmount", 0, typeof(System.Double));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ATPart() : base()
		{
			// Registration happens first, so the named entries exist before IsNull wraps the
			// collection.
			this.InitialiseAttributes();
			m_IsNull = new ATPartIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the Amount value
		/// </summary>
		public System.Double Amount
		{
			// The value is unboxed directly, so a stored value that is not a boxed Double fails
			// here; the same holds for IsOpinion, PartManufacturer, Quantity and TotalAmount.
			get { return (System.Double)this.Attributes[ "Amount" ].Value; }
			set { this.Attributes[ "Amount" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Description value
		/// </summary>
		public System.String Description
		{
			get { return this.Attributes[ "Description" ].Value as System.String; }
			set { this.Attributes[ "Description" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the IsOpinion value
		/// </summary>
		public System.Boolean IsOpinion
		{
			get { return (System.Boolean)this.Attributes[ "IsOpinion" ].Value; }
			set { this.Attributes[ "IsOpinion" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the PartManufacturer value
		/// </summary>
		public System.Int32 PartManufacturer
		{
			// PartManufacturer is a plain Int32 and is not resolved to any other record here.
			get { return (System.Int32)this.Attributes[ "PartManufacturer" ].Value; }
			set { this.Attributes[ "PartManufacturer" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the PartNumber value
		/// </summary>
		public System.String PartNumber
		{
			get { return this.Attributes[ "PartNumber" ].Value as System.String; }
			set { this.Attributes[ "PartNumber" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Quantity value
		/// </summary>
		public System.Int32 Quantity
		{
			get { return (System.Int32)this.Attributes[ "Quantity" ].Value; }
			set { this.Attributes[ "Quantity" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Reference value
		/// </summary>
		public System.String Reference
		{
			get { return this.Attributes[ "Reference" ].Value as System.String; }
			set { this.Attributes[ "Reference" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the TotalAmount value
		/// </summary>
		public System.Double TotalAmount
		{
			// Setting Amount or Quantity does not touch this value; it returns only what was last
			// stored.
			get { return (System.Double)this.Attributes[ "TotalAmount" ].Value; }
			set { this.Attributes[ "TotalAmount" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		/// <summary>
		/// These names are the same strings used as collection keys, so they can address entries
		/// without a typed property.
		/// </summary>
		public static class Attribute 
		{
			public const string Amount = "Amount";
			public const string Description = "Description";
			public const string IsOpinion = "IsOpinion";
			public const string PartManufacturer = "PartManufacturer";
			public const string PartNumber = "PartNumber";
			public const string Quantity = "Quantity";
			public const string Reference = "Reference";
			public const string TotalAmount = "TotalAmount";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
