/*
 * Defines a persisted record whose data lives in named entries of the inherited Attributes store
 * and whose links live in the inherited Associated store, not in fields of its own. The
 * constructor first registers 33 attributes, each with a size and a type, and then builds the
 * IsNull helper over that store. Each typed property reads or writes one entry by a key from the
 * nested Attribute class. The three link properties do the same through the nested Association
 * keys, and two of those keys point at AeeBusRole.
 */
namespace Garvidor.Enterprise.Entities
{
	#region Using Directives


	using System;

	using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

	#endregion

	[Serializable]
	[PersistenceInfo( "OBID", "CFRHIS", "COFRE_NET" )]
	[Association( "USERCOMPANY", "AeeBusRole",
				  1, AggregationType.Association, true )]
	[Association( "COMPANY", "AeeBusRole",
				  1, AggregationType.Association, true )]
	[Association( "TerminalId", "TerminalId",
				  1, AggregationType.Association, true )]
	public class CofreHistory
		: DocumentEntity
	{
		/// <summary>
		/// Set once in the constructor and never reassigned; the property below exposes it
		/// read-only.
		/// </summary>
		private CofreHistoryIsNull m_IsNull;
		public CofreHistoryIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#region Initialisation

		/// <summary>
		/// Registers each attribute by name, size and CLR type. Strings carry a length, for example
		/// 8 for AssessmentNumber and 255 for UserName, while dates, numbers, flags and enums pass
		/// 0. The properties look entries up through the constants in Attribute, which repeat these
		/// names exactly, so renaming one means changing both places.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "AssessmentNumber", 8, typeof( System.String ) );
			this.AddAttributeInfo( "ClaimReferenceNumber", 50, typeof( System.String ) );
			// DateTime, Int32, Int64, Double and Boolean entries are unboxed by their getters, so
			// each must hold a boxed value of exactly the registered type.
			this.AddAttributeInfo( "CofreMatchDate", 0, typeof( System.DateTime ) );
			this.AddAttributeInfo( "CofreReference", 75, typeof( System.String ) );
			this.AddAttributeInfo( "CompanyCode", 8, typeof( System.String ) );
			this.AddAttributeInfo( "CountryState", 35, typeof( System.String ) );
			this.AddAttributeInfo( "CreationDate", 0, typeof( System.DateTime ) );
			this.AddAttributeInfo( "InternalReference", 75, typeof( System.String ) );
			this.AddAttributeInfo( "InternalValidation", 0, typeof( System.Int32 ) );
			this.AddAttributeInfo( "ManufacturerText", 100, typeof( System.String ) );
			this.AddAttributeInfo( "ModelText", 100, typeof( System.String ) );
			this.AddAttributeInfo( "OracleMXID", 100, typeof( System.String ) );
			this.AddAttributeInfo( "Origen", 100, typeof( System.String ) );
			this.AddAttributeInfo( "OtherReference", 20, typeof( System.String ) );
			this.AddAttributeInfo( "Plate", 21, typeof( System.String ) );
			this.AddAttributeInfo( "RFC", 15, typeof( System.String ) );
			this.AddAttributeInfo( "SendingInternalMail", 0, typeof( System.Boolean ) );
			this.AddAttributeInfo( "SendingMail", 0, typeof( System.Boolean ) );
			// Both status entries are enum-typed, and their getters unbox straight to the enum.
			this.AddAttributeInfo( "StatusCofre", 0, typeof( StatusCofreEnum ) );
			this.AddAttributeInfo( "StatusOcra", 0, typeof( StatusOcraEnum ) );
			this.AddAttributeInfo( "SubModelText", 100, typeof( System.String ) );
			this.AddAttributeInfo( "SystemName", 30, typeof( System.String ) );
			this.AddAttributeInfo( "TheftDate", 0, typeof( System.DateTime ) );
			this.AddAttributeInfo( "Total", 0, typeof( System.Double ) );
			this.AddAttributeInfo( "UserGroup", 100, typeof( System.String ) );
			this.AddAttributeInfo( "UserID", 25, typeof( System.String ) );
			this.AddAttributeInfo( "UserLastName", 255, typeof( System.String ) );
			this.AddAttributeInfo( "UserName", 255, typeof( System.String ) );
			this.AddAttributeInfo( "UserRole", 50, typeof( System.String ) );
			this.AddAttributeInfo( "ValidationNumber", 0, typeof( System.Int64 ) );
			this.AddAttributeInfo( "VIN", 21, typeof( System.String ) );
			this.AddAttributeInfo( "WAN", 20, typeof( System.String ) );
			this.AddAttributeInfo( "WPCode", 0, typeof( System.Int64 ) );
		}

		/// <summary>
		/// The order of these steps matters: attributes are registered first, so the Attributes
		/// collection handed to the IsNull helper already contains every entry added in
		/// InitialiseAttributes.
		/// </summary>
		public CofreHistory() : base ()
		{
			// Initialise Attributes
			this.InitialiseAttributes();

			// Initialise Nulls
			m_IsNull = new CofreHistoryIsNull( Attributes );
		}

		#endregion

		#region Attributes

		/// <summary>
		/// String getters use as, so an entry that is null or holds some other type comes back as
		/// null instead of throwing.
		/// </summary>
		public System.String AssessmentNumber
		{
			get
			{
				return Attributes[ Attribute.AssessmentNumber ].Value as System.String;
			}
			// Setters write the given value straight into the entry with no conversion, so
			// assigning null to a string property leaves the entry null.
			set
			{
				Attributes[ Attribute.AssessmentNumber ].Value = value;
			}
		}

		public System.String ClaimReferenceNumber
		{
			get
			{
				return Attributes[ Attribute.ClaimReferenceNumber ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.ClaimReferenceNumber ].Value = value;
			}
		}

		/// <summary>
		/// Value-type getters unbox directly. A null entry throws NullReferenceException, and a
		/// boxed value of another type, such as an Int32 stored under this key, throws
		/// InvalidCastException.
		/// </summary>
		public System.DateTime CofreMatchDate
		{
			get
			{
				return (System.DateTime)Attributes[ Attribute.CofreMatchDate ].Value;
			}
			set
			{
				Attributes[ Attribute.CofreMatchDate ].Value = value;
			}
		}

		public System.String CofreReference
		{
			get
			{
				return Attributes[ Attribute.CofreReference ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.CofreReference ].Value = value;
			}
		}

		public System.String CompanyCode
		{
			get
			{
				return Attributes[ Attribute.CompanyCode ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.CompanyCode ].Value = value;
			}
		}

		public System.String CountryState
		{
			get
			{
				return Attributes[ Attribute.CountryState ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.CountryState ].Value = value;
			}
		}

		public System.DateTime CreationDate
		{
			get
			{
				return (System.DateTime)Attributes[ Attribute.CreationDate ].Value;
			}
			set
			{
				Attributes[ Attribute.CreationDate ].Value = value;
			}
		}

		public System.String InternalReference
		{
			get
			{
				return Attributes[ Attribute.InternalReference ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.InternalReference ].Value = value;
			}
		}

		/// <summary>
		/// Only a boxed Int32 unboxes here. A boxed Int64 of 5 throws InvalidCastException even
		/// though 5 fits in an Int32.
		/// </summary>
		public System.Int32 InternalValidation
		{
			get
			{
				return (System.Int32)Attributes[ Attribute.InternalValidation ].Value;
			}
			set
			{
				Attributes[ Attribute.InternalValidation ].Value = value;
			}
		}

		public System.String ManufacturerText
		{
			get
			{
				return Attributes[ Attribute.ManufacturerText ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.ManufacturerText ].Value = value;
			}
		}

		public System.String ModelText
		{
			get
			{
				return Attributes[ Attribute.ModelText ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.ModelText ].Value = value;
			}
		}

		public System.String OracleMXID
		{
			get
			{
				return Attributes[ Attribute.OracleMXID ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.OracleMXID ].Value = value;
			}
		}

		public System.String Origen
		{
			get
			{
				return Attributes[ Attribute.Origen ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.Origen ].Value = value;
			}
		}

		public System.String OtherReference
		{
			get
			{
				return Attributes[ Attribute.OtherReference ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.OtherReference ].Value = value;
			}
		}

		public System.String Plate
		{
			get
			{
				return Attributes[ Attribute.Plate ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.Plate ].Value = value;
			}
		}

		public System.String RFC
		{
			get
			{
				return Attributes[ Attribute.RFC ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.RFC ].Value = value;
			}
		}

		/// <summary>
		/// Reading this flag before any value has been stored throws if the entry is null, because
		/// a null cannot be unboxed to Boolean.
		/// </summary>
		public System.Boolean SendingInternalMail
		{
			get
			{
				return (System.Boolean)Attributes[ Attribute.SendingInternalMail ].Value;
			}
			set
			{
				Attributes[ Attribute.SendingInternalMail ].Value = value;
			}
		}

		public System.Boolean SendingMail
		{
			get
			{
				return (System.Boolean)Attributes[ Attribute.SendingMail ].Value;
			}
			set
			{
				Attributes[ Attribute.SendingMail ].Value = value;
			}
		}

		/// <summary>
		/// An enum unboxes from a boxed value of the same enum type or of its underlying integer
		/// type. Any other boxed type throws InvalidCastException.
		/// </summary>
		public StatusCofreEnum StatusCofre
		{
			get
			{
				return (StatusCofreEnum)Attributes[ Attribute.StatusCofre ].Value;
			}
			set
			{
				Attributes[ Attribute.StatusCofre ].Value = value;
			}
		}

		public StatusOcraEnum StatusOcra
		{
			get
			{
				return (StatusOcraEnum)Attributes[ Attribute.StatusOcra ].Value;
			}
			set
			{
				Attributes[ Attribute.StatusOcra ].Value = value;
			}
		}

		public System.String SubModelText
		{
			get
			{
				return Attributes[ Attribute.SubModelText ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.SubModelText ].Value = value;
			}
		}

		public System.String SystemName
		{
			get
			{
				return Attributes[ Attribute.SystemName ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.SystemName ].Value = value;
			}
		}

		public System.DateTime TheftDate
		{
			get
			{
				return (System.DateTime)Attributes[ Attribute.TheftDate ].Value;
			}
			set
			{
				Attributes[ Attribute.TheftDate ].Value = value;
			}
		}

		/// <summary>
		/// Only a boxed Double unboxes here. If the entry holds an Int32 of 3, written through
		/// Attributes rather than this property, the getter throws InvalidCastException instead of
		/// returning 3.0.
		/// </summary>
		public System.Double Total
		{
			get
			{
				return (System.Double)Attributes[ Attribute.Total ].Value;
			}
			set
			{
				Attributes[ Attribute.Total ].Value = value;
			}
		}

		public System.String UserGroup
		{
			get
			{
				return Attributes[ Attribute.UserGroup ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.UserGroup ].Value = value;
			}
		}

		public System.String UserID
		{
			get
			{
				return Attributes[ Attribute.UserID ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.UserID ].Value = value;
			}
		}

		public System.String UserLastName
		{
			get
			{
				return Attributes[ Attribute.UserLastName ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.UserLastName ].Value = value;
			}
		}

		public System.String UserName
		{
			get
			{
				return Attributes[ Attribute.UserName ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.UserName ].Value = value;
			}
		}

		public System.String UserRole
		{
			get
			{
				return Attributes[ Attribute.UserRole ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.UserRole ].Value = value;
			}
		}

		/// <summary>
		/// Needs a boxed Int64. An Int32 of 7 placed in the entry by other code will not widen on
		/// unboxing and throws InvalidCastException.
		/// </summary>
		public System.Int64 ValidationNumber
		{
			get
			{
				return (System.Int64)Attributes[ Attribute.ValidationNumber ].Value;
			}
			set
			{
				Attributes[ Attribute.ValidationNumber ].Value = value;
			}
		}

		public System.String VIN
		{
			get
			{
				return Attributes[ Attribute.VIN ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.VIN ].Value = value;
			}
		}

		public System.String WAN
		{
			get
			{
				return Attributes[ Attribute.WAN ].Value as System.String;
			}
			set
			{
				Attributes[ Attribute.WAN ].Value = value;
			}
		}

		/// <summary>
		/// Follows the same rule as ValidationNumber: the stored value must be a boxed Int64 for
		/// this getter to succeed.
		/// </summary>
		public System.Int64 WPCode
		{
			get
			{
				return (System.Int64)Attributes[ Attribute.WPCode ].Value;
			}
			set
			{
				Attributes[ Attribute.WPCode ].Value = value;
			}
		}

		/// <summary>
		/// Key constants for the Attributes indexer. Each value equals its member name and the name
		/// passed to AddAttributeInfo, so the properties and the registration always refer to the
		/// same entry.
		/// </summary>
		public static class Attribute
		{
			public const string AssessmentNumber = "AssessmentNumber";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string CofreMatchDate = "CofreMatchDate";
			public const string CofreReference = "CofreReference";
			public const string CompanyCode = "CompanyCode";
			public const string CountryState = "CountryState";
			public const string CreationDate = "CreationDate";
			public const string InternalReference = "InternalReference";
			public const string InternalValidation = "InternalValidation";
			public const string ManufacturerText = "ManufacturerText";
			public const string ModelText = "ModelText";
			public const string OracleMXID = "OracleMXID";
			public const string Origen = "Origen";
			public const string OtherReference = "OtherReference";
			public const string Plate = "Plate";
			public const string RFC = "RFC";
			public const string SendingInternalMail = "SendingInternalMail";
			public const string SendingMail = "SendingMail";
			public const string StatusCofre = "StatusCofre";
			public const string StatusOcra = "StatusOcra";
			public const string SubModelText = "SubModelText";
			public const string SystemName = "SystemName";
			public const string TheftDate = "TheftDate";
			public const string Total = "Total";
			public const string UserGroup = "UserGroup";
			public const string UserID = "UserID";
			public const string UserLastName = "UserLastName";
			public const string UserName = "UserName";
			public const string UserRole = "UserRole";
			public const string ValidationNumber = "ValidationNumber";
			public const string VIN = "VIN";
			public const string WAN = "WAN";
			public const string WPCode = "WPCode";
		}

		#endregion

		#region Associations

		/// <summary>
		/// The getter casts the entry's AsObject to AeeBusRole. The setter calls Replace on the
		/// entry's list view with the value given, so assigning goes through the list rather than a
		/// field.
		/// </summary>
		public AeeBusRole USERCOMPANY
		{
			get
			{
				return (AeeBusRole) Associated[ Association.USERCOMPANY ].AsObject;
			}
			set
			{
				Associated[ Association.USERCOMPANY ].AsList.Replace( value );
			}
		}

		/// <summary>
		/// Uses its own key, so this link and USERCOMPANY hold separate AeeBusRole objects even
		/// though both target the same type.
		/// </summary>
		public AeeBusRole COMPANY
		{
			get
			{
				return (AeeBusRole) Associated[ Association.COMPANY ].AsObject;
			}
			set
			{
				Associated[ Association.COMPANY ].AsList.Replace( value );
			}
		}

		/// <summary>
		/// The direct cast means a linked object that is not a TerminalId throws
		/// InvalidCastException, while a null link returns null.
		/// </summary>
		public TerminalId TerminalId
		{
			get
			{
				return (TerminalId) Associated[ Association.TerminalId ].AsObject;
			}
			set
			{
				Associated[ Association.TerminalId ].AsList.Replace( value );
			}
		}

		/// <summary>
		/// Keys for the Associated indexer. They repeat the first arguments of the Association
		/// attributes on the class, and the link properties depend on that match to find their
		/// entries.
		/// </summary>
		public static class Association
		{
			public const string USERCOMPANY = "USERCOMPANY";
			public const string COMPANY = "COMPANY";
			public const string TerminalId = "TerminalId";
		}

		#endregion
	}
}
