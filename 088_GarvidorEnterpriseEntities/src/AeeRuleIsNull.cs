/*
 * Reports, for one rule, whether each of seven fields, such as the owning role, authorisation
 * status, expression, sequence and lock flag, is null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeRuleIsNull : IsNullHelper
    {
       public AeeRuleIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeebusRole 
       { 
           get{ return m_Attributes["AeebusRole"].Value==null; }
       }
       public bool AuthorisationStatus 
       { 
           get{ return m_Attributes["AuthorisationStatus"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       /// <summary>
       /// Expression is only checked for null; its text is not read or evaluated here.
       /// </summary>
       public bool Expression 
       { 
           get{ return m_Attributes["Expression"].Value==null; }
       }
       /// <summary>
       /// True means Locked holds no value; a stored false still gives false.
       /// </summary>
       public bool Locked 
       { 
           get{ return m_Attributes["Locked"].Value==null; }
       }
       public bool Sequence 
       { 
           get{ return m_Attributes["Sequence"].Value==null; }
       }
       public bool VariableType 
       { 
           get{ return m_Attributes["VariableType"].Value==null; }
       }
    }
}
