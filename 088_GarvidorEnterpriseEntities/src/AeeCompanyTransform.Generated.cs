/*
 * Copies a company message transform (active flag, message type and sequence) out of the
 * AeeCompanyTransform entity and back again. Values the entity flags as null stay false, the
 * enum's zero value or 0. CopyBack overwrites all three values and sets the identifier through
 * OID.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeCompanyTransform DataObject
	[Serializable]
	public class AeeCompanyTransformDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		/// <summary>
		/// The constructor throws NullReferenceException for a null copyFrom, because its OBID is
		/// read first without a check.
		/// </summary>
		public AeeCompanyTransformDataObject(AeeCompanyTransform copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if(!copyFrom.IsNull.MessageType) m_MessageType = copyFrom.MessageType;
			if(!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
		}
		public AeeCompanyTransformDataObject()
		{

		}

		/// <summary>
		/// A transform whose Sequence was null is written back with Sequence 0.
		/// </summary>
		public void CopyBack(AeeCompanyTransform copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.MessageType = m_MessageType;
			copyTo.Sequence = m_Sequence;
		}

		private bool m_Active;
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		private MessageTypeIdentifierEnum m_MessageType;
		public MessageTypeIdentifierEnum MessageType
		{
			get { return m_MessageType; }
			set { m_MessageType = value; }
		}

		/// <summary>
		/// Nothing here checks that sequence numbers are unique or in order.
		/// </summary>
		private int m_Sequence;
		public int Sequence
		{
			get { return m_Sequence; }
			set { m_Sequence = value; }
		}
	} 
	#endregion
}
