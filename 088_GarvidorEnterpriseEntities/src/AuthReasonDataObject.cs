/*
 * Holds an AuthReason's identifier, code and description in a serializable object. The constructor
 * copies the identifier unconditionally and each string only when the entity does not flag it as
 * null. CopyBack writes all three back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for AuthReason
 	/// </summary>
    [Serializable]
    public class AuthReasonDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public AuthReasonDataObject( AuthReason copyFrom)
        {
            // A null copyFrom throws here, because the identifier is read before any null check.
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.Code == false )
                this.m_Code = copyFrom.Code;
            if ( copyFrom.IsNull.Description == false )
                this.m_Description = copyFrom.Description;		}

		public AuthReasonDataObject()
		{
		}

		/// <summary>
		/// Both strings are assigned without any null checks. A value skipped on the way in
		/// therefore reaches copyTo as a null reference, and the identifier goes to
		/// copyTo.OID.OBID.
		/// </summary>
		public void CopyBack( AuthReason copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Code = this.m_Code;
            copyTo.Description = this.m_Description;
		}
        /// <summary>
        /// Code

        /// </summary>
		private String m_Code;
        public String	     Code       { get { return m_Code;  }
                                                    set { m_Code  = value; }}							
        /// <summary>
        /// Description

        /// </summary>
		private String m_Description;
        public String	     Description       { get { return m_Description;  }
                                                    set { m_Description  = value; }}							
    }
}
