/*
 * Holds a BMS manufacturer entry in a serializable object: a Code, a CodeText and a Text, all
 * strings. The constructor copies the identifier always and each string only when its IsNull flag
 * is false. CopyBack writes all three strings back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSManufacturer
 	/// </summary>
    [Serializable]
    public class BMSManufacturerDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSManufacturerDataObject( BMSManufacturer copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            // Code, CodeText and Text are copied independently, so any one can be null
		            // while the others hold values. Nothing here keeps them consistent.
		            if ( copyFrom.IsNull.Code == false )
                this.m_Code = copyFrom.Code;
            if ( copyFrom.IsNull.CodeText == false )
                this.m_CodeText = copyFrom.CodeText;
            if ( copyFrom.IsNull.Text == false )
                this.m_Text = copyFrom.Text;		}

		public BMSManufacturerDataObject()
		{
		}

		/// <summary>
		/// Writes all three strings unconditionally, so a string skipped on the way in reaches
		/// copyTo as a null reference. The identifier goes to copyTo.OID.OBID.
		/// </summary>
		public void CopyBack( BMSManufacturer copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Code = this.m_Code;
            copyTo.CodeText = this.m_CodeText;
            copyTo.Text = this.m_Text;
		}
        /// <summary>
        /// Code

        /// </summary>
		private String m_Code;
        public String	     Code       { get { return m_Code;  }
                                                    set { m_Code  = value; }}							
        /// <summary>
        /// CodeText

        /// </summary>
		private String m_CodeText;
        public String	     CodeText       { get { return m_CodeText;  }
                                                    set { m_CodeText  = value; }}							
        /// <summary>
        /// Text

        /// </summary>
		private String m_Text;
        public String	     Text       { get { return m_Text;  }
                                                    set { m_Text  = value; }}							
    }
}
