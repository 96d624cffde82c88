/*
 * Stores a pool-id function text of up to 200 characters with a 255-character description. It has
 * no associations and no value-type fields, so both getters return null rather than throwing when
 * a value is unset.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFPoolIdFunction

	[Serializable, PersistenceInfo("OBID", "WFPLIF", "WorkFlowPackage")]
	public class WFPoolIdFunction : DocumentEntity
	{
		// properties
		private WFPoolIdFunctionIsNull	m_IsNull;
		public WFPoolIdFunctionIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 255, typeof(string));

			// Same size of 200 as the PoolIdFunction field registered on WFRules.
			AddAttributeInfo("PoolIdFunction", 200, typeof(string));
		}

		// constructor
		public WFPoolIdFunction()
		{
			InitialiseAttributes();
			m_IsNull		= new WFPoolIdFunctionIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string Description = "Description";

			public const string PoolIdFunction = "PoolIdFunction";
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			// The setter stores whatever string it is given, null included; this class does no
			// length check against 255.
			set	{ Attributes[Attribute.Description].Value = value; }
		}

		public string PoolIdFunction
		{
			get { return Attributes[Attribute.PoolIdFunction].Value as string; }
			set	{ Attributes[Attribute.PoolIdFunction].Value = value; }
		}
	}
}
