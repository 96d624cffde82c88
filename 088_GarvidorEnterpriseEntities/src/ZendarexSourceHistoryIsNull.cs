/*
 * Reports whether the PartsExported and PartsImported entries hold null values, so a caller can
 * tell an unset entry from one with any stored value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexSourceHistoryIsNull : IsNullHelper
	{
		public ZendarexSourceHistoryIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool PartsExported 
    {
      get {return ((m_Attributes["PartsExported"].Value == null) ? true : false);}
    }

    public bool PartsImported 
    {
      get {return ((m_Attributes["PartsImported"].Value == null) ? true : false);}
    }
    #endregion
	}
}
