/*
 * Wraps a user attribute table with null tests, one per user field. Each getter looks up the key
 * that matches its property name exactly and returns true when the entry's Value is null. No state
 * is held besides the table given to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UserModelIsNull : IsNullHelper
    {
        public UserModelIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Getters such as CanSeeUserFilters and IsCoAdmin tell only whether the entry is null, not
        /// the flag it stores.
        /// </summary>
        public bool CanSeeUserFilters{get{return m_Attributes["CanSeeUserFilters"].Value == null;}}
        public bool Company{get{return m_Attributes["Company"].Value == null;}}
        public bool Description{get{return m_Attributes["Description"].Value == null;}}
        public bool Email{get{return m_Attributes["Email"].Value == null;}}
        public bool Firstname{get{return m_Attributes["Firstname"].Value == null;}}
        /// <summary>
        /// GroupID and GroupName, like Status and StatusDescription, are independent keys, so one
        /// can be null while its partner is set.
        /// </summary>
        public bool GroupID{get{return m_Attributes["GroupID"].Value == null;}}
        public bool GroupName{get{return m_Attributes["GroupName"].Value == null;}}
        public bool IsCoAdmin{get{return m_Attributes["IsCoAdmin"].Value == null;}}
        public bool Lastname{get{return m_Attributes["Lastname"].Value == null;}}
        public bool LoginName{get{return m_Attributes["LoginName"].Value == null;}}
        public bool MaxWorkLoad{get{return m_Attributes["MaxWorkLoad"].Value == null;}}
        public bool PermissionList{get{return m_Attributes["PermissionList"].Value == null;}}
        /// <summary>
        /// Pwd is tested only for null; its content is never read here.
        /// </summary>
        public bool Pwd{get{return m_Attributes["Pwd"].Value == null;}}
        public bool Status{get{return m_Attributes["Status"].Value == null;}}
        public bool StatusDescription{get{return m_Attributes["StatusDescription"].Value == null;}}
        public bool TertminalID{get{return m_Attributes["TertminalID"].Value == null;}}
        public bool UserID{get{return m_Attributes["UserID"].Value == null;}}
        public bool UserType{get{return m_Attributes["UserType"].Value == null;}}
    }
}
