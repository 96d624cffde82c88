/*
 * Holds an InspectionType's identity and its three text fields in a serializable object. The
 * constructor copies the non-null fields from the entity, and CopyBack writes all of them onto a
 * target entity.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InspectionTypeDataObject
	{
		public InspectionTypeDataObject(InspectionType copyFrom)
		{
			// The identity is read without a null check, so a null copyFrom throws here.
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.AvasCode) m_AvasCode = copyFrom.AvasCode;
			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public InspectionTypeDataObject() {}

		public void CopyBack(InspectionType copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			// All three strings are assigned even when null, so a field that was null in the
			// source reaches the target as null rather than being skipped.
			copyTo.AvasCode = m_AvasCode;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}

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

		public string AvasCode
		{
			get
			{
				return m_AvasCode ;
			}
			set
			{
				m_AvasCode = value ;
			}
		}
		private string m_AvasCode ;

		public string Code
		{
			get
			{
				return m_Code ;
			}
			set
			{
				m_Code = value ;
			}
		}
		private string m_Code ;

		public string Description
		{
			get
			{
				return m_Description ;
			}
			set
			{
				m_Description = value ;
			}
		}
		private string m_Description ;
	} //end of data object
}
