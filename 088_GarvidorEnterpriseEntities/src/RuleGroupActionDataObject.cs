/*
 * Holds a rule group action's identifier, action, enabled flag and system so they can be
 * serialized apart from the stored RuleGroupAction. Fields are copied in one by one through the
 * record's IsNull checks, and CopyBack writes all of them back.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// DataObject designed to serialize RuleGroupAction data.
	/// </summary>
	[Serializable]
	public class RuleGroupActionDataObject
	{
		private Guid m_OBID = Guid.Empty;		
		/// <summary>
		/// When the source's Action is null, this keeps the enum's default, whose underlying value
		/// is 0, and CopyBack then writes that value.
		/// </summary>
		private AGTActionEnum m_Action;
		/// <summary>
		/// A null Enabled in the source becomes false here and is written back as false, the same
		/// as an action that was explicitly disabled.
		/// </summary>
		private bool m_Enabled;
		private SystemEnum m_System;

		/// <summary> Object identification value </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set {m_OBID = value;}
		}		
		/// <summary>
		/// Initialize a RuleGroupActionDataObject by providing another extant object from which to copy property values.
		/// </summary>
		/// <param name="copyFrom">RuleGroupAction object from which to copy member values into this ones.</param>
		public RuleGroupActionDataObject(RuleGroupAction copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Action) 
				m_Action = copyFrom.Action;
			if(!copyFrom.IsNull.Enabled) 
				m_Enabled = copyFrom.Enabled;
			if(!copyFrom.IsNull.System) 
				m_System = copyFrom.System;
		}
		/// <summary>
		/// Initialize a RuleGroupActionDataObject with default values.
		/// </summary>
		public RuleGroupActionDataObject()
		{
		}
		/// <summary>
		/// Copy member values from this object back to the provided RuleGroupAction object
		/// </summary>
		/// <param name="copyTo">Copy this object's member values to this RuleGroupAction object.</param>
		public void CopyBack(RuleGroupAction copyTo)
		{
			// All four values are written unconditionally, and OBID is Guid.Empty unless it was
			// copied in or set.
			copyTo.OID.OBID = m_OBID;
			copyTo.Action = m_Action;
			copyTo.Enabled = m_Enabled;
			copyTo.System = m_System;
		}
		// Property Action
		public AGTActionEnum Action
		{
			get { return m_Action; }
			set { m_Action = value; }
		}
		// Property Enabled
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}
		// Property System
		public SystemEnum System
		{
			get { return m_System; }
			set { m_System = value; }
		}
	}
}
