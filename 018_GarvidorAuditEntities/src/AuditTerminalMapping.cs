/*
 * Defines a persisted entity pairing an InboundTerminalId string with an AliasTerminalId string,
 * both registered with 8 and held in the base Attributes collection. It declares no associations,
 * and nothing in it checks that either value is set or that the two differ.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[PersistenceInfo("OBID", "AUTMAP", "DSL_AUDIT")]
	[Serializable()]
	public class AuditTerminalMapping : DocumentEntity
	{				
		private AuditTerminalMappingIsNull m_IsNull;
		
		public AuditTerminalMappingIsNull IsNull 
		{ 
			get { return m_IsNull; }
		}
		
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.InboundTerminalId, 8, typeof (string));
			base.AddAttributeInfo(Attribute.AliasTerminalId, 8, typeof (string));

		}
		
		public AuditTerminalMapping()
		{
			InitialiseAttributes();
			m_IsNull = new AuditTerminalMappingIsNull(base.Attributes);
		}

		public static class Attribute
		{
			public const string InboundTerminalId = "InboundTerminalId";
			public const string AliasTerminalId = "AliasTerminalId";

		}

		/// <summary>
		/// Both accessors read with 'as string', so an unset value comes back as null rather than
		/// throwing.
		/// </summary>
		public string InboundTerminalId
		{
			get
			{
				return Attributes["InboundTerminalId"].Value as string;
			}
			set
			{
				Attributes["InboundTerminalId"].Value = value;
			}
		}

		public string AliasTerminalId
		{
			get
			{
				return Attributes["AliasTerminalId"].Value as string;
			}
			set
			{
				Attributes["AliasTerminalId"].Value = value;
			}
		}
	}
}
