/*
 * Holds an InvalidPart's identity, error code, guide number, reference sequence and repair method
 * in a serializable object. The constructor reads the non-null values from the entity, and
 * CopyBack assigns the identity and all four values onto a target entity.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvalidPartDataObject
	{
		public InvalidPartDataObject(InvalidPart copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.ErrorCode) m_ErrorCode = copyFrom.ErrorCode;
			m_OBID = copyFrom.OBID;
			// GuideNumber and ReferenceSequence are ints, so a null in the source leaves 0 here
			// and CopyBack writes 0 back. For example, a part with a null GuideNumber returns to
			// the entity with GuideNumber 0.
			if(!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if(!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			// A null RepairMethod likewise leaves the enum's zero value, which CopyBack assigns to
			// the target.
			if(!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
		}

		public InvalidPartDataObject() {}

		public void CopyBack(InvalidPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.ErrorCode = m_ErrorCode;
			copyTo.OID.OBID = m_OBID;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RepairMethod = m_RepairMethod;
		}

		public string ErrorCode
		{
			get
			{
				return m_ErrorCode ;
			}
			set
			{
				m_ErrorCode = value ;
			}
		}
		private string m_ErrorCode ;

		public System.Guid OBID
		{
			get
			{
				return m_OBID ;
			}
			set
			{
				m_OBID = value ;
			}
		}
		private System.Guid m_OBID = System.Guid.Empty ;

		public int GuideNumber
		{
			get
			{
				return m_GuideNumber ;
			}
			set
			{
				m_GuideNumber = value ;
			}
		}
		private int m_GuideNumber ;

		public int ReferenceSequence
		{
			get
			{
				return m_ReferenceSequence ;
			}
			set
			{
				m_ReferenceSequence = value ;
			}
		}
		private int m_ReferenceSequence ;

		public RepairMethodEnum RepairMethod
		{
			get
			{
				return m_RepairMethod ;
			}
			set
			{
				m_RepairMethod = value ;
			}
		}
		private RepairMethodEnum m_RepairMethod ;
	} //end of data object
}
