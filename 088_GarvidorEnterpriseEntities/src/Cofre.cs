/*
 * Holds one stolen-vehicle registry record as named attribute slots kept by the DocumentEntity
 * base, plus three links to related records, and maps through PersistenceInfo to TCOFRE. The
 * constructor first registers every attribute with a name, a size and a CLR type, then builds the
 * IsNull flags object from the resulting collection. The typed properties then read and write
 * those slots by name string. The association properties use the base's Associated collection
 * under the keys declared in the class-level Association attributes. The nested constant classes
 * supply the names that registration and lookup must share.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities; 
	

	/// <summary>
	/// Entity Class that represents the underlying database object "Cofre".
	/// </summary>
	[PersistenceInfo("OBID", "TCOFRE","COFRE_NET")]	
	[Serializable]
    [Association("TerminalId", "TerminalId", 1, AggregationType.Aggregation, true)]
    [Association("USERCOMPANY", "AeeBusRole", 1, AggregationType.Aggregation, true)]
    [Association("COMPANY", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class Cofre : DocumentEntity
    {
		/// <summary>
		/// IsNull flags class.
		/// </summary>
		CofreIsNull m_IsNull;
		
		/// <summary>
		/// Access for the IsNull Flags Class.
		/// </summary>

		public new CofreIsNull IsNull
		{
			get 
			{ 
				// Returns the flags object built in the constructor. Because the property is
				// declared new, code holding this object through a DocumentEntity reference
				// reaches the base IsNull, not this one.
				return m_IsNull; 
			}
		}

		/// <summary>
		/// Initialises the Attributes in the base class.
		/// </summary>
		void InitialiseAttributes()
		{ 
			// Each call registers one slot under a name from the nested Attribute class, with a
			// size and a type. String fields pass their width, such as 8 here and 255 for the two
			// user names, and every non-string field passes 0. The names registered here must
			// equal the literals the properties index with, or a property will index a name that
			// was never registered.
			base.AddAttributeInfo(Attribute.AssessmentNumber, 8, typeof (System.String));
			base.AddAttributeInfo(Attribute.ClaimReferenceNumber, 50, typeof (System.String));
			base.AddAttributeInfo(Attribute.CofreMatchDate, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.CofreReference, 75, typeof (System.String));
			base.AddAttributeInfo(Attribute.CompanyCode, 8, typeof (System.String));
			base.AddAttributeInfo(Attribute.CountryState, 35, typeof (System.String));
			base.AddAttributeInfo(Attribute.CreationDate, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.InternalReference, 75, typeof (System.String));
			base.AddAttributeInfo(Attribute.InternalValidation, 0, typeof (System.Int32));
			base.AddAttributeInfo(Attribute.ManufacturerText, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.ModelText, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.OracleMXID, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.Origen, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.OtherReference, 20, typeof (System.String));
			base.AddAttributeInfo(Attribute.Plate, 21, typeof (System.String));
			base.AddAttributeInfo(Attribute.RFC, 15, typeof (System.String));
			base.AddAttributeInfo(Attribute.SendingInternalMail, 0, typeof (System.Boolean));
			base.AddAttributeInfo(Attribute.SendingMail, 0, typeof (System.Boolean));
			// The two status fields are registered with their enum types, which the StatusCofre
			// and StatusOcra getters cast back to.
			base.AddAttributeInfo(Attribute.StatusCofre, 0, typeof (StatusCofreEnum));
			base.AddAttributeInfo(Attribute.StatusOcra, 0, typeof (StatusOcraEnum));
			base.AddAttributeInfo(Attribute.SubModelText, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.SystemName, 30, typeof (System.String));
			base.AddAttributeInfo(Attribute.TheftDate, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.Total, 0, typeof (System.Double));
			base.AddAttributeInfo(Attribute.UserGroup, 100, typeof (System.String));
			base.AddAttributeInfo(Attribute.UserID, 25, typeof (System.String));
			base.AddAttributeInfo(Attribute.UserLastName, 255, typeof (System.String));
			base.AddAttributeInfo(Attribute.UserName, 255, typeof (System.String));
			base.AddAttributeInfo(Attribute.UserRole, 50, typeof (System.String));
			// ValidationNumber and WPCode are registered as Int64 to match the Int64 casts in
			// their getters, while InternalValidation is Int32.
			base.AddAttributeInfo(Attribute.ValidationNumber, 0, typeof (System.Int64));
			base.AddAttributeInfo(Attribute.VIN, 21, typeof (System.String));
			base.AddAttributeInfo(Attribute.WAN, 20, typeof (System.String));
			base.AddAttributeInfo(Attribute.WPCode, 0, typeof (System.Int64));
		}
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public Cofre()
		{
			// Registration must run first, so the flags object is built over a collection that
			// already holds every slot.
			InitialiseAttributes();
			// m_IsNull is assigned only here, so the IsNull property returns this same object for
			// the entity's whole lifetime.
			m_IsNull = new CofreIsNull(base.Attributes);
        }
        /// <summary>
		/// Constant class that holds the association names.
		/// </summary>
		public new static class Association
        {
            /// <summary>
            /// These strings must match both the class-level Association attributes and the keys
            /// the association properties pass to base.Associated. USERCOMPANY and COMPANY are
            /// separate slots even though both hold an AeeBusRole.
            /// </summary>
            public const string TerminalId = "TerminalId";
            public const string USERCOMPANY = "USERCOMPANY";
            public const string COMPANY = "COMPANY";
        } 
		/// <summary>
		/// Constant class that holds the attribute names.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string AssessmentNumber = "AssessmentNumber";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string CofreMatchDate = "CofreMatchDate";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string CofreReference = "CofreReference";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string CompanyCode = "CompanyCode";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string CountryState = "CountryState";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string CreationDate = "CreationDate";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string InternalReference = "InternalReference";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string InternalValidation = "InternalValidation";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string ManufacturerText = "ManufacturerText";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string ModelText = "ModelText";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string OracleMXID = "OracleMXID";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Origen = "Origen";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string OtherReference = "OtherReference";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Plate = "Plate";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string RFC = "RFC";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string SendingInternalMail = "SendingInternalMail";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string SendingMail = "SendingMail";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string StatusCofre = "StatusCofre";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string StatusOcra = "StatusOcra";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string SubModelText = "SubModelText";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string SystemName = "SystemName";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string TheftDate = "TheftDate";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Total = "Total";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string UserGroup = "UserGroup";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string UserID = "UserID";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string UserLastName = "UserLastName";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string UserName = "UserName";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string UserRole = "UserRole";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string ValidationNumber = "ValidationNumber";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string VIN = "VIN";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string WAN = "WAN";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string WPCode = "WPCode";
		}
		/// <summary>
		/// The AssessmentNumber attribute.
		/// </summary>
		public string AssessmentNumber
		{
			get
			{
				// The as cast yields null when the stored value is null or not a string, so the
				// cast itself does not throw. The same pattern covers every string property below.
				return base.Attributes["AssessmentNumber"].Value as string;
			}
			set
			{
				// The setter hands the value, null included, straight to the slot's Value. This
				// class does not compare it with the registered width of 8.
				base.Attributes["AssessmentNumber"].Value = value;
			}
		}
		/// <summary>
		/// The ClaimReferenceNumber attribute.
		/// </summary>
		public string ClaimReferenceNumber
		{
			get
			{
				return base.Attributes["ClaimReferenceNumber"].Value as string;
			}
			set
			{
				base.Attributes["ClaimReferenceNumber"].Value = value;
			}
		}
		/// <summary>
		/// The CofreMatchDate attribute.
		/// </summary>
		public System.DateTime CofreMatchDate
		{
			get
			{
				// Unlike the string getters, this is an unboxing cast with no fallback. A null or
				// non-DateTime stored value makes the read throw instead of returning a default.
				// The same holds for every DateTime, int, bool, double, Int64 and enum getter
				// below.
				return ((System.DateTime)(base.Attributes["CofreMatchDate"].Value));
			}
			set
			{
				base.Attributes["CofreMatchDate"].Value = value;
			}
		}
		/// <summary>
		/// The CofreReference attribute.
		/// </summary>
		public string CofreReference
		{
			get
			{
				return base.Attributes["CofreReference"].Value as string;
			}
			set
			{
				base.Attributes["CofreReference"].Value = value;
			}
		}
		/// <summary>
		/// The CompanyCode attribute.
		/// </summary>
		public string CompanyCode
		{
			get
			{
				return base.Attributes["CompanyCode"].Value as string;
			}
			set
			{
				base.Attributes["CompanyCode"].Value = value;
			}
		}
		/// <summary>
		/// The CountryState attribute.
		/// </summary>
		public string CountryState
		{
			get
			{
				return base.Attributes["CountryState"].Value as string;
			}
			set
			{
				base.Attributes["CountryState"].Value = value;
			}
		}
		/// <summary>
		/// The CreationDate attribute.
		/// </summary>
		public System.DateTime CreationDate
		{
			get
			{
				return ((System.DateTime)(base.Attributes["CreationDate"].Value));
			}
			set
			{
				base.Attributes["CreationDate"].Value = value;
			}
		}
		/// <summary>
		/// The InternalReference attribute.
		/// </summary>
		public string InternalReference
		{
			get
			{
				return base.Attributes["InternalReference"].Value as string;
			}
			set
			{
				base.Attributes["InternalReference"].Value = value;
			}
		}
		/// <summary>
		/// The InternalValidation attribute.
		/// </summary>
		public int InternalValidation
		{
			get
			{
				return ((int)(base.Attributes["InternalValidation"].Value));
			}
			set
			{
				base.Attributes["InternalValidation"].Value = value;
			}
		}
		/// <summary>
		/// The ManufacturerText attribute.
		/// </summary>
		public string ManufacturerText
		{
			get
			{
				return base.Attributes["ManufacturerText"].Value as string;
			}
			set
			{
				base.Attributes["ManufacturerText"].Value = value;
			}
		}
		/// <summary>
		/// The ModelText attribute.
		/// </summary>
		public string ModelText
		{
			get
			{
				return base.Attributes["ModelText"].Value as string;
			}
			set
			{
				base.Attributes["ModelText"].Value = value;
			}
		}
		/// <summary>
		/// The OracleMXID attribute.
		/// </summary>
		public string OracleMXID
		{
			get
			{
				return base.Attributes["OracleMXID"].Value as string;
			}
			set
			{
				base.Attributes["OracleMXID"].Value = value;
			}
		}
		/// <summary>
		/// The Origen attribute.
		/// </summary>
		public string Origen
		{
			get
			{
				return base.Attributes["Origen"].Value as string;
			}
			set
			{
				base.Attributes["Origen"].Value = value;
			}
		}
		/// <summary>
		/// The OtherReference attribute.
		/// </summary>
		public string OtherReference
		{
			get
			{
				return base.Attributes["OtherReference"].Value as string;
			}
			set
			{
				base.Attributes["OtherReference"].Value = value;
			}
		}
		/// <summary>
		/// The Plate attribute.
		/// </summary>
		public string Plate
		{
			get
			{
				return base.Attributes["Plate"].Value as string;
			}
			set
			{
				base.Attributes["Plate"].Value = value;
			}
		}
		/// <summary>
		/// The RFC attribute.
		/// </summary>
		public string RFC
		{
			get
			{
				return base.Attributes["RFC"].Value as string;
			}
			set
			{
				base.Attributes["RFC"].Value = value;
			}
		}
		/// <summary>
		/// The SendingInternalMail attribute.
		/// </summary>
		public bool SendingInternalMail
		{
			get
			{
				// The bool cast has no null fallback, so if the stored value is null the read
				// throws where a string field would give null.
				return ((bool)(base.Attributes["SendingInternalMail"].Value));
			}
			set
			{
				base.Attributes["SendingInternalMail"].Value = value;
			}
		}
		/// <summary>
		/// The SendingMail attribute.
		/// </summary>
		public bool SendingMail
		{
			get
			{
				return ((bool)(base.Attributes["SendingMail"].Value));
			}
			set
			{
				base.Attributes["SendingMail"].Value = value;
			}
		}
		/// <summary>
		/// The StatusCofre attribute.
		/// </summary>
		public StatusCofreEnum StatusCofre
		{
			get
			{
				// The stored number is cast straight to StatusCofreEnum, and the cast does not
				// check that it names a defined member.
				return ((StatusCofreEnum)(base.Attributes["StatusCofre"].Value));
			}
			set
			{
				base.Attributes["StatusCofre"].Value = value;
			}
		}
		/// <summary>
		/// The StatusOcra attribute.
		/// </summary>
		public StatusOcraEnum StatusOcra
		{
			get
			{
				return ((StatusOcraEnum)(base.Attributes["StatusOcra"].Value));
			}
			set
			{
				base.Attributes["StatusOcra"].Value = value;
			}
		}
		/// <summary>
		/// The SubModelText attribute.
		/// </summary>
		public string SubModelText
		{
			get
			{
				return base.Attributes["SubModelText"].Value as string;
			}
			set
			{
				base.Attributes["SubModelText"].Value = value;
			}
		}
		/// <summary>
		/// The SystemName attribute.
		/// </summary>
		public string SystemName
		{
			get
			{
				return base.Attributes["SystemName"].Value as string;
			}
			set
			{
				base.Attributes["SystemName"].Value = value;
			}
		}
		/// <summary>
		/// The TheftDate attribute.
		/// </summary>
		public System.DateTime TheftDate
		{
			get
			{
				return ((System.DateTime)(base.Attributes["TheftDate"].Value));
			}
			set
			{
				base.Attributes["TheftDate"].Value = value;
			}
		}
		/// <summary>
		/// The Total attribute.
		/// </summary>
		public double Total
		{
			get
			{
				// Total is read as a double, so a value stored in the slot as decimal or float
				// would not unbox here.
				return ((double)(base.Attributes["Total"].Value));
			}
			set
			{
				base.Attributes["Total"].Value = value;
			}
		}
		/// <summary>
		/// The UserGroup attribute.
		/// </summary>
		public string UserGroup
		{
			get
			{
				return base.Attributes["UserGroup"].Value as string;
			}
			set
			{
				base.Attributes["UserGroup"].Value = value;
			}
		}
		/// <summary>
		/// The UserID attribute.
		/// </summary>
		public string UserID
		{
			get
			{
				return base.Attributes["UserID"].Value as string;
			}
			set
			{
				base.Attributes["UserID"].Value = value;
			}
		}
		/// <summary>
		/// The UserLastName attribute.
		/// </summary>
		public string UserLastName
		{
			get
			{
				return base.Attributes["UserLastName"].Value as string;
			}
			set
			{
				base.Attributes["UserLastName"].Value = value;
			}
		}
		/// <summary>
		/// The UserName attribute.
		/// </summary>
		public string UserName
		{
			get
			{
				return base.Attributes["UserName"].Value as string;
			}
			set
			{
				base.Attributes["UserName"].Value = value;
			}
		}
		/// <summary>
		/// The UserRole attribute.
		/// </summary>
		public string UserRole
		{
			get
			{
				return base.Attributes["UserRole"].Value as string;
			}
			set
			{
				base.Attributes["UserRole"].Value = value;
			}
		}
		/// <summary>
		/// The ValidationNumber attribute.
		/// </summary>
		public Int64 ValidationNumber
		{
			get
			{
				// The slot is registered as Int64, and unboxing does not widen. For example, a
				// boxed Int32 holding 5 fails this cast with InvalidCastException, while 5L
				// written through the setter reads back as 5.
				return ((Int64)(base.Attributes["ValidationNumber"].Value));
			}
			set
			{
				base.Attributes["ValidationNumber"].Value = value;
			}
		}
		/// <summary>
		/// The VIN attribute.
		/// </summary>
		public string VIN
		{
			get
			{
				return base.Attributes["VIN"].Value as string;
			}
			set
			{
				base.Attributes["VIN"].Value = value;
			}
		}
		/// <summary>
		/// The WAN attribute.
		/// </summary>
		public string WAN
		{
			get
			{
				return base.Attributes["WAN"].Value as string;
			}
			set
			{
				base.Attributes["WAN"].Value = value;
			}
		}
		/// <summary>
		/// The WPCode attribute.
		/// </summary>
		public Int64 WPCode
		{
			get
			{
				return ((Int64)(base.Attributes["WPCode"].Value));
			}
			set
			{
				base.Attributes["WPCode"].Value = value;
			}
		}

		/// <summary>
		/// Many-to-One Association TerminalId.
		/// </summary>        
		public TerminalId TerminalId
		{
			get
			{
				// AsObject is cast to TerminalId with a reference cast, so a null passes through
				// as null and an object of another type throws InvalidCastException.
				return (TerminalId)base.Associated["TerminalId"].AsObject;
			}
			set
			{
				// Writing goes through the list view of the same TerminalId slot and passes the
				// new object to Replace, while reading uses the single-object view.
				base.Associated["TerminalId"].AsList.Replace(value);
			}
		}
		/// <summary>
		/// Many-to-Zero/One Association AeeBusRole.
		/// </summary>        
		public AeeBusRole USERCOMPANY
		{
			get
			{
				// Reads the USERCOMPANY key rather than a key named after the AeeBusRole type.
				// This is how this link and COMPANY stay apart while sharing a type.
				return (AeeBusRole)base.Associated["USERCOMPANY"].AsObject;
			}
            set
            {
                base.Associated["USERCOMPANY"].AsList.Replace(value);
            }
        }
		/// <summary>
		/// Many-to-Zero/One Association AeeBusRole.
		/// </summary>        
		public AeeBusRole COMPANY
		{
			get
			{
				// Uses the same AsObject read and AsList.Replace write as USERCOMPANY, under the
				// COMPANY key. Swapping the two keys would silently exchange the two roles.
				return (AeeBusRole)base.Associated["COMPANY"].AsObject;
			}
            set
            {
                base.Associated["COMPANY"].AsList.Replace(value);
            }
        }
	}
}
