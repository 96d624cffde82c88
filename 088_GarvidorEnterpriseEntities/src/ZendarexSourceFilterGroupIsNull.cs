/*
 * Tells whether the Name entry of the attribute table holds a null Value; the check is repeated on
 * every property read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexSourceFilterGroupIsNull : IsNullHelper
	{
		public ZendarexSourceFilterGroupIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Name 
    {
      get {return ((m_Attributes["Name"].Value == null) ? true : false);}
    }
    #endregion
	}
}
