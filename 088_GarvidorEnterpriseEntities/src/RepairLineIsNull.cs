/*
 * Tells callers which repair-line fields are null in the attribute table given to the constructor,
 * one bool getter per field. The table is passed straight to IsNullHelper and read back through
 * m_Attributes, with each getter indexing it by its own name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RepairLineIsNull : IsNullHelper
	{
		#region Constructor
		public RepairLineIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// BettermentAmount and BettermentPercent are distinct keys, so one can be null while the
		/// other holds a value. Each getter tests only its own entry.
		/// </summary>
		public bool BettermentAmount { get { return (m_Attributes["BettermentAmount"].Value == null); }}
		public bool BettermentPercent { get { return (m_Attributes["BettermentPercent"].Value == null); }}
		public bool DataSource { get { return (m_Attributes["DataSource"].Value == null); }}
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool MethodOperation { get { return (m_Attributes["MethodOperation"].Value == null); }}
		public bool OpinionAmount { get { return (m_Attributes["OpinionAmount"].Value == null); }}
		/// <summary>
		/// Each Opinion getter, like this one, repeats the lookup on every call. Its key literal
		/// must match the table's key text exactly as written here.
		/// </summary>
		public bool OpinionCorprot { get { return (m_Attributes["OpinionCorprot"].Value == null); }}
		public bool OpinionFlags { get { return (m_Attributes["OpinionFlags"].Value == null); }}
		public bool OpinionMET { get { return (m_Attributes["OpinionMET"].Value == null); }}
		public bool OpinionPaint { get { return (m_Attributes["OpinionPaint"].Value == null); }}
		public bool OpinionPanel { get { return (m_Attributes["OpinionPanel"].Value == null); }}
		public bool OpinionPanelSize { get { return (m_Attributes["OpinionPanelSize"].Value == null); }}
		public bool ParentReference { get { return (m_Attributes["ParentReference"].Value == null); }}
		public bool PartManufacturer { get { return (m_Attributes["PartManufacturer"].Value == null); }}
		public bool PartNumber { get { return (m_Attributes["PartNumber"].Value == null); }}
		public bool Quantity { get { return (m_Attributes["Quantity"].Value == null); }}
		public bool Reference { get { return (m_Attributes["Reference"].Value == null); }}
		public bool RepairAction { get { return (m_Attributes["RepairAction"].Value == null); }}
#endregion
	}
	#endregion
}
