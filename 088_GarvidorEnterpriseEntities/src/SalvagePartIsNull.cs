/*
 * Gives a null check for each of twenty-five salvage-part fields, looking each up by its own name
 * in the attribute table the constructor passes to IsNullHelper. Nothing is cached.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SalvagePartIsNull : IsNullHelper
	{
		#region Constructor
		public SalvagePartIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Amount { get { return (m_Attributes["Amount"].Value == null); }}
		/// <summary>
		/// ApplyMarkUp and MarkUP are different keys, checked independently. Each key literal must
		/// stay exactly as written to reach the same entry.
		/// </summary>
		public bool ApplyMarkUp { get { return (m_Attributes["ApplyMarkUp"].Value == null); }}
		public bool ZendarexSalvageId { get { return (m_Attributes["ZendarexSalvageId"].Value == null); }}
		public bool AuthCost { get { return (m_Attributes["AuthCost"].Value == null); }}
		/// <summary>
		/// AuthDate, ConfirmDate and RequestDate are independent, so a non-null RequestDate does
		/// not make AuthDate report false.
		/// </summary>
		public bool AuthDate { get { return (m_Attributes["AuthDate"].Value == null); }}
		public bool ConfirmationStatus { get { return (m_Attributes["ConfirmationStatus"].Value == null); }}
		public bool ConfirmDate { get { return (m_Attributes["ConfirmDate"].Value == null); }}
		public bool DeleteNoteSent { get { return (m_Attributes["DeleteNoteSent"].Value == null); }}
		public bool DescriptionText { get { return (m_Attributes["DescriptionText"].Value == null); }}
		/// <summary>
		/// DiscountPC, SavingPC and Saving are separate entries. A 0 percentage is a stored value,
		/// so its getter returns false.
		/// </summary>
		public bool DiscountPC { get { return (m_Attributes["DiscountPC"].Value == null); }}
		public bool Distance { get { return (m_Attributes["Distance"].Value == null); }}
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value == null); }}
		public bool MarkUP { get { return (m_Attributes["MarkUP"].Value == null); }}
		public bool OEMAmount { get { return (m_Attributes["OEMAmount"].Value == null); }}
		public bool OEMPartNumber { get { return (m_Attributes["OEMPartNumber"].Value == null); }}
		public bool PartId { get { return (m_Attributes["PartId"].Value == null); }}
		public bool PartNumber { get { return (m_Attributes["PartNumber"].Value == null); }}
		public bool ReplacementType { get { return (m_Attributes["ReplacementType"].Value == null); }}
		public bool RequestDate { get { return (m_Attributes["RequestDate"].Value == null); }}
		/// <summary>
		/// Returns true only when this entry's Value is null. Any stored status, including one
		/// equal to an enum's zero value, gives false.
		/// </summary>
		public bool SalvPartProcStatusEnum { get { return (m_Attributes["SalvPartProcStatusEnum"].Value == null); }}
		public bool Saving { get { return (m_Attributes["Saving"].Value == null); }}
		public bool SavingPC { get { return (m_Attributes["SavingPC"].Value == null); }}
		public bool Source { get { return (m_Attributes["Source"].Value == null); }}
		public bool SupplierCode { get { return (m_Attributes["SupplierCode"].Value == null); }}
		public bool SupplierName { get { return (m_Attributes["SupplierName"].Value == null); }}
#endregion
	}
	#endregion
}
