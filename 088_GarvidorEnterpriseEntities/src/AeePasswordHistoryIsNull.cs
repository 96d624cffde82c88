/*
 * Reports, for one password history entry, whether its creation date and password are null in its
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeePasswordHistoryIsNull : IsNullHelper
    {
       public AeePasswordHistoryIsNull(AttributeHashtable attributes):base(attributes){}
       public bool DateCreated 
       { 
           get{ return m_Attributes["DateCreated"].Value==null; }
       }
       public bool Password 
       { 
           get{ return m_Attributes["Password"].Value==null; }
       }
    }
}
