/*
 * Wraps an attribute table and exposes thirteen columns as booleans, each true when that column's
 * Value is null. No state lives in this class. Every getter indexes the inherited m_Attributes
 * with a literal key on each call, so the results follow the table's current contents.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmBulkModelIsNull : IsNullHelper
	{		
		public AmBulkModelIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool AmVehicleType
		{
			get { return m_Attributes["AmVehicleType"].Value == null; }
		}

		public bool BodyType
		{
			get { return m_Attributes["BodyType"].Value == null; }
		}

		public bool Country
		{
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

		/// <summary>
		/// Only nullness is tested here. No ordering or range check is made between the EndDate and
		/// StartDate entries.
		/// </summary>
		public bool EndDate
		{
			get { return m_Attributes["EndDate"].Value == null; }
		}

		/// <summary>
		/// True means the HasSMR entry has no value at all. It does not return the stored flag, so
		/// a stored false still yields false here.
		/// </summary>
		public bool HasSMR
		{
			get { return m_Attributes["HasSMR"].Value == null; }
		}

		public bool HasTMO
		{
			get { return m_Attributes["HasTMO"].Value == null; }
		}

		public bool ModelCode
		{
			get { return m_Attributes["ModelCode"].Value == null; }
		}

		public bool ModelOptions
		{
			get { return m_Attributes["ModelOptions"].Value == null; }
		}

		public bool StartDate
		{
			get { return m_Attributes["StartDate"].Value == null; }
		}

		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}
		
	}
}
