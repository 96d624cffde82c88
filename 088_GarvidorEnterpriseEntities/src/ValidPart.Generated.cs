/*
 * Defines a versioned, serializable part entity whose data lives in the inherited `Attributes` and
 * `Associated` collections rather than in its own fields. `InitialiseAttributes` registers each
 * attribute name with its value type. The typed properties then read and write those entries by
 * the same name, using the constants in `Attribute`. Three association properties reach single
 * linked entities by the names in `Association`, which match the class-level
 * `AssociationAttribute` declarations. Construction must register the attributes before `IsNull`
 * is built over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The `Serializable` mark makes runtime serialization include private fields such as
	/// `m_IsNull`, so the type of that field has to be serializable as well.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VALPRT")]
	[Versioned]
	[AssociationAttribute("CalmeZa", "CalmeZaAttachment", 1, AggregationType.Shared, true)]
	[AssociationAttribute("PartSupplier", "PartSupplier", 1, AggregationType.Shared, true)]
	[AssociationAttribute("Parent", "ValidPart", 1, AggregationType.Shared, true)]
	[AssociationAttribute("Parent", "ValidPart", 0, AggregationType.Shared, false)]
	public class ValidPart : Part
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so `IsNull` always returns the same
		/// instance for the life of this entity.
		/// </summary>
		ValidPartIsNull m_IsNull;
		public ValidPartIsNull IsNull { get { return m_IsNull; } }
		
		/// <summary>
		/// Every name used by a property getter or setter below must be registered here. The
		/// property looks the entry up by that name, and the registered type must match the cast in
		/// the getter: `Amount` is registered as `Currency` and read back with `(Currency)`. The
		/// second argument is 0 for every non-string type and between 1 and 100 for the string
		/// entries. Adding a property means adding both a constant in `Attribute` and a line here.
		/// </summary>
		private void InitialiseAttributes() 
		{
			AddAttributeInfo(Attribute.Amount, 0, typeof(Currency));
			AddAttributeInfo(Attribute.AmountBINP, 0, typeof(Currency));
			AddAttributeInfo(Attribute.AmountIndicator, 1, typeof(String));
			AddAttributeInfo(Attribute.AmountInpart, 0, typeof(Currency));
			AddAttributeInfo(Attribute.AmtIndicatorBINP, 1, typeof(String));
			AddAttributeInfo(Attribute.BettermentDeductionPcnt, 0, typeof(Int32));
			AddAttributeInfo(Attribute.ChangeAmount, 0, typeof(Currency));
			AddAttributeInfo(Attribute.CompanyType, 0, typeof(CompanyTypeEnum));
			AddAttributeInfo(Attribute.DeprecAmount, 0, typeof(Double));
			AddAttributeInfo(Attribute.DeprecVsInpartAmt, 0, typeof(Double));
			AddAttributeInfo(Attribute.DescriptionText, 20, typeof(String));
			AddAttributeInfo(Attribute.ExchangeRateVp, 0, typeof(Double));
			AddAttributeInfo(Attribute.FamilySGN, 2, typeof(String));
			AddAttributeInfo(Attribute.GroupSGN, 2, typeof(String));
			AddAttributeInfo(Attribute.InpartDiscount, 0, typeof(Currency));
			AddAttributeInfo(Attribute.InpartGuidNumber, 100, typeof(String));
			AddAttributeInfo(Attribute.InpartStatus, 0, typeof(Int32));
			AddAttributeInfo(Attribute.InpartStatusDsc, 100, typeof(String));
			AddAttributeInfo(Attribute.IsCalmeZa, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.IsInpart, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.MaterialType, 0, typeof(MaterialTypeEnum));
			AddAttributeInfo(Attribute.NewPartType, 0, typeof(NewPartTypeEnum));
			AddAttributeInfo(Attribute.OemAmt, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartNumber, 18, typeof(String));
			AddAttributeInfo(Attribute.PartType, 0, typeof(PartTypeEnum));
			AddAttributeInfo(Attribute.PartVoucherPaid, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.PosIdSGN, 2, typeof(String));
			AddAttributeInfo(Attribute.PublicPrice, 0, typeof(Currency));
			AddAttributeInfo(Attribute.Reference, 20, typeof(String));
			AddAttributeInfo(Attribute.ReturnedPart, 20, typeof(String));
			AddAttributeInfo(Attribute.SendDateToInpart, 0, typeof(DateTime));
			AddAttributeInfo(Attribute.TextNumSGN, 10, typeof(String));
			AddAttributeInfo(Attribute.TotCode, 50, typeof(String));
			AddAttributeInfo(Attribute.UsedParts, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.UserAmount, 0, typeof(Double));
			AddAttributeInfo(Attribute.VariantSGN, 3, typeof(String));
			AddAttributeInfo(Attribute.vipVehicle, 0, typeof(Boolean));
			// Called only after all attributes are added, so the root type is set on a fully
			// registered entity.
			SetRootEntityType(typeof(Part));
		}
		
		/// <summary>
		/// The order matters: the attributes are registered first, so `ValidPartIsNull` receives
		/// the `Attributes` collection only once all entries already exist.
		/// </summary>
		public ValidPart() 
		{
			InitialiseAttributes();
			m_IsNull = new ValidPartIsNull(Attributes);
		} // ctor

		/// <summary>
		/// The `new` modifier hides `Part`'s member of the same name. Code holding the object
		/// through a `Part` reference binds to `Part`'s member, not this one, because hiding is
		/// resolved by the static type. The getter unboxes the stored object with a direct cast, so
		/// it throws if the value is null or of another type.
		/// </summary>
		public new Currency Amount
		{
			get { return (Currency) Attributes[Attribute.Amount].Value; }
			set { Attributes[Attribute.Amount].Value = value; }
		}

		public new Currency AmountBINP
		{
			get { return (Currency) Attributes[Attribute.AmountBINP].Value; }
			set { Attributes[Attribute.AmountBINP].Value = value; }
		}

		/// <summary>
		/// String getters use `as`, so a null or non-string stored value yields null instead of
		/// throwing. Callers must handle null here, unlike the value-typed properties.
		/// </summary>
		public new String AmountIndicator
		{
			get { return Attributes[Attribute.AmountIndicator].Value as String; }
			set { Attributes[Attribute.AmountIndicator].Value = value; }
		}

		public new Currency AmountInpart
		{
			get { return (Currency) Attributes[Attribute.AmountInpart].Value; }
			set { Attributes[Attribute.AmountInpart].Value = value; }
		}

		public new String AmtIndicatorBINP
		{
			get { return Attributes[Attribute.AmtIndicatorBINP].Value as String; }
			set { Attributes[Attribute.AmtIndicatorBINP].Value = value; }
		}

		/// <summary>
		/// Unboxing requires the stored object to be exactly a boxed `Int32`. A boxed `Int64` or
		/// `Double` assigned through the collection directly would make this cast throw
		/// `InvalidCastException`, and null throws `NullReferenceException`.
		/// </summary>
		public new Int32 BettermentDeductionPcnt
		{
			get { return (Int32) Attributes[Attribute.BettermentDeductionPcnt].Value; }
			set { Attributes[Attribute.BettermentDeductionPcnt].Value = value; }
		}

		public new Currency ChangeAmount
		{
			get { return (Currency) Attributes[Attribute.ChangeAmount].Value; }
			set { Attributes[Attribute.ChangeAmount].Value = value; }
		}

		/// <summary>
		/// Enum unboxing accepts a boxed `CompanyTypeEnum` or a boxed value of its underlying
		/// integral type. Any other boxed type throws.
		/// </summary>
		public new CompanyTypeEnum CompanyType
		{
			get { return (CompanyTypeEnum) Attributes[Attribute.CompanyType].Value; }
			set { Attributes[Attribute.CompanyType].Value = value; }
		}

		public new Double DeprecAmount
		{
			get { return (Double) Attributes[Attribute.DeprecAmount].Value; }
			set { Attributes[Attribute.DeprecAmount].Value = value; }
		}

		public new Double DeprecVsInpartAmt
		{
			get { return (Double) Attributes[Attribute.DeprecVsInpartAmt].Value; }
			set { Attributes[Attribute.DeprecVsInpartAmt].Value = value; }
		}

		public new String DescriptionText
		{
			get { return Attributes[Attribute.DescriptionText].Value as String; }
			set { Attributes[Attribute.DescriptionText].Value = value; }
		}

		public new Double ExchangeRateVp
		{
			get { return (Double) Attributes[Attribute.ExchangeRateVp].Value; }
			set { Attributes[Attribute.ExchangeRateVp].Value = value; }
		}

		public new String FamilySGN
		{
			get { return Attributes[Attribute.FamilySGN].Value as String; }
			set { Attributes[Attribute.FamilySGN].Value = value; }
		}

		public new String GroupSGN
		{
			get { return Attributes[Attribute.GroupSGN].Value as String; }
			set { Attributes[Attribute.GroupSGN].Value = value; }
		}

		public new Currency InpartDiscount
		{
			get { return (Currency) Attributes[Attribute.InpartDiscount].Value; }
			set { Attributes[Attribute.InpartDiscount].Value = value; }
		}

		public new String InpartGuidNumber
		{
			get { return Attributes[Attribute.InpartGuidNumber].Value as String; }
			set { Attributes[Attribute.InpartGuidNumber].Value = value; }
		}

		public new Int32 InpartStatus
		{
			get { return (Int32) Attributes[Attribute.InpartStatus].Value; }
			set { Attributes[Attribute.InpartStatus].Value = value; }
		}

		public new String InpartStatusDsc
		{
			get { return Attributes[Attribute.InpartStatusDsc].Value as String; }
			set { Attributes[Attribute.InpartStatusDsc].Value = value; }
		}

		public new Boolean IsCalmeZa
		{
			get { return (Boolean) Attributes[Attribute.IsCalmeZa].Value; }
			set { Attributes[Attribute.IsCalmeZa].Value = value; }
		}

		public new Boolean IsInpart
		{
			get { return (Boolean) Attributes[Attribute.IsInpart].Value; }
			set { Attributes[Attribute.IsInpart].Value = value; }
		}

		public new MaterialTypeEnum MaterialType
		{
			get { return (MaterialTypeEnum) Attributes[Attribute.MaterialType].Value; }
			set { Attributes[Attribute.MaterialType].Value = value; }
		}

		public new NewPartTypeEnum NewPartType
		{
			get { return (NewPartTypeEnum) Attributes[Attribute.NewPartType].Value; }
			set { Attributes[Attribute.NewPartType].Value = value; }
		}

		public new Currency OemAmt
		{
			get { return (Currency) Attributes[Attribute.OemAmt].Value; }
			set { Attributes[Attribute.OemAmt].Value = value; }
		}

		public new String PartNumber
		{
			get { return Attributes[Attribute.PartNumber].Value as String; }
			set { Attributes[Attribute.PartNumber].Value = value; }
		}

		public new PartTypeEnum PartType
		{
			get { return (PartTypeEnum) Attributes[Attribute.PartType].Value; }
			set { Attributes[Attribute.PartType].Value = value; }
		}

		public new Boolean PartVoucherPaid
		{
			get { return (Boolean) Attributes[Attribute.PartVoucherPaid].Value; }
			set { Attributes[Attribute.PartVoucherPaid].Value = value; }
		}

		public new String PosIdSGN
		{
			get { return Attributes[Attribute.PosIdSGN].Value as String; }
			set { Attributes[Attribute.PosIdSGN].Value = value; }
		}

		public new Currency PublicPrice
		{
			get { return (Currency) Attributes[Attribute.PublicPrice].Value; }
			set { Attributes[Attribute.PublicPrice].Value = value; }
		}

		public new String Reference
		{
			get { return Attributes[Attribute.Reference].Value as String; }
			set { Attributes[Attribute.Reference].Value = value; }
		}

		public new String ReturnedPart
		{
			get { return Attributes[Attribute.ReturnedPart].Value as String; }
			set { Attributes[Attribute.ReturnedPart].Value = value; }
		}

		/// <summary>
		/// `DateTime` is a value type, so an unset entry holding null makes this getter throw
		/// rather than return a default date.
		/// </summary>
		public new DateTime SendDateToInpart
		{
			get { return (DateTime) Attributes[Attribute.SendDateToInpart].Value; }
			set { Attributes[Attribute.SendDateToInpart].Value = value; }
		}

		public new String TextNumSGN
		{
			get { return Attributes[Attribute.TextNumSGN].Value as String; }
			set { Attributes[Attribute.TextNumSGN].Value = value; }
		}

		public new String TotCode
		{
			get { return Attributes[Attribute.TotCode].Value as String; }
			set { Attributes[Attribute.TotCode].Value = value; }
		}

		public new Boolean UsedParts
		{
			get { return (Boolean) Attributes[Attribute.UsedParts].Value; }
			set { Attributes[Attribute.UsedParts].Value = value; }
		}

		public new Double UserAmount
		{
			get { return (Double) Attributes[Attribute.UserAmount].Value; }
			set { Attributes[Attribute.UserAmount].Value = value; }
		}

		public new String VariantSGN
		{
			get { return Attributes[Attribute.VariantSGN].Value as String; }
			set { Attributes[Attribute.VariantSGN].Value = value; }
		}

		public new Boolean vipVehicle
		{
			get { return (Boolean) Attributes[Attribute.vipVehicle].Value; }
			set { Attributes[Attribute.vipVehicle].Value = value; }
		}

		/// <summary>
		///  Gets or sets the CalmeZaAttachment entity for this association.
		/// </summary>
		public CalmeZaAttachment CalmeZa
		{
			// Reads the single associated entity through `AsObject` and casts it to
			// `CalmeZaAttachment`. An associated object of another type makes the cast throw.
			get { return (CalmeZaAttachment) Associated[ValidPart.Association.CalmeZa].AsObject; }
			// The setter goes through the list view and calls `Replace`, so assigning swaps the
			// entry held under the association name rather than adding to it.
			set { Associated[ValidPart.Association.CalmeZa].AsList.Replace( value ); }
		}

		/// <summary>
		///  Gets or sets the PartSupplier entity for this association.
		/// </summary>
		public PartSupplier PartSupplier
		{
			// The key `ValidPart.Association.PartSupplier` must equal the first argument of the
			// matching `AssociationAttribute` on the class for this lookup to address the declared
			// association.
			get { return (PartSupplier) Associated[ValidPart.Association.PartSupplier].AsObject; }
			set { Associated[ValidPart.Association.PartSupplier].AsList.Replace( value ); }
		}

		/// <summary>
		///  Gets or sets the ValidPart entity for this association.
		/// </summary>
		public new ValidPart Parent
		{
			// Hides `Part`'s `Parent` and types the link as `ValidPart`. A parent stored under
			// this name that is a different `Part` subtype would make the cast throw. The class
			// attributes declare `Parent` twice, with differing third and fifth arguments.
			get { return (ValidPart) Associated[ValidPart.Association.Parent].AsObject; }
			set { Associated[ValidPart.Association.Parent].AsList.Replace( value ); }
		}

		/// <summary>
		/// These constants are the only keys passed to `Associated` in this class, and each must
		/// match a name declared in the class-level `AssociationAttribute` list.
		/// </summary>
		public static class Association 
		{
			public const String CalmeZa = "CalmeZa";
			public const String PartSupplier = "PartSupplier";
			public const String Parent = "Parent";
		}
		
		/// <summary>
		/// Declared `new` because it hides `Part.Attribute`. A nested class is not inherited as
		/// members, so `ValidPart.Attribute` exposes only the constants written here.
		/// </summary>
		public new static class Attribute 
		{
			public const String Amount = "Amount";
			public const String AmountBINP = "AmountBINP";
			public const String AmountIndicator = "AmountIndicator";
			public const String AmountInpart = "AmountInpart";
			public const String AmtIndicatorBINP = "AmtIndicatorBINP";
			public const String BettermentDeductionPcnt = "BettermentDeductionPcnt";
			public const String ChangeAmount = "ChangeAmount";
			public const String CompanyType = "CompanyType";
			public const String DeprecAmount = "DeprecAmount";
			public const String DeprecVsInpartAmt = "DeprecVsInpartAmt";
			public const String DescriptionText = "DescriptionText";
			public const String ExchangeRateVp = "ExchangeRateVp";
			public const String FamilySGN = "FamilySGN";
			public const String GroupSGN = "GroupSGN";
			public const String InpartDiscount = "InpartDiscount";
			public const String InpartGuidNumber = "InpartGuidNumber";
			public const String InpartStatus = "InpartStatus";
			public const String InpartStatusDsc = "InpartStatusDsc";
			public const String IsCalmeZa = "IsCalmeZa";
			public const String IsInpart = "IsInpart";
			public const String MaterialType = "MaterialType";
			public const String NewPartType = "NewPartType";
			public const String OemAmt = "OemAmt";
			public const String PartNumber = "PartNumber";
			public const String PartType = "PartType";
			public const String PartVoucherPaid = "PartVoucherPaid";
			public const String PosIdSGN = "PosIdSGN";
			public const String PublicPrice = "PublicPrice";
			public const String Reference = "Reference";
			public const String ReturnedPart = "ReturnedPart";
			public const String SendDateToInpart = "SendDateToInpart";
			public const String TextNumSGN = "TextNumSGN";
			public const String TotCode = "TotCode";
			public const String UsedParts = "UsedParts";
			public const String UserAmount = "UserAmount";
			public const String VariantSGN = "VariantSGN";
			public const String vipVehicle = "vipVehicle";
			/// <summary>
			/// These three names are neither registered in `InitialiseAttributes` nor backed by a
			/// property in this class. Redeclaring them with `new` keeps
			/// `ValidPart.Attribute.GuideNumber` and the other two resolvable, which would fail to
			/// compile once this nested class hides the base one.
			/// </summary>
			new public const String GuideNumber = "GuideNumber";
			new public const String ReferenceSequence = "ReferenceSequence";
			new public const String RepairMethod = "RepairMethod";
		}
	}
}
