/*
 * Holds a code string and a description string in the base class's Attributes collection, sized 10
 * and 200. Its two AssociationAttribute declarations, toward WorkProviderMessages and
 * MailAssessorResponse, carry the flag false and have no property or name constant in this class.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderMessage</summary>
	[PersistenceInfo("OBID", "WPMESG", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderMessage","WorkProviderMessages",1, AggregationType.Composite, false)]
	[AssociationAttribute("WorkProviderMessage","MailAssessorResponse",1, AggregationType.Composite, false)]
	[Serializable]
	public class WorkProviderMessage	: DocumentEntity
	{
		#region is null

		private WorkProviderMessageIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderMessageIsNull IsNull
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
			// Both attributes are strings, so each getter uses as string and yields null instead
			// of throwing when the stored value is null or not a string.
			AddAttributeInfo(Attribute.Code, 10, typeof(string));
			AddAttributeInfo(Attribute.Description, 200, typeof(string));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Code attribute name</summary>
			public const string Code = "Code";

			/// <summary>Description attribute name</summary>
			public const string Description = "Description";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderMessage() 
		{
			InitialiseAttributes();

			// Built after registration, so the helper is handed a collection with both entries
			// present.
			m_IsNull = new WorkProviderMessageIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Code attribute value</summary>
		public string Code
		{
			get{ return Attributes[Attribute.Code].Value as string;}
			set{ Attributes[Attribute.Code].Value = value;}
		}

		/// <summary>Description attribute value</summary>
		public string Description
		{
			get{ return Attributes[Attribute.Description].Value as string;}
			set{ Attributes[Attribute.Description].Value = value;}
		}
		#endregion

	}
}
