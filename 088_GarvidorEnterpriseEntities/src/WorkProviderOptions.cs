/*
 * Gathers twenty-three settings in the base class's Attributes collection: eleven booleans, four
 * integers, two doubles, five strings and one UserCodeTypeEnum. The constructor registers every
 * setting through InitialiseAttributes and then builds the IsNull helper over the filled
 * collection. Each property is a thin typed view of one entry, keyed by a constant from the nested
 * Attribute class. Two AssociationAttribute declarations, toward WorkProvider and LogonData, are
 * flagged false and have no property here.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderOptions</summary>
	[PersistenceInfo("OBID", "USRCDE", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderOptions","WorkProvider",1, AggregationType.None, false)]
	[AssociationAttribute("WorkProviderOptions","LogonData",1, AggregationType.Composite, false)]
	[Serializable]
	public class WorkProviderOptions	: DocumentEntity
	{
		#region is null

		/// <summary>
		/// Set once in the constructor; the getter returns the same helper every time.
		/// </summary>
		private WorkProviderOptionsIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderOptionsIsNull IsNull
		{
			get 
			{ 
				return m_IsNull;
			}
		}

		#endregion

		//--------------------------------------------------------------------------

		#region Attributes names
		private void InitialiseAttributes()
		{
			// Names are registered alphabetically. The properties below reach each entry by name
			// through the same constants, so a renamed constant changes both the registration key
			// and the lookup key together.
			AddAttributeInfo(Attribute.AllowAssessmentCreation, 0, typeof(bool));
			AddAttributeInfo(Attribute.AttachmentMaxCount, 0, typeof(int));
			AddAttributeInfo(Attribute.AttachmentMaxSize, 0, typeof(int));
			AddAttributeInfo(Attribute.AttachmentRestrictMime, 0, typeof(bool));
			AddAttributeInfo(Attribute.AttachmentRestrictType, 0, typeof(bool));
			AddAttributeInfo(Attribute.AuthLevel, 0, typeof(int));
			AddAttributeInfo(Attribute.AutoName, 0, typeof(bool));
			// BSPrefix gets size 5 here, much smaller than the 255 that WorkProviderModel uses for
			// its BSPrefix attribute.
			AddAttributeInfo(Attribute.BSPrefix, 5, typeof(string));
			// The four LabelAdmin strings share size 50 and are registered as separate entries A
			// to D.
			AddAttributeInfo(Attribute.LabelAdminA, 50, typeof(string));
			AddAttributeInfo(Attribute.LabelAdminB, 50, typeof(string));
			AddAttributeInfo(Attribute.LabelAdminC, 50, typeof(string));
			AddAttributeInfo(Attribute.LabelAdminD, 50, typeof(string));
			AddAttributeInfo(Attribute.MandateVINRegSearch, 0, typeof(bool));
			AddAttributeInfo(Attribute.ManualEstimateEnabled, 0, typeof(bool));
			// PearlescentUpliftPcnt and WriteOffPercentage are the only double attributes, and
			// their getters unbox to double. An entry holding a boxed int, such as 5 written
			// straight into Attributes, throws InvalidCastException. Setting the property to 5
			// instead stores 5.0, which reads back fine.
			AddAttributeInfo(Attribute.PearlescentUpliftPcnt, 0, typeof(double));
			AddAttributeInfo(Attribute.PearlRateEditAllowed, 0, typeof(bool));
			AddAttributeInfo(Attribute.ReferenceSequence, 0, typeof(int));
			AddAttributeInfo(Attribute.SignatureEnabled, 0, typeof(bool));
			AddAttributeInfo(Attribute.UseAuthLevel, 0, typeof(bool));
			AddAttributeInfo(Attribute.UseBSPrefix, 0, typeof(bool));
			// UserType is the one enum attribute; its getter unboxes to UserCodeTypeEnum.
			AddAttributeInfo(Attribute.UserType, 0, typeof(UserCodeTypeEnum));
			AddAttributeInfo(Attribute.WriteOffIndEnabled, 0, typeof(bool));
			AddAttributeInfo(Attribute.WriteOffPercentage, 0, typeof(double));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>AllowAssessmentCreation attribute name</summary>
			public const string AllowAssessmentCreation = "AllowAssessmentCreation";

			/// <summary>AttachmentMaxCount attribute name</summary>
			public const string AttachmentMaxCount = "AttachmentMaxCount";

			/// <summary>AttachmentMaxSize attribute name</summary>
			public const string AttachmentMaxSize = "AttachmentMaxSize";

			/// <summary>AttachmentRestrictMime attribute name</summary>
			public const string AttachmentRestrictMime = "AttachmentRestrictMime";

			/// <summary>AttachmentRestrictType attribute name</summary>
			public const string AttachmentRestrictType = "AttachmentRestrictType";

			/// <summary>AuthLevel attribute name</summary>
			public const string AuthLevel = "AuthLevel";

			/// <summary>AutoName attribute name</summary>
			public const string AutoName = "AutoName";

			/// <summary>BSPrefix attribute name</summary>
			public const string BSPrefix = "BSPrefix";

			/// <summary>LabelAdminA attribute name</summary>
			public const string LabelAdminA = "LabelAdminA";

			/// <summary>LabelAdminB attribute name</summary>
			public const string LabelAdminB = "LabelAdminB";

			/// <summary>LabelAdminC attribute name</summary>
			public const string LabelAdminC = "LabelAdminC";

			/// <summary>LabelAdminD attribute name</summary>
			public const string LabelAdminD = "LabelAdminD";

			/// <summary>MandateVINRegSearch attribute name</summary>
			public const string MandateVINRegSearch = "MandateVINRegSearch";

			/// <summary>ManualEstimateEnabled attribute name</summary>
			public const string ManualEstimateEnabled = "ManualEstimateEnabled";

			/// <summary>PearlescentUpliftPcnt attribute name</summary>
			public const string PearlescentUpliftPcnt = "PearlescentUpliftPcnt";

			/// <summary>PearlRateEditAllowed attribute name</summary>
			public const string PearlRateEditAllowed = "PearlRateEditAllowed";

			/// <summary>ReferenceSequence attribute name</summary>
			public const string ReferenceSequence = "ReferenceSequence";

			/// <summary>SignatureEnabled attribute name</summary>
			public const string SignatureEnabled = "SignatureEnabled";

			/// <summary>UseAuthLevel attribute name</summary>
			public const string UseAuthLevel = "UseAuthLevel";

			/// <summary>UseBSPrefix attribute name</summary>
			public const string UseBSPrefix = "UseBSPrefix";

			/// <summary>UserType attribute name</summary>
			public const string UserType = "UserType";

			/// <summary>WriteOffIndEnabled attribute name</summary>
			public const string WriteOffIndEnabled = "WriteOffIndEnabled";

			/// <summary>WriteOffPercentage attribute name</summary>
			public const string WriteOffPercentage = "WriteOffPercentage";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderOptions() 
		{
			// Runs before the helper is built, so all twenty-three entries exist when the
			// collection is passed to it.
			InitialiseAttributes();

			// Takes the same Attributes instance that the properties read and write.
			m_IsNull = new WorkProviderOptionsIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>AllowAssessmentCreation attribute value</summary>
		public bool AllowAssessmentCreation
		{
			// Like every bool and int getter here, this unboxes directly, so it throws when the
			// stored value is null instead of yielding false or 0.
			get{ return (bool)Attributes[Attribute.AllowAssessmentCreation].Value;}
			set{ Attributes[Attribute.AllowAssessmentCreation].Value = value;}
		}

		/// <summary>AttachmentMaxCount attribute value</summary>
		public int AttachmentMaxCount
		{
			get{ return (int)Attributes[Attribute.AttachmentMaxCount].Value;}
			// Stores the int boxed, as given: neither accessor checks the range, so 0 or a
			// negative count is stored unchanged.
			set{ Attributes[Attribute.AttachmentMaxCount].Value = value;}
		}

		/// <summary>AttachmentMaxSize attribute value</summary>
		public int AttachmentMaxSize
		{
			get{ return (int)Attributes[Attribute.AttachmentMaxSize].Value;}
			// As with the count, any int is accepted as is by this pair of accessors.
			set{ Attributes[Attribute.AttachmentMaxSize].Value = value;}
		}

		/// <summary>AttachmentRestrictMime attribute value</summary>
		public bool AttachmentRestrictMime
		{
			get{ return (bool)Attributes[Attribute.AttachmentRestrictMime].Value;}
			set{ Attributes[Attribute.AttachmentRestrictMime].Value = value;}
		}

		/// <summary>AttachmentRestrictType attribute value</summary>
		public bool AttachmentRestrictType
		{
			get{ return (bool)Attributes[Attribute.AttachmentRestrictType].Value;}
			set{ Attributes[Attribute.AttachmentRestrictType].Value = value;}
		}

		/// <summary>AuthLevel attribute value</summary>
		public int AuthLevel
		{
			get{ return (int)Attributes[Attribute.AuthLevel].Value;}
			set{ Attributes[Attribute.AuthLevel].Value = value;}
		}

		/// <summary>AutoName attribute value</summary>
		public bool AutoName
		{
			get{ return (bool)Attributes[Attribute.AutoName].Value;}
			set{ Attributes[Attribute.AutoName].Value = value;}
		}

		/// <summary>BSPrefix attribute value</summary>
		public string BSPrefix
		{
			// Returns null, not an exception, when the entry is null or holds a non-string.
			get{ return Attributes[Attribute.BSPrefix].Value as string;}
			set{ Attributes[Attribute.BSPrefix].Value = value;}
		}

		/// <summary>LabelAdminA attribute value</summary>
		public string LabelAdminA
		{
			// The LabelAdmin getters all use as string, so each returns null rather than throwing
			// for a missing value.
			get{ return Attributes[Attribute.LabelAdminA].Value as string;}
			set{ Attributes[Attribute.LabelAdminA].Value = value;}
		}

		/// <summary>LabelAdminB attribute value</summary>
		public string LabelAdminB
		{
			get{ return Attributes[Attribute.LabelAdminB].Value as string;}
			set{ Attributes[Attribute.LabelAdminB].Value = value;}
		}

		/// <summary>LabelAdminC attribute value</summary>
		public string LabelAdminC
		{
			get{ return Attributes[Attribute.LabelAdminC].Value as string;}
			set{ Attributes[Attribute.LabelAdminC].Value = value;}
		}

		/// <summary>LabelAdminD attribute value</summary>
		public string LabelAdminD
		{
			get{ return Attributes[Attribute.LabelAdminD].Value as string;}
			set{ Attributes[Attribute.LabelAdminD].Value = value;}
		}

		/// <summary>MandateVINRegSearch attribute value</summary>
		public bool MandateVINRegSearch
		{
			get{ return (bool)Attributes[Attribute.MandateVINRegSearch].Value;}
			set{ Attributes[Attribute.MandateVINRegSearch].Value = value;}
		}

		/// <summary>ManualEstimateEnabled attribute value</summary>
		public bool ManualEstimateEnabled
		{
			get{ return (bool)Attributes[Attribute.ManualEstimateEnabled].Value;}
			set{ Attributes[Attribute.ManualEstimateEnabled].Value = value;}
		}

		/// <summary>PearlescentUpliftPcnt attribute value</summary>
		public double PearlescentUpliftPcnt
		{
			// Worked case: after PearlescentUpliftPcnt = 12.5, the entry holds a boxed double 12.5
			// and this getter returns 12.5; no scaling is applied between the stored and returned
			// value.
			get{ return (double)Attributes[Attribute.PearlescentUpliftPcnt].Value;}
			set{ Attributes[Attribute.PearlescentUpliftPcnt].Value = value;}
		}

		/// <summary>PearlRateEditAllowed attribute value</summary>
		public bool PearlRateEditAllowed
		{
			get{ return (bool)Attributes[Attribute.PearlRateEditAllowed].Value;}
			set{ Attributes[Attribute.PearlRateEditAllowed].Value = value;}
		}

		/// <summary>ReferenceSequence attribute value</summary>
		public int ReferenceSequence
		{
			// ReferenceSequence is stored and returned as given; this accessor does not increment
			// it.
			get{ return (int)Attributes[Attribute.ReferenceSequence].Value;}
			set{ Attributes[Attribute.ReferenceSequence].Value = value;}
		}

		/// <summary>SignatureEnabled attribute value</summary>
		public bool SignatureEnabled
		{
			get{ return (bool)Attributes[Attribute.SignatureEnabled].Value;}
			set{ Attributes[Attribute.SignatureEnabled].Value = value;}
		}

		/// <summary>UseAuthLevel attribute value</summary>
		public bool UseAuthLevel
		{
			get{ return (bool)Attributes[Attribute.UseAuthLevel].Value;}
			set{ Attributes[Attribute.UseAuthLevel].Value = value;}
		}

		/// <summary>UseBSPrefix attribute value</summary>
		public bool UseBSPrefix
		{
			get{ return (bool)Attributes[Attribute.UseBSPrefix].Value;}
			set{ Attributes[Attribute.UseBSPrefix].Value = value;}
		}

		/// <summary>UserType attribute value</summary>
		public UserCodeTypeEnum UserType
		{
			// Throws if the entry is null or holds a boxed value of an unrelated type, such as a
			// string.
			get{ return (UserCodeTypeEnum)Attributes[Attribute.UserType].Value;}
			set{ Attributes[Attribute.UserType].Value = value;}
		}

		/// <summary>WriteOffIndEnabled attribute value</summary>
		public bool WriteOffIndEnabled
		{
			get{ return (bool)Attributes[Attribute.WriteOffIndEnabled].Value;}
			set{ Attributes[Attribute.WriteOffIndEnabled].Value = value;}
		}

		/// <summary>WriteOffPercentage attribute value</summary>
		public double WriteOffPercentage
		{
			get{ return (double)Attributes[Attribute.WriteOffPercentage].Value;}
			// The setter boxes the double as given, for example 0.15 or 15, with no conversion
			// between fraction and percent.
			set{ Attributes[Attribute.WriteOffPercentage].Value = value;}
		}
		#endregion

	}
}
