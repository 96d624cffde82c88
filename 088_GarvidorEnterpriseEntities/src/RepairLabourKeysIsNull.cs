/*
 * Reports for each of ten repair labour key attributes whether its value is null. Every property
 * indexes the table held by IsNullHelper with its own key and compares the Value with null. So
 * true means unset, and a stored zero in WorksUnits or WorksUnitsRelative still gives false.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class RepairLabourKeysIsNull : IsNullHelper
	{
		public RepairLabourKeysIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		/// <summary>
		/// Uses the same key string as the PartIntegration attribute of that name.
		/// </summary>
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value==null); } }
		public bool LabourClassification { get { return (m_Attributes["LabourClassification"].Value==null); } }
		public bool LabourDescription { get { return (m_Attributes["LabourDescription"].Value==null); } }
		public bool LabourKey { get { return (m_Attributes["LabourKey"].Value==null); } }
		public bool LabourPositionNumber { get { return (m_Attributes["LabourPositionNumber"].Value==null); } }
		public bool LabourType { get { return (m_Attributes["LabourType"].Value==null); } }
		public bool ProcessIdentifier { get { return (m_Attributes["ProcessIdentifier"].Value==null); } }
		public bool RepairMethod { get { return (m_Attributes["RepairMethod"].Value==null); } }
		public bool WorksUnits { get { return (m_Attributes["WorksUnits"].Value==null); } }
		public bool WorksUnitsRelative { get { return (m_Attributes["WorksUnitsRelative"].Value==null); } }
	}
}
