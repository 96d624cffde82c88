using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexSourceFilterRuleIsNull : IsNullHelper
	{
		public ZendarexSourceFilterRuleIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    /// <summary>
    /// A depth of 0 is a value and gives false; only null gives true.
    /// </summary>
    public bool Depth 
    {
      get {return ((m_Attributes["Depth"].Value == null) ? true : false);}
    }
    
    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }
    
    public bool FilterResult 
    {
      get {return ((m_Attributes["FilterResult"].Value == null) ? true : false);}
    }

    public bool Value 
    {
      get {return ((m_Attributes["Value"].Value == null) ? true : false);}
    }
    #endregion
	}
}
