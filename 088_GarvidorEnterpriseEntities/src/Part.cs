/*
 * Declares six persistable entities: an abstract Part with the two subclasses named by
 * HasSubClass, and five concrete records for part descriptions, claim parties, part information
 * and part prices. All of them follow one pattern. The constructor registers each attribute with
 * AddAttributeInfo, then wraps the same Attributes collection in a per-class IsNull helper, and
 * every public property reads or writes Attributes by a literal key. Value-type properties unbox
 * on read, while string properties use as and fall back to null. Part and Parties add Versioned
 * and Association metadata, and the other three carry PersistenceInfo alone.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// This entity represents a part. This part can either be a generic part or a specific part.
	/// </summary>
	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PPPART")]
	[Versioned()]
	[Association("Part","Calculation",1,AggregationType.None)]
	[HasSubClass( typeof(InvalidPart) )]
	[HasSubClass( typeof(ValidPart) )]
	public abstract class Part : DocumentEntity
	{
		/// <summary>
		/// Assigned in this base constructor, so an instance of either subclass already has it
		/// before the subclass constructor body runs.
		/// </summary>
		private PartIsNull m_IsNull;
		public PartIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string GuideNumber="GuideNumber";
			public const string ReferenceSequence="ReferenceSequence";
			public const string RepairMethod="RepairMethod";
		}

		#region Construction

		/// <summary>
		/// Because Part is abstract, this constructor runs only as part of constructing a subclass.
		/// C# runs it before the subclass constructor body, so GuideNumber, ReferenceSequence and
		/// RepairMethod are registered before that body can add attributes of its own.
		/// </summary>
		public Part()
		{
			InitialiseAttributes();
			m_IsNull = new PartIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			// All three attributes here are value types and pass 0 as the second argument.
			AddAttributeInfo("GuideNumber",0,typeof(System.Int32));
			AddAttributeInfo("ReferenceSequence",0,typeof(System.Int32));
			AddAttributeInfo("RepairMethod",0,typeof(RepairMethodEnum));
		}		
		
		#endregion

		#region public members
		        
		public System.Int32 GuideNumber
		{
			// This getter unboxes. It throws NullReferenceException if the slot holds null, and
			// InvalidCastException if the slot holds anything other than a boxed Int32, such as a
			// boxed Int64.
			get { return (System.Int32) Attributes["GuideNumber"].Value; }
			set { Attributes["GuideNumber"].Value = value; }
		}		
		
		public System.Int32 ReferenceSequence
		{
			get { return (System.Int32) Attributes["ReferenceSequence"].Value; }
			set { Attributes["ReferenceSequence"].Value = value; }
		}		
		
		public RepairMethodEnum RepairMethod
		{
			// Unboxing to an enum succeeds when the stored object is that enum or its underlying
			// integral type boxed. Null throws.
			get { return (RepairMethodEnum) Attributes["RepairMethod"].Value; }
			set { Attributes["RepairMethod"].Value = value; }
		}	
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PTDESC","ADMIN_NET")]
	public class Part_Description : DocumentEntity
	{
		private Part_DescriptionIsNull m_IsNull;
		public Part_DescriptionIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string Description="Description";
			public const string Guide_Number="Guide_Number";
			public const string Model_Number="Model_Number";
		}

		#region Construction

		/// <summary>
		/// Every attribute in this class is a string. Guide_Number is a String here while
		/// Part.GuideNumber is an Int32, so moving a value between the two needs an explicit
		/// conversion.
		/// </summary>
		public Part_Description()
		{
			InitialiseAttributes();
			m_IsNull = new Part_DescriptionIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description",50,typeof(System.String));
			AddAttributeInfo("Guide_Number",4,typeof(System.String));
			AddAttributeInfo("Model_Number",4,typeof(System.String));
		}		
		
		#endregion

		#region public members
		        
		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}		
		
		public System.String Guide_Number
		{
			get { return Attributes["Guide_Number"].Value as System.String; }
			set { Attributes["Guide_Number"].Value = value; }
		}		
		
		public System.String Model_Number
		{
			get { return Attributes["Model_Number"].Value as System.String; }
			set { Attributes["Model_Number"].Value = value; }
		}		
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PRTIES")]
	[Versioned()]
	[Association("Parties","IndiaClaim",1,AggregationType.None)]
	public class Parties : DocumentEntity
	{
		/// <summary>
		/// Created only after all eighteen registrations in InitialiseAttributes.
		/// </summary>
		private PartiesIsNull m_IsNull;
		public PartiesIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Eighteen keys, one for each AddAttributeInfo call and each property below; all three
		/// places must spell a key identically.
		/// </summary>
		public static class Attribute
		{
			public const string AddressLine1="AddressLine1";
			public const string AddressLine2="AddressLine2";
			public const string AddressLine3="AddressLine3";
			public const string AddressLine4="AddressLine4";
			public const string AddressLine5="AddressLine5";
			public const string Age="Age";
			public const string ClaimantOccRelationship="ClaimantOccRelationship";
			public const string DamageDetails="DamageDetails";
			public const string InjuryDetails="InjuryDetails";
			public const string LiabilityEstDamage="LiabilityEstDamage";
			public const string LiabilityEstInjuryDeath="LiabilityEstInjuryDeath";
			public const string OccupantName="OccupantName";
			public const string PartyFlag="PartyFlag";
			public const string PhoneNumber="PhoneNumber";
			public const string Postcode="Postcode";
			public const string PropertyType="PropertyType";
			public const string Sequence="Sequence";
			public const string Sex="Sex";
		}

		#region Construction

		public Parties()
		{
			InitialiseAttributes();
			m_IsNull = new PartiesIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			// The five address lines register identically with 45. Adding a sixth line needs a new
			// constant, a new registration and a new property, all using the same literal key.
			AddAttributeInfo("AddressLine1",45,typeof(System.String));
			AddAttributeInfo("AddressLine2",45,typeof(System.String));
			AddAttributeInfo("AddressLine3",45,typeof(System.String));
			AddAttributeInfo("AddressLine4",45,typeof(System.String));
			AddAttributeInfo("AddressLine5",45,typeof(System.String));
			AddAttributeInfo("Age",0,typeof(System.Int32));
			AddAttributeInfo("ClaimantOccRelationship",25,typeof(System.String));
			// DamageDetails and InjuryDetails are the only strings in this class registered with
			// 0, the value every non-string attribute here uses.
			AddAttributeInfo("DamageDetails",0,typeof(System.String));
			AddAttributeInfo("InjuryDetails",0,typeof(System.String));
			// Two Currency attributes. Their getters cast the stored object to Currency, so
			// whatever is written into these slots must be a Currency.
			AddAttributeInfo("LiabilityEstDamage",0,typeof(Currency));
			AddAttributeInfo("LiabilityEstInjuryDeath",0,typeof(Currency));
			AddAttributeInfo("OccupantName",40,typeof(System.String));
			AddAttributeInfo("PartyFlag",0,typeof(PartyEnum));
			AddAttributeInfo("PhoneNumber",20,typeof(System.String));
			AddAttributeInfo("Postcode",8,typeof(System.String));
			AddAttributeInfo("PropertyType",0,typeof(PropertyTypeEnum));
			AddAttributeInfo("Sequence",0,typeof(System.Int32));
			AddAttributeInfo("Sex",1,typeof(System.String));
		}		
		
		#endregion

		#region public members
		        
		public System.String AddressLine1
		{
			get { return Attributes["AddressLine1"].Value as System.String; }
			set { Attributes["AddressLine1"].Value = value; }
		}		
		
		public System.String AddressLine2
		{
			get { return Attributes["AddressLine2"].Value as System.String; }
			set { Attributes["AddressLine2"].Value = value; }
		}		
		
		public System.String AddressLine3
		{
			get { return Attributes["AddressLine3"].Value as System.String; }
			set { Attributes["AddressLine3"].Value = value; }
		}		
		
		public System.String AddressLine4
		{
			get { return Attributes["AddressLine4"].Value as System.String; }
			set { Attributes["AddressLine4"].Value = value; }
		}		
		
		public System.String AddressLine5
		{
			get { return Attributes["AddressLine5"].Value as System.String; }
			set { Attributes["AddressLine5"].Value = value; }
		}		
		
		public System.Int32 Age
		{
			// Age and Sequence are Int32. Reading either one throws when its slot holds null,
			// rather than returning 0.
			get { return (System.Int32) Attributes["Age"].Value; }
			set { Attributes["Age"].Value = value; }
		}		
		
		public System.String ClaimantOccRelationship
		{
			get { return Attributes["ClaimantOccRelationship"].Value as System.String; }
			set { Attributes["ClaimantOccRelationship"].Value = value; }
		}		
		
		public System.String DamageDetails
		{
			get { return Attributes["DamageDetails"].Value as System.String; }
			set { Attributes["DamageDetails"].Value = value; }
		}		
		
		public System.String InjuryDetails
		{
			get { return Attributes["InjuryDetails"].Value as System.String; }
			set { Attributes["InjuryDetails"].Value = value; }
		}		
		
		public Currency LiabilityEstDamage
		{
			get { return (Currency) Attributes["LiabilityEstDamage"].Value; }
			set { Attributes["LiabilityEstDamage"].Value = value; }
		}		
		
		public Currency LiabilityEstInjuryDeath
		{
			get { return (Currency) Attributes["LiabilityEstInjuryDeath"].Value; }
			set { Attributes["LiabilityEstInjuryDeath"].Value = value; }
		}		
		
		public System.String OccupantName
		{
			get { return Attributes["OccupantName"].Value as System.String; }
			set { Attributes["OccupantName"].Value = value; }
		}		
		
		public PartyEnum PartyFlag
		{
			// PartyFlag and PropertyType unbox to their enum types, so a null slot throws here
			// just as it does for Age.
			get { return (PartyEnum) Attributes["PartyFlag"].Value; }
			set { Attributes["PartyFlag"].Value = value; }
		}		
		
		public System.String PhoneNumber
		{
			get { return Attributes["PhoneNumber"].Value as System.String; }
			set { Attributes["PhoneNumber"].Value = value; }
		}		
		
		public System.String Postcode
		{
			get { return Attributes["Postcode"].Value as System.String; }
			set { Attributes["Postcode"].Value = value; }
		}		
		
		public PropertyTypeEnum PropertyType
		{
			get { return (PropertyTypeEnum) Attributes["PropertyType"].Value; }
			set { Attributes["PropertyType"].Value = value; }
		}		
		
		public System.Int32 Sequence
		{
			get { return (System.Int32) Attributes["Sequence"].Value; }
			set { Attributes["Sequence"].Value = value; }
		}		
		
		public System.String Sex
		{
			// Sex is registered with 1. Its getter returns null both for an unset value and for a
			// non-string value.
			get { return Attributes["Sex"].Value as System.String; }
			set { Attributes["Sex"].Value = value; }
		}		
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PRTIFO","PRTS_INFO")]
	public class PartInfo : DocumentEntity
	{
		private PartInfoIsNull m_IsNull;
		public PartInfoIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string Pt_Description="Pt_Description";
			public const string Pt_Discount="Pt_Discount";
			public const string Pt_GuideNumber="Pt_GuideNumber";
			public const string Pt_Manufacturer="Pt_Manufacturer";
			public const string Pt_Model="Pt_Model";
			public const string Pt_PartNumber="Pt_PartNumber";
			public const string Pt_PartSupplierDescription="Pt_PartSupplierDescription";
			public const string Pt_PartSupplierId="Pt_PartSupplierId";
			public const string Pt_Price="Pt_Price";
			public const string Pt_Quantity="Pt_Quantity";
		}

		#region Construction

		/// <summary>
		/// Registers ten attributes, all keyed with the Pt_ prefix. The constants, the
		/// registrations and the properties must share those exact spellings.
		/// </summary>
		public PartInfo()
		{
			InitialiseAttributes();
			m_IsNull = new PartInfoIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			// Pt_Description and Pt_PartSupplierDescription share the largest value in this class,
			// 250.
			AddAttributeInfo("Pt_Description",250,typeof(System.String));
			AddAttributeInfo("Pt_Discount",0,typeof(System.Double));
			AddAttributeInfo("Pt_GuideNumber",5,typeof(System.String));
			AddAttributeInfo("Pt_Manufacturer",3,typeof(System.String));
			AddAttributeInfo("Pt_Model",3,typeof(System.String));
			AddAttributeInfo("Pt_PartNumber",30,typeof(System.String));
			AddAttributeInfo("Pt_PartSupplierDescription",250,typeof(System.String));
			AddAttributeInfo("Pt_PartSupplierId",30,typeof(System.String));
			// Pt_Price is registered as Currency while Pt_Discount is a Double, so the two values
			// are of different types.
			AddAttributeInfo("Pt_Price",0,typeof(Currency));
			AddAttributeInfo("Pt_Quantity",0,typeof(System.Int32));
		}		
		
		#endregion

		#region public members
		        
		public System.String Pt_Description
		{
			get { return Attributes["Pt_Description"].Value as System.String; }
			set { Attributes["Pt_Description"].Value = value; }
		}		
		
		public System.Double Pt_Discount
		{
			get { return (System.Double) Attributes["Pt_Discount"].Value; }
			set { Attributes["Pt_Discount"].Value = value; }
		}		
		
		public System.String Pt_GuideNumber
		{
			get { return Attributes["Pt_GuideNumber"].Value as System.String; }
			set { Attributes["Pt_GuideNumber"].Value = value; }
		}		
		
		public System.String Pt_Manufacturer
		{
			get { return Attributes["Pt_Manufacturer"].Value as System.String; }
			set { Attributes["Pt_Manufacturer"].Value = value; }
		}		
		
		public System.String Pt_Model
		{
			get { return Attributes["Pt_Model"].Value as System.String; }
			set { Attributes["Pt_Model"].Value = value; }
		}		
		
		public System.String Pt_PartNumber
		{
			get { return Attributes["Pt_PartNumber"].Value as System.String; }
			set { Attributes["Pt_PartNumber"].Value = value; }
		}		
		
		public System.String Pt_PartSupplierDescription
		{
			get { return Attributes["Pt_PartSupplierDescription"].Value as System.String; }
			set { Attributes["Pt_PartSupplierDescription"].Value = value; }
		}		
		
		public System.String Pt_PartSupplierId
		{
			get { return Attributes["Pt_PartSupplierId"].Value as System.String; }
			set { Attributes["Pt_PartSupplierId"].Value = value; }
		}		
		
		public Currency Pt_Price
		{
			get { return (Currency) Attributes["Pt_Price"].Value; }
			set { Attributes["Pt_Price"].Value = value; }
		}		
		
		public System.Int32 Pt_Quantity
		{
			// Pt_Quantity unboxes an Int32, so a null slot throws instead of reading as 0.
			get { return (System.Int32) Attributes["Pt_Quantity"].Value; }
			set { Attributes["Pt_Quantity"].Value = value; }
		}		
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","ATPRTP")]
	public class PartPrice : DocumentEntity
	{
		private PartPriceIsNull m_IsNull;
		public PartPriceIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string CatRef="CatRef";
			public const string EndPrice="EndPrice";
			public const string LastUpdate="LastUpdate";
			public const string ManufacturerID="ManufacturerID";
			public const string OEMPartNumber="OEMPartNumber";
			public const string Price="Price";
			public const string StartPrice="StartPrice";
		}

		#region Construction

		/// <summary>
		/// Registers three DateTime attributes (StartPrice, EndPrice and LastUpdate), plus one
		/// double, one int and two strings.
		/// </summary>
		public PartPrice()
		{
			InitialiseAttributes();
			m_IsNull = new PartPriceIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("CatRef",10,typeof(System.String));
			AddAttributeInfo("EndPrice",0,typeof(System.DateTime));
			AddAttributeInfo("LastUpdate",0,typeof(System.DateTime));
			// typeof(int) is the same type as the System.Int32 used elsewhere; only the spelling
			// differs.
			AddAttributeInfo("ManufacturerID",0,typeof(int));
			AddAttributeInfo("OEMPartNumber",20,typeof(System.String));
			AddAttributeInfo("Price",0,typeof(System.Double));
			AddAttributeInfo("StartPrice",0,typeof(System.DateTime));
		}		
		
		#endregion

		#region public members
		        
		public System.String CatRef
		{
			get { return Attributes["CatRef"].Value as System.String; }
			set { Attributes["CatRef"].Value = value; }
		}		
		
		public System.DateTime EndPrice
		{
			// DateTime is a value type, so this getter unboxes. A null slot throws instead of
			// yielding DateTime.MinValue.
			get { return (System.DateTime) Attributes["EndPrice"].Value; }
			set { Attributes["EndPrice"].Value = value; }
		}		
		
		public System.DateTime LastUpdate
		{
			get { return (System.DateTime) Attributes["LastUpdate"].Value; }
			set { Attributes["LastUpdate"].Value = value; }
		}		
		
		public int ManufacturerID
		{
			get { return (int) Attributes["ManufacturerID"].Value; }
			set { Attributes["ManufacturerID"].Value = value; }
		}		
		
		public System.String OEMPartNumber
		{
			get { return Attributes["OEMPartNumber"].Value as System.String; }
			set { Attributes["OEMPartNumber"].Value = value; }
		}		
		
		public System.Double Price
		{
			// Price unboxes a Double. A boxed integer stored here, such as 10, throws
			// InvalidCastException even though int converts to double.
			get { return (System.Double) Attributes["Price"].Value; }
			set { Attributes["Price"].Value = value; }
		}		
		
		public System.DateTime StartPrice
		{
			get { return (System.DateTime) Attributes["StartPrice"].Value; }
			set { Attributes["StartPrice"].Value = value; }
		}		
		#endregion
	}
}
