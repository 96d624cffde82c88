/*
 * Reports whether the ZendarexHailInfo entry in the attribute table has a null Value, rechecked
 * from m_Attributes on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexHailRepairIsNull : IsNullHelper
	{
		public ZendarexHailRepairIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool ZendarexHailInfo 
    {
      get {return ((m_Attributes["ZendarexHailInfo"].Value == null) ? true : false);}
    }
    #endregion
	}
}
