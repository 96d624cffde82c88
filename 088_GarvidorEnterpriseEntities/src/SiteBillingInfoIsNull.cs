/*
 * Answers whether the ContractType entry or the code entry of the given attribute table holds
 * null. Each getter repeats its lookup on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SiteBillingInfoIsNull : IsNullHelper
	{
		#region Constructor
		public SiteBillingInfoIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool ContractType { get { return (m_Attributes["ContractType"].Value == null); }}
		public bool NavisionCode { get { return (m_Attributes["NavisionCode"].Value == null); }}
#endregion
	}
	#endregion
}
