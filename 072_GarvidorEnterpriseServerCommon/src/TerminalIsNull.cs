using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an Terminal entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class TerminalIsNull :IsNullHelper
	{
		public TerminalIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool TerminalID
		{
			get { return (m_Attributes["TerminalID"].Value == null);}
		}
	}
}
