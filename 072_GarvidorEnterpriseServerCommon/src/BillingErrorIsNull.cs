using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an BillingError entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class BillingErrorIsNull :IsNullHelper
	{
		public BillingErrorIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool ErrorDate
		{
			get { return (m_Attributes["ErrorDate"].Value == null);}
		}
		public bool ErrorDetails
		{
			get { return (m_Attributes["ErrorDetails"].Value == null);}
		}
		public bool ProcessingMachine
		{
			get { return (m_Attributes["ProcessingMachine"].Value == null);}
		}
	}
}
