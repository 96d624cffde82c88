/*
 * Reports whether the DisplayOrder field of one role-to-filter link record is null in its
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRole_AeeFilterIsNull : IsNullHelper
    {
       public AeeBusRole_AeeFilterIsNull(AttributeHashtable attributes):base(attributes){}
       public bool DisplayOrder 
       { 
           get{ return m_Attributes["DisplayOrder"].Value==null; }
       }
    }
}
