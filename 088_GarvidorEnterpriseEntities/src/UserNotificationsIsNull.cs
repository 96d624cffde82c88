/*
 * Reports whether each of five notification attributes, three of them with an _Fk suffix, holds
 * null in the table given to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UserNotificationsIsNull : IsNullHelper
    {
        public UserNotificationsIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Aeebusrole_Fk is read with its exact spelling and underscore, and each _Fk key is tested
        /// alone.
        /// </summary>
        public bool Aeebusrole_Fk{get{return m_Attributes["Aeebusrole_Fk"].Value == null;}}
        public bool Assessment_Fk{get{return m_Attributes["Assessment_Fk"].Value == null;}}
        public bool ClaimReferenceNumber{get{return m_Attributes["ClaimReferenceNumber"].Value == null;}}
        public bool SecureCompany_Fk{get{return m_Attributes["SecureCompany_Fk"].Value == null;}}
        public bool UserNotificationType{get{return m_Attributes["UserNotificationType"].Value == null;}}
    }
}
