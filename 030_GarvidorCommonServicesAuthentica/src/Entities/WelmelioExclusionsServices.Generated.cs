/*
 * Carries one WelmelioExclusions record (a company code, a description and an external code) plus the
 * record's OBID as a serializable object. The copying constructor takes each string only when the
 * record does not mark it null. CopyBack writes all three strings and the OBID onto a target
 * record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class WelmelioExclusionsDataObject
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
        /// A string marked null on the record stays null here. So an object made from a record with
        /// only CompanyCode set has a null Description and a null ExternalCode.
        /// </summary>
        public WelmelioExclusionsDataObject(WelmelioExclusions copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.Description) { m_Description = copyFrom.Description; };
            if (!copyFrom.IsNull.ExternalCode) { m_ExternalCode = copyFrom.ExternalCode; };
        }
        public WelmelioExclusionsDataObject() { }
        /// <summary>
        /// No field is skipped, so nulls kept by the constructor are written back as nulls.
        /// </summary>
        public void CopyBack(WelmelioExclusions copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Description = m_Description;
			copyTo.ExternalCode = m_ExternalCode;
        }
        #endregion

        #region ' Data Properties '
        private string m_CompanyCode;
        public string CompanyCode
        {
            get {return m_CompanyCode;}
            set {m_CompanyCode=value;}
        }

        private string m_Description;
        public string Description
        {
            get {return m_Description;}
            set {m_Description=value;}
        }

        private string m_ExternalCode;
        public string ExternalCode
        {
            get {return m_ExternalCode;}
            set {m_ExternalCode=value;}
        }

        #endregion
    } // WelmelioExclusionsDataObject
} // Garvidor.Common.Services.Authentication.Entities
