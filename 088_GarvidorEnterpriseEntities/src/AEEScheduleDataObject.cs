/*
 * Carries an AEESchedule's key, Description and IsEnabled flag in serializable form. It is filled
 * from an entity by the constructor and written back onto one by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AEEScheduleDataObject - data object serialiazable version of AEESchedule entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AEEScheduleDataObject
	{
		private  string m_Description = null;
		/// <summary>
		/// A null IsEnabled on the source reads as false here, so after CopyBack it cannot be told
		/// apart from a stored false.
		/// </summary>
		private  bool m_IsEnabled = false;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AEEScheduleDataObject(AEESchedule copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsEnabled) m_IsEnabled = copyFrom.IsEnabled;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AEEScheduleDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AEESchedule copyTo)
		{
			// Writes the key through OID and both fields unconditionally.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.IsEnabled = m_IsEnabled;
		}

		/// <summary>
		/// Property to return Description
		/// </summary>
		public  string Description
		{
			get{ return m_Description; }
			set{ m_Description = value; }
		}

		/// <summary>
		/// Property to return IsEnabled
		/// </summary>
		public  bool IsEnabled
		{
			get{ return m_IsEnabled; }
			set{ m_IsEnabled = value; }
		}

	}
}
