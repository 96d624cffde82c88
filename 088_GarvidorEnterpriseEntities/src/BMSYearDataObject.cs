/*
 * Holds a BMS year entry in a serializable object: a description plus model year, production month
 * and production year as integers. The constructor copies the identifier always and each value
 * only when its IsNull flag is false. CopyBack writes all four values back unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSYear
 	/// </summary>
    [Serializable]
    public class BMSYearDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSYearDataObject( BMSYear copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.Description == false )
                this.m_Description = copyFrom.Description;
            // A null ModelYear, ProductionMonth or ProductionYear leaves the int at 0. CopyBack
            // then writes 0, so a missing year becomes year 0 on the entity.
            if ( copyFrom.IsNull.ModelYear == false )
                this.m_ModelYear = copyFrom.ModelYear;
            // No range check is applied, so a month outside 1 to 12 passes through unchanged.
            if ( copyFrom.IsNull.ProductionMonth == false )
                this.m_ProductionMonth = copyFrom.ProductionMonth;
            if ( copyFrom.IsNull.ProductionYear == false )
                this.m_ProductionYear = copyFrom.ProductionYear;		}

		public BMSYearDataObject()
		{
		}

		/// <summary>
		/// Writes the three integers and the description without null checks. A source with every
		/// field null comes back with Description null and all three numbers 0.
		/// </summary>
		public void CopyBack( BMSYear copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Description = this.m_Description;
            copyTo.ModelYear = this.m_ModelYear;
            copyTo.ProductionMonth = this.m_ProductionMonth;
            copyTo.ProductionYear = this.m_ProductionYear;
		}
        /// <summary>
        /// Description

        /// </summary>
		private String m_Description;
        public String	     Description       { get { return m_Description;  }
                                                    set { m_Description  = value; }}							
        /// <summary>
        /// ModelYear

        /// </summary>
		private int m_ModelYear;
        public int	     ModelYear       { get { return m_ModelYear;  }
                                                    set { m_ModelYear  = value; }}							
        /// <summary>
        /// ProductionMonth

        /// </summary>
		private int m_ProductionMonth;
        public int	     ProductionMonth       { get { return m_ProductionMonth;  }
                                                    set { m_ProductionMonth  = value; }}							
        /// <summary>
        /// ProductionYear

        /// </summary>
		private int m_ProductionYear;
        public int	     ProductionYear       { get { return m_ProductionYear;  }
                                                    set { m_ProductionYear  = value; }}							
    }
}
