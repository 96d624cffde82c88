/*
 * Holds an engine size lookup entry, made up of its identifier, display text and a vehicle type
 * value, in a serializable object that copies to and from an EngineSize record.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class EngineSizeDataObject
    {
        #region Data
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Text;
        private LookupVehicleTypeEnum m_VehicleType;
        #endregion

        #region Public Properties
        /// <summary>
        /// The unique identifier of this Object
        /// </summary>
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region Constructors
        public EngineSizeDataObject(EngineSize copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Text stays null and VehicleType stays the zero value of LookupVehicleTypeEnum when
            // the source flags them null.
            if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
            if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
                  
        }
		
		public EngineSizeDataObject()
		{
		}

        public void CopyBack(EngineSize copyTo)
        {
            // Both fields and the identifier are assigned without null checks, so any defaults
            // left by the constructor are passed on.
            copyTo.OID.OBID = m_OBID;
            copyTo.Text = m_Text;
            copyTo.VehicleType = m_VehicleType;
                  
        }
        #endregion

        #region Public Properties
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public LookupVehicleTypeEnum VehicleType
        {
            get { return m_VehicleType; }
            set { m_VehicleType = value; }
        }
		           
        #endregion
    }


}
