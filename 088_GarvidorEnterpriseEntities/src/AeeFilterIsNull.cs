/*
 * Reports, for one filter record, whether each of nine fields is null in its attribute table,
 * including the filter type, name, key fields, default order and the count and execute SQL texts.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeFilterIsNull : IsNullHelper
    {
       public AeeFilterIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeFilterType 
       { 
           get{ return m_Attributes["AeeFilterType"].Value==null; }
       }
       /// <summary>
       /// True means no CountSQL text is stored; the text is only compared with null, never parsed
       /// or run here.
       /// </summary>
       public bool CountSQL 
       { 
           get{ return m_Attributes["CountSQL"].Value==null; }
       }
       public bool DefaultOrder 
       { 
           get{ return m_Attributes["DefaultOrder"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       /// <summary>
       /// Display_KeyField and KeyField are separate keys checked independently.
       /// </summary>
       public bool Display_KeyField 
       { 
           get{ return m_Attributes["Display_KeyField"].Value==null; }
       }
       public bool ExecuteSQL 
       { 
           get{ return m_Attributes["ExecuteSQL"].Value==null; }
       }
       public bool FilterName 
       { 
           get{ return m_Attributes["FilterName"].Value==null; }
       }
       public bool KeyField 
       { 
           get{ return m_Attributes["KeyField"].Value==null; }
       }
       public bool Notes 
       { 
           get{ return m_Attributes["Notes"].Value==null; }
       }
    }
}
