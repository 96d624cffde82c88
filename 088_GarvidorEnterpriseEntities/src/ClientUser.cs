/*
 * Defines a record type that adds no attributes or links of its own to DocumentEntity. Its
 * constructor only builds the IsNull helper over the inherited Attributes collection.
 */
namespace Garvidor.Enterprise.Entities
{
	#region Using Directives


	using System;

	using Garvidor.Common.BaseEntities;

	#endregion

	[ Serializable ]
	public class ClientUser
		: DocumentEntity
	{
		private ClientUserIsNull m_IsNull;
		public ClientUserIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#region Initialisation

		private void InitialiseAttributes()
		{
		}

		public ClientUser() : base ()
		{
			// Initialise Attributes
			this.InitialiseAttributes();

			// Initialise Nulls
			m_IsNull = new ClientUserIsNull( Attributes );
		}

		#endregion
	}
}
