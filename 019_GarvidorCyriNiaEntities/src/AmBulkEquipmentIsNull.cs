/*
 * Reports, for each column of an entity's attribute table, whether that column holds no value. The
 * constructor passes the table to IsNullHelper. Each getter then indexes the inherited
 * m_Attributes by a fixed key and returns true only when that entry's Value is null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmBulkEquipmentIsNull : IsNullHelper
	{		
		public AmBulkEquipmentIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool Country
		{
			// Nothing is cached, so every read recomputes the answer and reflects any later change
			// to the Country entry.
			get { return m_Attributes["Country"].Value == null; }
		}

		public bool DateCreated
		{
			get { return m_Attributes["DateCreated"].Value == null; }
		}

		public bool DateUpdated
		{
			get { return m_Attributes["DateUpdated"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool EquipmentCode
		{
			get { return m_Attributes["EquipmentCode"].Value == null; }
		}

		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}
		
	}
}
