/*
 * Carries an AF_WP_Address_Approved record's key and RepairerApprovalType in serializable form. It
 * is filled from the entity by the constructor and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AF_WP_Address_ApprovedDataObject - data object serialiazable version of AF_WP_Address_Approved entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AF_WP_Address_ApprovedDataObject
	{
		/// <summary>
		/// With no initializer, a null RepairerApprovalType on the source leaves the zero value of
		/// RepairerApprovalTypeEnum.
		/// </summary>
		private  RepairerApprovalTypeEnum m_RepairerApprovalType;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AF_WP_Address_ApprovedDataObject(AF_WP_Address_Approved copyFrom)
		{
			// The key is always copied, while the approval type is copied only when its IsNull
			// flag is clear.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.RepairerApprovalType) m_RepairerApprovalType = copyFrom.RepairerApprovalType;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AF_WP_Address_ApprovedDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AF_WP_Address_Approved copyTo)
		{
			// Both values are written unconditionally, so a zero default left by a null source
			// reaches the target.
			copyTo.OID.OBID = m_OBID;
			copyTo.RepairerApprovalType = m_RepairerApprovalType;
		}

		/// <summary>
		/// Property to return RepairerApprovalType
		/// </summary>
		public  RepairerApprovalTypeEnum RepairerApprovalType
		{
			get{ return m_RepairerApprovalType; }
			set{ m_RepairerApprovalType = value; }
		}

	}
}
