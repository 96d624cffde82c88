/*
 * Reports, for one filter parameter, whether its parameter type, AndSQL text, description and
 * UseFunction flag are null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeFilterParameterIsNull : IsNullHelper
    {
       public AeeFilterParameterIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeParameterType 
       { 
           get{ return m_Attributes["AeeParameterType"].Value==null; }
       }
       public bool AndSQL 
       { 
           get{ return m_Attributes["AndSQL"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       /// <summary>
       /// True means the UseFunction flag is unset, not that a function is used.
       /// </summary>
       public bool UseFunction 
       { 
           get{ return m_Attributes["UseFunction"].Value==null; }
       }
    }
}
