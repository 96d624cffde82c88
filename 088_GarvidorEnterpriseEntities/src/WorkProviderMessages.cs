/*
 * Pairs an active flag and a 25-sized message type with one WorkProviderMessage held through the
 * base class's Associated collection. The WorkProviderMessage association is declared Composite
 * with the flag true and has a property. The association toward WorkProvider is declared with
 * false and has none. The constructor registers the two attributes before building the IsNull
 * helper over them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderMessages</summary>
	[PersistenceInfo("OBID", "WPMSGS", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderMessage","WorkProviderMessage",1, AggregationType.Composite, true)]
	[AssociationAttribute("WorkProviderMessages","WorkProvider",1, AggregationType.None, false)]
	[Serializable]
	public class WorkProviderMessages	: DocumentEntity
	{
		#region is null

		private WorkProviderMessagesIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderMessagesIsNull IsNull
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
			// IsActive is a bool with size 0; its getter unboxes, so it throws if the entry holds
			// null.
			AddAttributeInfo(Attribute.IsActive, 0, typeof(bool));
			AddAttributeInfo(Attribute.MessageType, 25, typeof(string));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>IsActive attribute name</summary>
			public const string IsActive = "IsActive";

			/// <summary>MessageType attribute name</summary>
			public const string MessageType = "MessageType";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Association names
		/// <summary>Associations names container</summary>
		public static class Association
		{
			/// <summary>WorkProviderMessage association name</summary>
			public const string WorkProviderMessage = "WorkProviderMessage";

		}
		#endregion

		//--------------------------------------------------------------------------

		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderMessages() 
		{
			// Populates Attributes first; IsNull is then constructed from that collection.
			InitialiseAttributes();

			m_IsNull = new WorkProviderMessagesIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>IsActive attribute value</summary>
		public bool IsActive
		{
			get{ return (bool)Attributes[Attribute.IsActive].Value;}
			set{ Attributes[Attribute.IsActive].Value = value;}
		}

		/// <summary>MessageType attribute value</summary>
		public string MessageType
		{
			get{ return Attributes[Attribute.MessageType].Value as string;}
			set{ Attributes[Attribute.MessageType].Value = value;}
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Associations

		/// <summary>WorkProviderMessage association value</summary>
		public WorkProviderMessage WorkProviderMessage 
		{
			// Returns null when the entry's object is null and throws InvalidCastException when it
			// holds some other entity type; setting replaces through the association's list view.
			get { return (WorkProviderMessage)Associated[Association.WorkProviderMessage].AsObject; }
			set { Associated[Association.WorkProviderMessage].AsList.Replace(value); }
		}
		#endregion

	}
}
