/*
 * Declares PartSupplier, a persistable DocumentEntity with twenty-one attributes and eight
 * relationships declared through Association metadata. The constructor registers every attribute,
 * then builds the PartSupplierIsNull helper over the same Attributes collection. The typed
 * properties are views over that collection. AlternativePriceList is the one association that has
 * a property, and it reads the inherited Associated collection. Boolean and enum properties unbox
 * on read, while the string properties return null for missing values.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PARTSP","DSL_NET")]
	[Association("PartSupplier","CalmeZaAttachment",1,AggregationType.Composition)]
	[Association("PartSupplier","Supplier_Ticket",1,AggregationType.Composition)]
	[Association("PartSupplier","RepairTicketInfo",1,AggregationType.Composition)]
	[Association("AlternativePriceList","AlternativePriceList",0,AggregationType.None,true)]
	[Association("PartSupplier","WorkProvider_PartSupplier",1,AggregationType.Composition)]
	[Association("PartSupplier","PartSupplier_Info",1,AggregationType.Composition)]
	[Association("PriceList","Assessment",1,AggregationType.Composition)]
	[Association("PartSupplier","ValidPart",1,AggregationType.Composition)]
	public class PartSupplier : DocumentEntity
	{
		/// <summary>
		/// Built after all twenty-one registrations, over the same Attributes collection.
		/// </summary>
		private PartSupplierIsNull m_IsNull;
		public PartSupplierIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string Active="Active";
			public const string ApplyConversion="ApplyConversion";
			public const string ApplyDiscount="ApplyDiscount";
			public const string Code="Code";
			public const string ConvFactorA="ConvFactorA";
			public const string ConvFactorB="ConvFactorB";
			public const string ConvFactorC="ConvFactorC";
			public const string ConvFactorD="ConvFactorD";
			public const string ConvFactorE="ConvFactorE";
			public const string Description="Description";
			public const string DiscountAmt="DiscountAmt";
			public const string DiscountPcntg="DiscountPcntg";
			public const string Indicator="Indicator";
			public const string ManufacturerCode="ManufacturerCode";
			public const string ModelCode="ModelCode";
			public const string ModelYear="ModelYear";
			public const string ModelYearFin="ModelYearFin";
			public const string PartSupplierType="PartSupplierType";
			public const string Reference="Reference";
			public const string SupplierCode="SupplierCode";
			public const string UseOEMPrices="UseOEMPrices";
		}

		/// <summary>
		/// Holds the key for the only association exposed as a property. The other seven
		/// Association declarations have no constant or accessor in this class.
		/// </summary>
		public static class Association
		{
			public const string AlternativePriceList="AlternativePriceList";
		}

		#region Construction

		public PartSupplier()
		{
			InitialiseAttributes();
			m_IsNull = new PartSupplierIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			// The four Boolean flags register with 0. Reading any of them throws if its slot holds
			// null, rather than returning false.
			AddAttributeInfo("Active",0,typeof(System.Boolean));
			AddAttributeInfo("ApplyConversion",0,typeof(System.Boolean));
			AddAttributeInfo("ApplyDiscount",0,typeof(System.Boolean));
			AddAttributeInfo("Code",5,typeof(System.String));
			// The five conversion factors, like DiscountAmt and DiscountPcntg, are registered as
			// strings. A value such as "1.25" comes back as text, so any arithmetic needs the
			// caller to parse it first.
			AddAttributeInfo("ConvFactorA",10,typeof(System.String));
			AddAttributeInfo("ConvFactorB",10,typeof(System.String));
			AddAttributeInfo("ConvFactorC",10,typeof(System.String));
			AddAttributeInfo("ConvFactorD",10,typeof(System.String));
			AddAttributeInfo("ConvFactorE",10,typeof(System.String));
			AddAttributeInfo("Description",255,typeof(System.String));
			AddAttributeInfo("DiscountAmt",10,typeof(System.String));
			AddAttributeInfo("DiscountPcntg",3,typeof(System.String));
			AddAttributeInfo("Indicator",1,typeof(System.String));
			AddAttributeInfo("ManufacturerCode",2,typeof(System.String));
			AddAttributeInfo("ModelCode",2,typeof(System.String));
			// ModelYear and ModelYearFin are both strings registered with 4.
			AddAttributeInfo("ModelYear",4,typeof(System.String));
			AddAttributeInfo("ModelYearFin",4,typeof(System.String));
			AddAttributeInfo("PartSupplierType",0,typeof(PartSupplierTypeEnum));
			AddAttributeInfo("Reference",20,typeof(System.String));
			// SupplierCode is registered with 150, far above the 5 passed for Code; the two are
			// separate attributes.
			AddAttributeInfo("SupplierCode",150,typeof(System.String));
			AddAttributeInfo("UseOEMPrices",0,typeof(System.Boolean));
		}		
		
		#endregion

		#region public members
		        
		public System.Boolean Active
		{
			get { return (System.Boolean) Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}		
		
		public System.Boolean ApplyConversion
		{
			get { return (System.Boolean) Attributes["ApplyConversion"].Value; }
			set { Attributes["ApplyConversion"].Value = value; }
		}		
		
		public System.Boolean ApplyDiscount
		{
			get { return (System.Boolean) Attributes["ApplyDiscount"].Value; }
			set { Attributes["ApplyDiscount"].Value = value; }
		}		
		
		public System.String Code
		{
			get { return Attributes["Code"].Value as System.String; }
			set { Attributes["Code"].Value = value; }
		}		
		
		public System.String ConvFactorA
		{
			get { return Attributes["ConvFactorA"].Value as System.String; }
			set { Attributes["ConvFactorA"].Value = value; }
		}		
		
		public System.String ConvFactorB
		{
			get { return Attributes["ConvFactorB"].Value as System.String; }
			set { Attributes["ConvFactorB"].Value = value; }
		}		
		
		public System.String ConvFactorC
		{
			get { return Attributes["ConvFactorC"].Value as System.String; }
			set { Attributes["ConvFactorC"].Value = value; }
		}		
		
		public System.String ConvFactorD
		{
			get { return Attributes["ConvFactorD"].Value as System.String; }
			set { Attributes["ConvFactorD"].Value = value; }
		}		
		
		public System.String ConvFactorE
		{
			get { return Attributes["ConvFactorE"].Value as System.String; }
			set { Attributes["ConvFactorE"].Value = value; }
		}		
		
		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}		
		
		public System.String DiscountAmt
		{
			get { return Attributes["DiscountAmt"].Value as System.String; }
			set { Attributes["DiscountAmt"].Value = value; }
		}		
		
		public System.String DiscountPcntg
		{
			get { return Attributes["DiscountPcntg"].Value as System.String; }
			set { Attributes["DiscountPcntg"].Value = value; }
		}		
		
		public System.String Indicator
		{
			get { return Attributes["Indicator"].Value as System.String; }
			set { Attributes["Indicator"].Value = value; }
		}		
		
		public System.String ManufacturerCode
		{
			get { return Attributes["ManufacturerCode"].Value as System.String; }
			set { Attributes["ManufacturerCode"].Value = value; }
		}		
		
		public System.String ModelCode
		{
			get { return Attributes["ModelCode"].Value as System.String; }
			set { Attributes["ModelCode"].Value = value; }
		}		
		
		public System.String ModelYear
		{
			get { return Attributes["ModelYear"].Value as System.String; }
			set { Attributes["ModelYear"].Value = value; }
		}		
		
		public System.String ModelYearFin
		{
			get { return Attributes["ModelYearFin"].Value as System.String; }
			set { Attributes["ModelYearFin"].Value = value; }
		}		
		
		public PartSupplierTypeEnum PartSupplierType
		{
			// Unboxes to PartSupplierTypeEnum, so a null slot throws here.
			get { return (PartSupplierTypeEnum) Attributes["PartSupplierType"].Value; }
			set { Attributes["PartSupplierType"].Value = value; }
		}		
		
		public System.String Reference
		{
			get { return Attributes["Reference"].Value as System.String; }
			set { Attributes["Reference"].Value = value; }
		}		
		
		public System.String SupplierCode
		{
			get { return Attributes["SupplierCode"].Value as System.String; }
			set { Attributes["SupplierCode"].Value = value; }
		}		
		
		public System.Boolean UseOEMPrices
		{
			get { return (System.Boolean) Attributes["UseOEMPrices"].Value; }
			set { Attributes["UseOEMPrices"].Value = value; }
		}		
		
		/// <summary>
		/// Read-only: with no setter, the list reference itself cannot be replaced through this
		/// property. The key is a literal, and it must match both the Association constant and the
		/// declaration on the class.
		/// </summary>
		public EntityList<AlternativePriceList> AlternativePriceList
		{
			// The cast succeeds only if AsList returns an EntityList<AlternativePriceList> or
			// null; any other list type throws InvalidCastException.
			get { return (EntityList<AlternativePriceList>) Associated["AlternativePriceList"].AsList; }
		}		
		#endregion
	}
}
