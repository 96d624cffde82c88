/*
 * Reports, for one rule set, whether its data key, description and rule type are null in its
 * attribute table; each getter reads only its own key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeRuleSetIsNull : IsNullHelper
    {
       public AeeRuleSetIsNull(AttributeHashtable attributes):base(attributes){}
       public bool DataKey 
       { 
           get{ return m_Attributes["DataKey"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool RuleType 
       { 
           get{ return m_Attributes["RuleType"].Value==null; }
       }
    }
}
