using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATLabourTotalIsNull : IsNullHelper
	{
		public ATLabourTotalIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    /// <summary>
    /// A cost of zero is a stored value and gives false; true means the Value is null, not that the
    /// cost is nothing.
    /// </summary>
    public bool Cost 
    {
      get {return ((m_Attributes["Cost"].Value == null) ? true : false);}
    }
    
    public bool Opinion 
    {
      get {return ((m_Attributes["Opinion"].Value == null) ? true : false);}
    }

    public bool Overlap 
    {
      get {return ((m_Attributes["Overlap"].Value == null) ? true : false);}
    }

    public bool RepairTime 
    {
      get {return ((m_Attributes["RepairTime"].Value == null) ? true : false);}
    }

    public bool TotalTime 
    {
      get {return ((m_Attributes["TotalTime"].Value == null) ? true : false);}
    }

    public bool TotalType 
    {
      get {return ((m_Attributes["TotalType"].Value == null) ? true : false);}
    }
    #endregion
	}
}
