/*
 * Holds a body style lookup entry, its code, text and vehicle type, in a serializable object. The
 * constructor copies the identifier always and each value only when the entity does not flag it as
 * null. CopyBack writes all three values back unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BodyStyle
 	/// </summary>
    [Serializable]
    public class BodyStyleDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BodyStyleDataObject( BodyStyle copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.Code == false )
                this.m_Code = copyFrom.Code;
            if ( copyFrom.IsNull.Text == false )
                this.m_Text = copyFrom.Text;
            // A null VehicleType leaves the LookupVehicleTypeEnum zero value, which CopyBack
            // writes back.
            if ( copyFrom.IsNull.VehicleType == false )
                this.m_VehicleType = copyFrom.VehicleType;		}

		public BodyStyleDataObject()
		{
		}

		/// <summary>
		/// Assigns all three fields without null checks, so a skipped Code or Text reaches copyTo
		/// as a null reference.
		/// </summary>
		public void CopyBack( BodyStyle copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Code = this.m_Code;
            copyTo.Text = this.m_Text;
                copyTo.VehicleType = this.m_VehicleType;
		}
        /// <summary>
        /// Code

        /// </summary>
		private String m_Code;
        public String	     Code       { get { return m_Code;  }
                                                    set { m_Code  = value; }}							
        /// <summary>
        /// Text

        /// </summary>
		private String m_Text;
        public String	     Text       { get { return m_Text;  }
                                                    set { m_Text  = value; }}							
        /// <summary>
        /// VehicleType

        /// </summary>
		private LookupVehicleTypeEnum m_VehicleType;
        public LookupVehicleTypeEnum	     VehicleType       { get { return m_VehicleType;  }
                                                    set { m_VehicleType  = value; }}							
    }
}
