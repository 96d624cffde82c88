using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Encapsulate helper methods to cheaply evaluate an entity
	/// as being null
	/// </summary>
	[Serializable]
	public class IsNullHelper
	{
		protected AttributeHashtable m_Attributes;
		public IsNullHelper(AttributeHashtable attributes)
		{
			m_Attributes = attributes;
		}

		// The form the IsNull classes nested in the entity files use: one helper for one attribute's value.
		private object m_Value;
		public IsNullHelper(object value)
		{
			m_Value = value;
		}
	}
}
