/*
 * Holds six attributes in the base class's Attributes collection: two booleans, three strings
 * sized 255 and a Guid. Unlike the other entity classes here, it carries no PersistenceInfo
 * attribute. It has only one AssociationAttribute, toward CompanyModel, flagged false and with no
 * property here. The constructor registers the attributes and then builds the IsNull helper over
 * them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderModel</summary>
	[AssociationAttribute("WorkProviderModel","CompanyModel",1, AggregationType.None, false)]
	[Serializable]
	public class WorkProviderModel	: DocumentEntity
	{
		#region is null

		private WorkProviderModelIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderModelIsNull IsNull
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
			AddAttributeInfo(Attribute.AllowAssessmentCreation, 0, typeof(bool));
			// BSPrefix is sized 255 here, while WorkProviderOptions registers an attribute of the
			// same name with size 5.
			AddAttributeInfo(Attribute.BSPrefix, 255, typeof(string));
			AddAttributeInfo(Attribute.UseBSPrefix, 0, typeof(bool));
			AddAttributeInfo(Attribute.WorkProviderCode, 255, typeof(string));
			AddAttributeInfo(Attribute.WorkProviderName, 255, typeof(string));
			// The Guid is a value type, so like the bool attributes it is given size 0 and is read
			// by unboxing.
			AddAttributeInfo(Attribute.WorkProviderOBID, 0, typeof(Guid));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>AllowAssessmentCreation attribute name</summary>
			public const string AllowAssessmentCreation = "AllowAssessmentCreation";

			/// <summary>BSPrefix attribute name</summary>
			public const string BSPrefix = "BSPrefix";

			/// <summary>UseBSPrefix attribute name</summary>
			public const string UseBSPrefix = "UseBSPrefix";

			/// <summary>WorkProviderCode attribute name</summary>
			public const string WorkProviderCode = "WorkProviderCode";

			/// <summary>WorkProviderName attribute name</summary>
			public const string WorkProviderName = "WorkProviderName";

			/// <summary>WorkProviderOBID attribute name</summary>
			public const string WorkProviderOBID = "WorkProviderOBID";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderModel() 
		{
			InitialiseAttributes();

			m_IsNull = new WorkProviderModelIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>AllowAssessmentCreation attribute value</summary>
		public bool AllowAssessmentCreation
		{
			// Unboxes, so a null entry throws NullReferenceException rather than returning false.
			get{ return (bool)Attributes[Attribute.AllowAssessmentCreation].Value;}
			set{ Attributes[Attribute.AllowAssessmentCreation].Value = value;}
		}

		/// <summary>BSPrefix attribute value</summary>
		public string BSPrefix
		{
			get{ return Attributes[Attribute.BSPrefix].Value as string;}
			set{ Attributes[Attribute.BSPrefix].Value = value;}
		}

		/// <summary>UseBSPrefix attribute value</summary>
		public bool UseBSPrefix
		{
			get{ return (bool)Attributes[Attribute.UseBSPrefix].Value;}
			set{ Attributes[Attribute.UseBSPrefix].Value = value;}
		}

		/// <summary>WorkProviderCode attribute value</summary>
		public string WorkProviderCode
		{
			get{ return Attributes[Attribute.WorkProviderCode].Value as string;}
			set{ Attributes[Attribute.WorkProviderCode].Value = value;}
		}

		/// <summary>WorkProviderName attribute value</summary>
		public string WorkProviderName
		{
			get{ return Attributes[Attribute.WorkProviderName].Value as string;}
			set{ Attributes[Attribute.WorkProviderName].Value = value;}
		}

		/// <summary>WorkProviderOBID attribute value</summary>
		public Guid WorkProviderOBID
		{
			// Throws if the entry is null or holds a boxed type other than Guid, for example a
			// string holding the Guid's text.
			get{ return (Guid)Attributes[Attribute.WorkProviderOBID].Value;}
			set{ Attributes[Attribute.WorkProviderOBID].Value = value;}
		}
		#endregion

	}
}
