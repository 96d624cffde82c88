/*
 * Exposes one null check: the Value property returns true when the attribute table's own "Value"
 * entry has a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexSourceFilterValueIsNull : IsNullHelper
	{
		public ZendarexSourceFilterValueIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Value 
    {
      get {return ((m_Attributes["Value"].Value == null) ? true : false);}
    }
    #endregion
	}
}
