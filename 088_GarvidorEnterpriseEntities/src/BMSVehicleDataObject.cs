/*
 * Holds a BMS vehicle's identifier and its optional-extras text in a serializable object. The text
 * is copied in only when the entity does not flag it as null, and CopyBack writes it back
 * unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSVehicle
 	/// </summary>
    [Serializable]
    public class BMSVehicleDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSVehicleDataObject( BMSVehicle copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.OptionalExtras == false )
                this.m_OptionalExtras = copyFrom.OptionalExtras;		}

		public BMSVehicleDataObject()
		{
		}

		/// <summary>
		/// A null OptionalExtras on the source ends up as a null reference on copyTo.
		/// </summary>
		public void CopyBack( BMSVehicle copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.OptionalExtras = this.m_OptionalExtras;
		}
        /// <summary>
        /// OptionalExtras

        /// </summary>
		private String m_OptionalExtras;
        public String	     OptionalExtras       { get { return m_OptionalExtras;  }
                                                    set { m_OptionalExtras  = value; }}							
    }
}
