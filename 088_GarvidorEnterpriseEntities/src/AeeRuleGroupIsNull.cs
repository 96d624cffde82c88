/*
 * Reports, for one rule group, whether its description and preprocessor fields are null in its
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeRuleGroupIsNull : IsNullHelper
    {
       public AeeRuleGroupIsNull(AttributeHashtable attributes):base(attributes){}
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool PreProcessor 
       { 
           get{ return m_Attributes["PreProcessor"].Value==null; }
       }
    }
}
