/*
 * Copies a GroupDefinition record's Name and OBID into a serializable object and, through
 * CopyBack, onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class GroupDefinitionDataObject
    {

        #region Data Object Persistent Entity OID
        /// <summary>
        /// OID of the mapped PersistentEntity
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// OID of the mapped PersistentEntityt
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region ' Data Object Constructor,  Copy from up/Copy back to down '
        public GroupDefinitionDataObject(GroupDefinition copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Name stays null when the record marks it null. OBID is copied regardless, so even an
            // object with no name keeps the record's identity.
            if (!copyFrom.IsNull.Name)
            {
                m_Name = copyFrom.Name;
            }

        }
        /// <summary>
        /// Leaves OBID at Guid.Empty and Name null until they are set through the properties.
        /// </summary>
        public GroupDefinitionDataObject() { }
        /// <summary>
        /// Writes Name unconditionally, so a null Name from the constructor is written back as
        /// null.
        /// </summary>
        public void CopyBack(GroupDefinition copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.Name = m_Name;
        }
        #endregion

        #region ' Data Properties '
        private string m_Name;
        public string Name
        {
            get {return m_Name;}
            set {m_Name=value;}
        }

        #endregion
    } // GroupDefinitionDataObject
} // Garvidor.Common.Services.Authentication.Entities
