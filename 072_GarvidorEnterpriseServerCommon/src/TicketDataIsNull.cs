using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an TicketData entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class TicketDataIsNull :IsNullHelper
	{
		public TicketDataIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Data
		{
			get { return (m_Attributes["Data"].Value == null);}
		}
		public bool TicketDate
		{
			get { return (m_Attributes["TicketDate"].Value == null);}
		}
	}
}
