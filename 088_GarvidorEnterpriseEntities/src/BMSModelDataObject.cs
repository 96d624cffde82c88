/*
 * Holds one BMS model entry in a serializable object: body type, description, series, sub-model
 * code, start and end dates, and a vehicle type. The constructor copies the identifier always and
 * each other field only when the entity does not flag it as null. CopyBack writes every field back
 * unconditionally. The dates are strings, so they pass through as text with no parsing or ordering
 * check.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSModel
 	/// </summary>
    [Serializable]
    public class BMSModelDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSModelDataObject( BMSModel copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            // A null BodyType or Series leaves a null reference here, and CopyBack later
		            // writes it back.
		            if ( copyFrom.IsNull.BodyType == false )
                this.m_BodyType = copyFrom.BodyType;
            if ( copyFrom.IsNull.Description == false )
                this.m_Description = copyFrom.Description;
            // EndDate is a string copied verbatim. Nothing here parses it or compares it with
            // StartDate, so an end before the start passes through unchanged.
            if ( copyFrom.IsNull.EndDate == false )
                this.m_EndDate = copyFrom.EndDate;
            if ( copyFrom.IsNull.Series == false )
                this.m_Series = copyFrom.Series;
            if ( copyFrom.IsNull.StartDate == false )
                this.m_StartDate = copyFrom.StartDate;
            if ( copyFrom.IsNull.SubModelCode == false )
                this.m_SubModelCode = copyFrom.SubModelCode;
            // A null VehicleType leaves the enum's zero value, which CopyBack writes back.
            if ( copyFrom.IsNull.VehicleType == false )
                this.m_VehicleType = copyFrom.VehicleType;		}

		public BMSModelDataObject()
		{
		}

		/// <summary>
		/// Assigns all seven fields without null checks, so skipped strings reach copyTo as null
		/// references.
		/// </summary>
		public void CopyBack( BMSModel copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.BodyType = this.m_BodyType;
            copyTo.Description = this.m_Description;
            copyTo.EndDate = this.m_EndDate;
            copyTo.Series = this.m_Series;
            copyTo.StartDate = this.m_StartDate;
            copyTo.SubModelCode = this.m_SubModelCode;
                copyTo.VehicleType = this.m_VehicleType;
		}
        /// <summary>
        /// BodyType

        /// </summary>
		private String m_BodyType;
        public String	     BodyType       { get { return m_BodyType;  }
                                                    set { m_BodyType  = value; }}							
        /// <summary>
        /// Description

        /// </summary>
		private String m_Description;
        public String	     Description       { get { return m_Description;  }
                                                    set { m_Description  = value; }}							
        /// <summary>
        /// EndDate

        /// </summary>
		private String m_EndDate;
        public String	     EndDate       { get { return m_EndDate;  }
                                                    set { m_EndDate  = value; }}							
        /// <summary>
        /// Series

        /// </summary>
		private String m_Series;
        public String	     Series       { get { return m_Series;  }
                                                    set { m_Series  = value; }}							
        /// <summary>
        /// StartDate

        /// </summary>
		private String m_StartDate;
        public String	     StartDate       { get { return m_StartDate;  }
                                                    set { m_StartDate  = value; }}							
        /// <summary>
        /// SubModelCode

        /// </summary>
		private String m_SubModelCode;
        public String	     SubModelCode       { get { return m_SubModelCode;  }
                                                    set { m_SubModelCode  = value; }}							
        /// <summary>
        /// VehicleType

        /// </summary>
		private VehicleTypeEnum m_VehicleType;
        public VehicleTypeEnum	     VehicleType       { get { return m_VehicleType;  }
                                                    set { m_VehicleType  = value; }}							
    }
}
