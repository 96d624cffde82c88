/*
 * Keeps a role-based control setting as four strings (form, control, property name and value) plus
 * an identifier, in a serializable object that the constructor fills from a DTOControlsByRole
 * record and CopyBack writes to one. Nothing in this class applies the setting to any control; it
 * only stores the text.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DTOControlsByRoleDataObject
    {
        #region Data
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_ControlName;
        private string m_FormName;
        private string m_PropertyName;
        private string m_PropertyValue;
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
        public DTOControlsByRoleDataObject(DTOControlsByRole copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Each string stays null when its IsNull flag is set, so any of the four may be null
            // when read back.
            if (!copyFrom.IsNull.ControlName) m_ControlName = copyFrom.ControlName;
            if (!copyFrom.IsNull.FormName) m_FormName = copyFrom.FormName;
            if (!copyFrom.IsNull.PropertyName) m_PropertyName = copyFrom.PropertyName;
            if (!copyFrom.IsNull.PropertyValue) m_PropertyValue = copyFrom.PropertyValue;
                  
        }
		
		public DTOControlsByRoleDataObject()
		{
		}

        public void CopyBack(DTOControlsByRole copyTo)
        {
            // After the identifier is placed in copyTo.OID.OBID, all four strings are assigned as
            // held, null or not.
            copyTo.OID.OBID = m_OBID;
            copyTo.ControlName = m_ControlName;
            copyTo.FormName = m_FormName;
            copyTo.PropertyName = m_PropertyName;
            copyTo.PropertyValue = m_PropertyValue;
                  
        }
        #endregion

        #region Public Properties
        public string ControlName
        {
            get { return m_ControlName; }
            set { m_ControlName = value; }
        }
        public string FormName
        {
            get { return m_FormName; }
            set { m_FormName = value; }
        }
        public string PropertyName
        {
            get { return m_PropertyName; }
            set { m_PropertyName = value; }
        }
        /// <summary>
        /// Held as a string whatever the target property's type; any conversion happens outside
        /// this class.
        /// </summary>
        public string PropertyValue
        {
            get { return m_PropertyValue; }
            set { m_PropertyValue = value; }
        }
		           
        #endregion
    }


}
