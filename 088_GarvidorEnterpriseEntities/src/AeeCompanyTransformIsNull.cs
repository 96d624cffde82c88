/*
 * Reports, for one company transform link, whether its active flag, message type and sequence are
 * null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeCompanyTransformIsNull : IsNullHelper
    {
       public AeeCompanyTransformIsNull(AttributeHashtable attributes):base(attributes){}
       public bool Active 
       { 
           get{ return m_Attributes["Active"].Value==null; }
       }
       public bool MessageType 
       { 
           get{ return m_Attributes["MessageType"].Value==null; }
       }
       /// <summary>
       /// A stored Sequence of 0 counts as set and gives false.
       /// </summary>
       public bool Sequence 
       { 
           get{ return m_Attributes["Sequence"].Value==null; }
       }
    }
}
