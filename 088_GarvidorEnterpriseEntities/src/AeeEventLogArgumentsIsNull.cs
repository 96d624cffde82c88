/*
 * Reports, for one event log argument, whether its name, value and sequence number are null in the
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeEventLogArgumentsIsNull : IsNullHelper
    {
       public AeeEventLogArgumentsIsNull(AttributeHashtable attributes):base(attributes){}
       public bool ArgumentName 
       { 
           get{ return m_Attributes["ArgumentName"].Value==null; }
       }
       /// <summary>
       /// Each getter looks up only its own key, so a name can be present while its value is null.
       /// </summary>
       public bool ArgumentValue 
       { 
           get{ return m_Attributes["ArgumentValue"].Value==null; }
       }
       public bool SequenceNumber 
       { 
           get{ return m_Attributes["SequenceNumber"].Value==null; }
       }
    }
}
