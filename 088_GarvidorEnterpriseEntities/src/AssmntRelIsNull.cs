/*
 * Reports whether the AssmntChild and AssmntParent entries of an attribute table hold null values,
 * each flag read on demand from the base class's m_Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AssmntRelIsNull : IsNullHelper
	{
		public AssmntRelIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool AssmntChild 
    {
      get {return ((m_Attributes["AssmntChild"].Value == null) ? true : false);}
    }

    public bool AssmntParent 
    {
      get {return ((m_Attributes["AssmntParent"].Value == null) ? true : false);}
    }
    #endregion
	}
}
