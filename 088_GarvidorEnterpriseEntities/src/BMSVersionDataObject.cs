/*
 * Holds a BMS version entry, an APSCode with its description, in a serializable object. The
 * constructor copies the identifier always and each string only when the entity does not flag it
 * as null. CopyBack writes both strings and the identifier back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSVersion
 	/// </summary>
    [Serializable]
    public class BMSVersionDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSVersionDataObject( BMSVersion copyFrom)
        {
            // The identifier is read unguarded, so a null copyFrom throws NullReferenceException
            // here.
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.APSCode == false )
                this.m_APSCode = copyFrom.APSCode;
            if ( copyFrom.IsNull.Description == false )
                this.m_Description = copyFrom.Description;		}

		public BMSVersionDataObject()
		{
		}

		/// <summary>
		/// Both strings are assigned without null checks, so a value skipped in the constructor
		/// reaches copyTo as a null reference.
		/// </summary>
		public void CopyBack( BMSVersion copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.APSCode = this.m_APSCode;
            copyTo.Description = this.m_Description;
		}
        /// <summary>
        /// APSCode

        /// </summary>
		private String m_APSCode;
        public String	     APSCode       { get { return m_APSCode;  }
                                                    set { m_APSCode  = value; }}							
        /// <summary>
        /// Description

        /// </summary>
		private String m_Description;
        public String	     Description       { get { return m_Description;  }
                                                    set { m_Description  = value; }}							
    }
}
