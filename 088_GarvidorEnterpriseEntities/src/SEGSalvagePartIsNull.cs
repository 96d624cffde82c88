/*
 * Returns, for sixteen salvage-part fields, whether each is null in the attribute table handed to
 * the constructor. The table goes to IsNullHelper. Every getter indexes the inherited m_Attributes
 * by a key spelled like the property and compares the Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SEGSalvagePartIsNull : IsNullHelper
	{
		#region Constructor
		public SEGSalvagePartIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Amount { get { return (m_Attributes["Amount"].Value == null); }}
		public bool BranchId { get { return (m_Attributes["BranchId"].Value == null); }}
		public bool BranchName { get { return (m_Attributes["BranchName"].Value == null); }}
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool DescriptionText { get { return (m_Attributes["DescriptionText"].Value == null); }}
		public bool Distance { get { return (m_Attributes["Distance"].Value == null); }}
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value == null); }}
		public bool Indicator { get { return (m_Attributes["Indicator"].Value == null); }}
		/// <summary>
		/// Amount and OEMAmount are separate keys, and so are Description and DescriptionText.
		/// Within each pair, one can be null while the other is set.
		/// </summary>
		public bool OEMAmount { get { return (m_Attributes["OEMAmount"].Value == null); }}
		public bool PartId { get { return (m_Attributes["PartId"].Value == null); }}
		public bool PartNumber { get { return (m_Attributes["PartNumber"].Value == null); }}
		public bool PotentialRepairOBID { get { return (m_Attributes["PotentialRepairOBID"].Value == null); }}
		public bool Preferred { get { return (m_Attributes["Preferred"].Value == null); }}
		/// <summary>
		/// A Score or Distance of 0 is a stored value, so its getter returns false; only a null
		/// Value gives true.
		/// </summary>
		public bool Score { get { return (m_Attributes["Score"].Value == null); }}
		public bool Source { get { return (m_Attributes["Source"].Value == null); }}
		public bool Status { get { return (m_Attributes["Status"].Value == null); }}
#endregion
	}
	#endregion
}
