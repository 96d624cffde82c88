/*
 * Reports, for each user attribute, whether its stored value is missing. The constructor hands the
 * attribute table to IsNullHelper. Each read-only property looks up one entry of the inherited
 * m_Attributes by a fixed key and returns true when that entry's Value is null. Nothing is cached,
 * so every read reflects the table's current contents. The properties only test for null and never
 * return the value itself.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [System.Serializable]
    public class UserDefinitionIsNull : IsNullHelper 
    {
        /// <summary>
        /// The table goes straight to the base class; this class declares no fields of its own and
        /// reads attributes only through the inherited m_Attributes.
        /// </summary>
        public UserDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }
        public bool CompanyCode
        {
            get 
            { 
                // The key literal is the only link to the table entry, so renaming the property
                // alone changes nothing, while changing the string changes which entry is tested;
                // every property below follows this same pattern with its own key.
                return m_Attributes["CompanyCode"].Value == null ;
            } 
        }
        public bool CreationDate
        {
            get 
            { 
                // True means the date is absent, not that it holds a default or minimum date; any
                // stored value, including a default date, gives false.
                return m_Attributes["CreationDate"].Value == null ;
            } 
        }
        public bool Description
        {
            get 
            { 
                return m_Attributes["Description"].Value == null ;
            } 
        }
        public bool EMail
        {
            get 
            { 
                return m_Attributes["EMail"].Value == null ;
            } 
        }
        public bool FailedPwdAnsCount
        {
            get 
            { 
                return m_Attributes["FailedPwdAnsCount"].Value == null ;
            } 
        }
        public bool FailedPwdAnsStart
        {
            get 
            { 
                return m_Attributes["FailedPwdAnsStart"].Value == null ;
            } 
        }
        public bool FailedPwdCount
        {
            get 
            { 
                return m_Attributes["FailedPwdCount"].Value == null ;
            } 
        }
        public bool FailedPwdWindowStart
        {
            get 
            { 
                return m_Attributes["FailedPwdWindowStart"].Value == null ;
            } 
        }
        public bool FirstName
        {
            get 
            { 
                return m_Attributes["FirstName"].Value == null ;
            } 
        }
        public bool IsApproved
        {
            get 
            { 
                // This reports whether the flag is missing, not the flag itself: a stored false
                // still gives false here.
                return m_Attributes["IsApproved"].Value == null ;
            } 
        }
        public bool IsLockedOut
        {
            get 
            { 
                return m_Attributes["IsLockedOut"].Value == null ;
            } 
        }
        public bool IsOnline
        {
            get 
            { 
                return m_Attributes["IsOnline"].Value == null ;
            } 
        }
        public bool LastActivityDate
        {
            get 
            { 
                return m_Attributes["LastActivityDate"].Value == null ;
            } 
        }
        public bool LastLockedOutDate
        {
            get 
            { 
                return m_Attributes["LastLockedOutDate"].Value == null ;
            } 
        }
        public bool LastLoginDate
        {
            get 
            { 
                return m_Attributes["LastLoginDate"].Value == null ;
            } 
        }
        public bool LastName
        {
            get 
            { 
                return m_Attributes["LastName"].Value == null ;
            } 
        }
        public bool LastPasswordChangedDate
        {
            get 
            { 
                return m_Attributes["LastPasswordChangedDate"].Value == null ;
            } 
        }
        public bool LoginName
        {
            get 
            { 
                return m_Attributes["LoginName"].Value == null ;
            } 
        }
        public bool Password
        {
            get 
            { 
                // Only presence is checked; the password value is never read out by this class.
                return m_Attributes["Password"].Value == null ;
            } 
        }
        public bool PasswordAnswer
        {
            get 
            { 
                return m_Attributes["PasswordAnswer"].Value == null ;
            } 
        }
        public bool PasswordQuestion
        {
            get 
            { 
                return m_Attributes["PasswordQuestion"].Value == null ;
            } 
        }
        public bool Status
        {
            get 
            { 
                // Status is tested only for null; the stored value is not inspected, so any stored
                // status, even zero, gives false.
                return m_Attributes["Status"].Value == null ;
            } 
        }
    }
}
