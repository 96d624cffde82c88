/*
 * Reports whether the category and event type of one event-to-category link are null in its
 * attribute table; each getter reads its own key independently.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeEventCategory_AeeEventIsNull : IsNullHelper
    {
       public AeeEventCategory_AeeEventIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeEventCategory 
       { 
           get{ return m_Attributes["AeeEventCategory"].Value==null; }
       }
       public bool AeeEventType 
       { 
           get{ return m_Attributes["AeeEventType"].Value==null; }
       }
    }
}
