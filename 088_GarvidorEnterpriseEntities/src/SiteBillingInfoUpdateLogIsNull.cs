/*
 * Reports which of five billing-update log fields are null, reading each by its own key from the
 * attribute table passed to the constructor.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SiteBillingInfoUpdateLogIsNull : IsNullHelper
	{
		#region Constructor
		public SiteBillingInfoUpdateLogIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// The New and Old keys are distinct entries, each tested alone. A null new value says
		/// nothing about the old one.
		/// </summary>
		public bool NewContractType { get { return (m_Attributes["NewContractType"].Value == null); }}
		public bool NewNavisionCode { get { return (m_Attributes["NewNavisionCode"].Value == null); }}
		public bool OldContractType { get { return (m_Attributes["OldContractType"].Value == null); }}
		public bool OldNavisionCode { get { return (m_Attributes["OldNavisionCode"].Value == null); }}
		public bool UpdateTime { get { return (m_Attributes["UpdateTime"].Value == null); }}
#endregion
	}
	#endregion
}
