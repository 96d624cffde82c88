/*
 * Answers, for each field of a business role record, whether the value in its attribute table is
 * null. Every getter indexes the inherited m_Attributes by a literal key equal to its own name and
 * compares that entry's Value with null. The class declares no state of its own, so the getters
 * can be read in any order.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRoleIsNull : IsNullHelper
    {
       /// <summary>
       /// Hands the record's attribute table to the IsNullHelper constructor; every getter below
       /// reads through the inherited m_Attributes.
       /// </summary>
       public AeeBusRoleIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeBusGroupType 
       { 
           get{ return m_Attributes["AeeBusGroupType"].Value==null; }
       }
       public bool AeeBusRoleStatus 
       { 
           get{ return m_Attributes["AeeBusRoleStatus"].Value==null; }
       }
       public bool AeeBusRoleType 
       { 
           get{ return m_Attributes["AeeBusRoleType"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool EasyOnlineID 
       { 
           get{ return m_Attributes["EasyOnlineID"].Value==null; }
       }
       public bool Email 
       { 
           get{ return m_Attributes["Email"].Value==null; }
       }
       public bool ExternalCode 
       { 
           get{ return m_Attributes["ExternalCode"].Value==null; }
       }
       public bool Firstname 
       { 
           get{ return m_Attributes["Firstname"].Value==null; }
       }
       public bool IncorrectLoginCount 
       { 
           get{ return m_Attributes["IncorrectLoginCount"].Value==null; }
       }
       public bool IsCoAdministrator 
       { 
           get{ return m_Attributes["IsCoAdministrator"].Value==null; }
       }
       public bool IsDefaultGroup 
       { 
           get{ return m_Attributes["IsDefaultGroup"].Value==null; }
       }
       public bool Lastname 
       { 
           get{ return m_Attributes["Lastname"].Value==null; }
       }
       public bool LegalRegNumber 
       { 
           get{ return m_Attributes["LegalRegNumber"].Value==null; }
       }
       /// <summary>
       /// The key is the literal string, so renaming this property leaves the lookup on Login_Name;
       /// renaming the stored attribute needs this string changed too.
       /// </summary>
       public bool Login_Name 
       { 
           get{ return m_Attributes["Login_Name"].Value==null; }
       }
       public bool MUAMaxWorkload 
       { 
           get{ return m_Attributes["MUAMaxWorkload"].Value==null; }
       }
       public bool Password 
       { 
           get{ return m_Attributes["Password"].Value==null; }
       }
       /// <summary>
       /// Example: a role whose PasswordExpiry entry holds a date gives false, and one whose entry
       /// holds null gives true.
       /// </summary>
       public bool PasswordExpiry 
       { 
           get{ return m_Attributes["PasswordExpiry"].Value==null; }
       }
    }
}
