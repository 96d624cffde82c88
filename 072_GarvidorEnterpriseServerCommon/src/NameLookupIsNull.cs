using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an NameLookup entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class NameLookupIsNull :IsNullHelper
	{
		public NameLookupIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Application
		{
			get { return (m_Attributes["Application"].Value == null);}
		}
		public bool NameText
		{
			get { return (m_Attributes["NameText"].Value == null);}
		}
	}
}
