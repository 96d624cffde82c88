using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AuditLineIsNull : IsNullHelper
	{
		public AuditLineIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A stored false is a value, so this gives false; the getter never reveals the flag itself.
    /// </summary>
    public bool IsOverlapped 
    {
      get {return ((m_Attributes["IsOverlapped"].Value == null) ? true : false);}
    }
    
    public bool Reference 
    {
      get {return ((m_Attributes["Reference"].Value == null) ? true : false);}
    }

    public bool RepairTime 
    {
      get {return ((m_Attributes["RepairTime"].Value == null) ? true : false);}
    }
    #endregion
	}
}
