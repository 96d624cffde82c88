/*
 * Carries only the key of an AExpressRole_AEMenu record. The constructor reads OBID from the
 * entity, and CopyBack writes it to the target's OID.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AExpressRole_AEMenuDataObject - data object serialiazable version of AExpressRole_AEMenu entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AExpressRole_AEMenuDataObject
	{
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AExpressRole_AEMenuDataObject(AExpressRole_AEMenu copyFrom)
		{
			// This is the only value copied, and it is taken with no IsNull check.
			m_OBID = copyFrom.OBID;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AExpressRole_AEMenuDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AExpressRole_AEMenu copyTo)
		{
			// Nothing but the key is written back.
			copyTo.OID.OBID = m_OBID;
		}

	}
}
