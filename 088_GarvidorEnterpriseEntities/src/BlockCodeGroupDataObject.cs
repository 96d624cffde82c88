/*
 * Holds a block code group's identifier, integer code and description in a serializable object.
 * The constructor copies the identifier always and each value only when the entity does not flag
 * it as null. CopyBack writes both values back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BlockCodeGroup
 	/// </summary>
    [Serializable]
    public class BlockCodeGroupDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BlockCodeGroupDataObject( BlockCodeGroup copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            // A null Code leaves the int at 0. CopyBack then writes 0, which cannot be
		            // told apart from a real code of 0.
		            if ( copyFrom.IsNull.Code == false )
                this.m_Code = copyFrom.Code;
            if ( copyFrom.IsNull.Description == false )
                this.m_Description = copyFrom.Description;		}

		public BlockCodeGroupDataObject()
		{
		}

		/// <summary>
		/// Assigns both fields unconditionally, so a skipped Description arrives as a null
		/// reference.
		/// </summary>
		public void CopyBack( BlockCodeGroup copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Code = this.m_Code;
            copyTo.Description = this.m_Description;
		}
        /// <summary>
        /// Code

        /// </summary>
		private int m_Code;
        public int	     Code       { get { return m_Code;  }
                                                    set { m_Code  = value; }}							
        /// <summary>
        /// Description

        /// </summary>
		private String m_Description;
        public String	     Description       { get { return m_Description;  }
                                                    set { m_Description  = value; }}							
    }
}
