/*
 * Reports whether the SystemModuleCode and SystemOwner entries of the attribute table hold null
 * values; the two checks are independent, so either may be true alone.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexImageOwnerIsNull : IsNullHelper
	{
		public ZendarexImageOwnerIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool SystemModuleCode 
    {
      get {return ((m_Attributes["SystemModuleCode"].Value == null) ? true : false);}
    }
    
    public bool SystemOwner 
    {
      get {return ((m_Attributes["SystemOwner"].Value == null) ? true : false);}
    }
    #endregion
	}
}
