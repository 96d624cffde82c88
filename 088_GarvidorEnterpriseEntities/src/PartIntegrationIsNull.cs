/*
 * Reports for each PartIntegration attribute whether its value is null. Each property indexes the
 * attribute table held by IsNullHelper with the same string as the matching
 * PartIntegration.Attribute constant, and it returns true only when that entry's Value is null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class PartIntegrationIsNull : IsNullHelper
	{
		public PartIntegrationIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		/// <summary>
		/// Assessment_FK reads as null until a value is assigned; a stored zero is still a value
		/// and gives false.
		/// </summary>
		public bool Assessment_FK { get { return (m_Attributes["Assessment_FK"].Value==null); } }
		public bool Comments { get { return (m_Attributes["Comments"].Value==null); } }
		public bool CreatedDate { get { return (m_Attributes["CreatedDate"].Value==null); } }
		public bool DescriptionText { get { return (m_Attributes["DescriptionText"].Value==null); } }
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value==null); } }
		public bool PartIngrationType { get { return (m_Attributes["PartIngrationType"].Value==null); } }
		public bool PartNumber { get { return (m_Attributes["PartNumber"].Value==null); } }
		public bool PartSupplier_FK { get { return (m_Attributes["PartSupplier_FK"].Value==null); } }
		public bool PartType { get { return (m_Attributes["PartType"].Value==null); } }
		public bool QueueStatus { get { return (m_Attributes["QueueStatus"].Value==null); } }
		public bool UsedPart { get { return (m_Attributes["UsedPart"].Value==null); } }
		public bool VipVehicle { get { return (m_Attributes["VipVehicle"].Value==null); } }
		public bool WAN { get { return (m_Attributes["WAN"].Value==null); } }
	}
}
