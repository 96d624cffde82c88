/*
 * Reports, for one XSL transform record, whether its description, name, transform text, type and
 * version are null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeXSLTransformIsNull : IsNullHelper
    {
       public AeeXSLTransformIsNull(AttributeHashtable attributes):base(attributes){}
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool Name 
       { 
           get{ return m_Attributes["Name"].Value==null; }
       }
       /// <summary>
       /// Transform is only compared with null; the transform text is not loaded or applied here.
       /// </summary>
       public bool Transform 
       { 
           get{ return m_Attributes["Transform"].Value==null; }
       }
       public bool TransformType 
       { 
           get{ return m_Attributes["TransformType"].Value==null; }
       }
       public bool Version 
       { 
           get{ return m_Attributes["Version"].Value==null; }
       }
    }
}
