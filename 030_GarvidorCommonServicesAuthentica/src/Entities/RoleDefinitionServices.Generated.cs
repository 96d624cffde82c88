/*
 * Carries one role definition, a role name tied to an application name and a company code, between
 * a stored RoleDefinition record and a serializable object, together with the record's OBID. The
 * copying constructor copies each string the record does not mark null. CopyBack writes all three
 * strings and the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class RoleDefinitionDataObject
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
        /// <summary>
        /// Any string marked null on the record stays null here, while OBID is always copied.
        /// </summary>
        public RoleDefinitionDataObject(RoleDefinition copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ApplicationName) { m_ApplicationName = copyFrom.ApplicationName; };
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.RoleName) { m_RoleName = copyFrom.RoleName; };
        }
        public RoleDefinitionDataObject() { }
        /// <summary>
        /// Writes all three strings unconditionally, nulls included, with no check that the names
        /// are non-empty.
        /// </summary>
        public void CopyBack(RoleDefinition copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.ApplicationName = m_ApplicationName;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.RoleName = m_RoleName;
        }
        #endregion

        #region ' Data Properties '
        private string m_ApplicationName;
        public string ApplicationName
        {
            get {return m_ApplicationName;}
            set {m_ApplicationName=value;}
        }

        private string m_CompanyCode;
        public string CompanyCode
        {
            get {return m_CompanyCode;}
            set {m_CompanyCode=value;}
        }

        /// <summary>
        /// Taken as the record holds it, with no case folding or trimming here.
        /// </summary>
        private string m_RoleName;
        public string RoleName
        {
            get {return m_RoleName;}
            set {m_RoleName=value;}
        }

        #endregion
    } // RoleDefinitionDataObject
} // Garvidor.Common.Services.Authentication.Entities
