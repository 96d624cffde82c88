/*
 * Reports, for one user message, whether its deleted date, text and message date are null in its
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeUserMessageIsNull : IsNullHelper
    {
       public AeeUserMessageIsNull(AttributeHashtable attributes):base(attributes){}
       /// <summary>
       /// True for DeletedDate means no deletion date is stored.
       /// </summary>
       public bool DeletedDate 
       { 
           get{ return m_Attributes["DeletedDate"].Value==null; }
       }
       public bool Message 
       { 
           get{ return m_Attributes["Message"].Value==null; }
       }
       public bool MessageDate 
       { 
           get{ return m_Attributes["MessageDate"].Value==null; }
       }
    }
}
