/*
 * Reports, for one role regional configuration record, whether each of twelve fields is null:
 * region, assessment type, location ids, the initial and final post codes, insurer, valuator,
 * user, creation date and two flags.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRoleRegConfigIsNull : IsNullHelper
    {
       /// <summary>
       /// Passes the record's attribute table to IsNullHelper; each getter then looks up its own
       /// key in the inherited m_Attributes and compares Value with null.
       /// </summary>
       public AeeBusRoleRegConfigIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeBusRoleRegion 
       { 
           get{ return m_Attributes["AeeBusRoleRegion"].Value==null; }
       }
       public bool AssmtTypeAssigned 
       { 
           get{ return m_Attributes["AssmtTypeAssigned"].Value==null; }
       }
       public bool CityId 
       { 
           get{ return m_Attributes["CityId"].Value==null; }
       }
       public bool CreatedDate 
       { 
           get{ return m_Attributes["CreatedDate"].Value==null; }
       }
       public bool FinalPostCode 
       { 
           get{ return m_Attributes["FinalPostCode"].Value==null; }
       }
       public bool InitialPostCode 
       { 
           get{ return m_Attributes["InitialPostCode"].Value==null; }
       }
       public bool InsurerId 
       { 
           get{ return m_Attributes["InsurerId"].Value==null; }
       }
       /// <summary>
       /// True means IsActive holds no value; a stored false still gives false, so this cannot tell
       /// an inactive record from an active one.
       /// </summary>
       public bool IsActive 
       { 
           get{ return m_Attributes["IsActive"].Value==null; }
       }
       public bool KeepAvailable 
       { 
           get{ return m_Attributes["KeepAvailable"].Value==null; }
       }
       public bool StateId 
       { 
           get{ return m_Attributes["StateId"].Value==null; }
       }
       public bool UserId 
       { 
           get{ return m_Attributes["UserId"].Value==null; }
       }
       public bool ValuatorId 
       { 
           get{ return m_Attributes["ValuatorId"].Value==null; }
       }
    }
}
