/*
 * Holds one link between an event category and an event type, copied from and back to the
 * AeeEventCategory_AeeEvent entity. The constructor copies OBID always and each enum only when its
 * IsNull flag is clear. CopyBack writes both enums unconditionally, so a null side becomes the
 * enum's zero value.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeEventCategory_AeeEvent DataObject
	[Serializable]
	public class AeeEventCategory_AeeEventDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeeEventCategory_AeeEventDataObject(AeeEventCategory_AeeEvent copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AeeEventCategory) m_AeeEventCategory = copyFrom.AeeEventCategory;
			if(!copyFrom.IsNull.AeeEventType) m_AeeEventType = copyFrom.AeeEventType;
		}
		public AeeEventCategory_AeeEventDataObject()
		{

		}

		/// <summary>
		/// Both enum values are assigned even if they are the default, and the identifier goes
		/// through copyTo.OID.
		/// </summary>
		public void CopyBack(AeeEventCategory_AeeEvent copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeEventCategory = m_AeeEventCategory;
			copyTo.AeeEventType = m_AeeEventType;
		}

		private AeeEventCategoryEnum m_AeeEventCategory;
		public AeeEventCategoryEnum AeeEventCategory
		{
			get { return m_AeeEventCategory; }
			set { m_AeeEventCategory = value; }
		}

		private AeeEventTypeEnum m_AeeEventType;
		public AeeEventTypeEnum AeeEventType
		{
			get { return m_AeeEventType; }
			set { m_AeeEventType = value; }
		}
	} 
	#endregion
}
