/*
 * Defines a persisted record that registers no attributes of its own and links to one AuthDocument
 * through the inherited Associated store. The constructor builds the IsNull helper over the
 * inherited Attributes collection. The AuthDocument property reads and replaces that link through
 * the key in the nested Association class.
 */
namespace Garvidor.Enterprise.Entities
{
	#region Using Directives


	using System;

	using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

	#endregion

	[Serializable]
	[PersistenceInfo( "OBID", "CPREDO", "ADMIN_NET" )]
	[Association( "CmpReasonDocument", "CompanyReason",
				  1, AggregationType.None, false )]
	[Association( "AuthDocument", "AuthDocument",
				  1, AggregationType.Association, true )]
	public class CmpReasonDocument
		: DocumentEntity
	{
		private CmpReasonDocumentIsNull m_IsNull;
		public CmpReasonDocumentIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#region Initialisation

		private void InitialiseAttributes()
		{
		}

		public CmpReasonDocument() : base ()
		{
			// Initialise Attributes
			this.InitialiseAttributes();

			// Initialise Nulls
			m_IsNull = new CmpReasonDocumentIsNull( Attributes );
		}

		#endregion

		#region Associations

		public AuthDocument AuthDocument
		{
			get
			{
				// A null link comes back as null, while a linked object of any other type throws
				// InvalidCastException.
				return (AuthDocument) Associated[ Association.AuthDocument ].AsObject;
			}
			set
			{
				Associated[ Association.AuthDocument ].AsList.Replace( value );
			}
		}

		public static class Association
		{
			public const string AuthDocument = "AuthDocument";
		}

		#endregion
	}
}
