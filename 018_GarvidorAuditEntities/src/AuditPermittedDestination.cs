/*
 * Holds a single TerminalId string, registered with 8 as its second argument, and has no
 * associations. The getter returns null when the attribute holds nothing or holds a non-string.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// Routing
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID", "APDEST", "DSL_AUDIT")]
	public class AuditPermittedDestination: DocumentEntity
	{
		private AuditPermittedDestinationIsNull m_IsNull;
		public AuditPermittedDestinationIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("TerminalId", 8, typeof(string));
		}
		public AuditPermittedDestination(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditPermittedDestinationIsNull(Attributes);
		}
		// attribute accesor properties
		public string  TerminalId
		{
			get { return  Attributes["TerminalId"].Value as string; }
			set { Attributes["TerminalId"].Value = value; }
		}
		
		//attribute names
		public static class Attribute
		{
			/// <summary>
			/// This must equal the key passed to AddAttributeInfo and used by the indexer in
			/// TerminalId.
			/// </summary>
			public const string TerminalId = "TerminalId";

		}
	}
}
