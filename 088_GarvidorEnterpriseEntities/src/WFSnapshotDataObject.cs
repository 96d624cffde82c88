namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the WFSnapshot persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make WFSnapshot
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class WFSnapshotDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private System.Guid m_WFChild;
		private System.Guid m_WFParent;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new WFSnapshotDataObject, prefilling the
		/// attributes with data from the supplied WFSnapshot.
		/// </summary>
		/// <param name="copyFrom">The WFSnapshot object from which to prefill the attributes.</param>
		public WFSnapshotDataObject( WFSnapshot copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.WFChild ) m_WFChild = copyFrom.WFChild;
			if ( !copyFrom.IsNull.WFParent ) m_WFParent = copyFrom.WFParent;
		}

		/// <summary>
		/// Initialises a new instance of the WFSnapshotDataObject class, with
		/// default attribute values.
		/// </summary>
		public WFSnapshotDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this WFSnapshotDataObject
		/// into the supplied WFSnapshot.
		/// </summary>
		/// <param name="copyTo">The WFSnapshot to copy this data object into</param>
		public void CopyBack( WFSnapshot copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.WFChild = m_WFChild;
			copyTo.WFParent = m_WFParent;
		}

		/// <summary>
		/// Provides access to the WFChild attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public System.Guid WFChild
		{
			get { return m_WFChild; }
			set { m_WFChild = value; }
		}

		/// <summary>
		/// Provides access to the WFParent attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public System.Guid WFParent
		{
			get { return m_WFParent; }
			set { m_WFParent = value; }
		}
	}
}
