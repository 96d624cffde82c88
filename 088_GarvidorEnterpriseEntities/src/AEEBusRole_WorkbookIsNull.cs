/*
 * Reports, for one role workbook record, whether each of six fields is null in its attribute
 * table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AEEBusRole_WorkbookIsNull : IsNullHelper
    {
       public AEEBusRole_WorkbookIsNull(AttributeHashtable attributes):base(attributes){}
       /// <summary>
       /// True means the Active value is missing; it says nothing about whether the workbook is
       /// active.
       /// </summary>
       public bool Active 
       { 
           get{ return m_Attributes["Active"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool RefreshTime 
       { 
           get{ return m_Attributes["RefreshTime"].Value==null; }
       }
       /// <summary>
       /// Like every getter here, this reads Value of the entry under a literal key, so the stored
       /// attribute must carry this exact name.
       /// </summary>
       public bool TDefault 
       { 
           get{ return m_Attributes["TDefault"].Value==null; }
       }
       public bool URLDashBoard 
       { 
           get{ return m_Attributes["URLDashBoard"].Value==null; }
       }
       public bool Visualizationgroup 
       { 
           get{ return m_Attributes["Visualizationgroup"].Value==null; }
       }
    }
}
