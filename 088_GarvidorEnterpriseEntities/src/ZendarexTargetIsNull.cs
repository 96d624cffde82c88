using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexTargetIsNull : IsNullHelper
	{
		public ZendarexTargetIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool ZendarexTargetId 
    {
      get {return ((m_Attributes["ZendarexTargetId"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A stored false is a value and gives false; the flag's state is not shown here.
    /// </summary>
    public bool AutoAuthorise 
    {
      get {return ((m_Attributes["AutoAuthorise"].Value == null) ? true : false);}
    }

    public bool CreatedDate 
    {
      get {return ((m_Attributes["CreatedDate"].Value == null) ? true : false);}
    }

    public bool ExecutedDate 
    {
      get {return ((m_Attributes["ExecutedDate"].Value == null) ? true : false);}
    }
    
    public bool ProcessStatus 
    {
      get {return ((m_Attributes["ProcessStatus"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Checked separately from Response, so a stored request with a null response gives false here
    /// and true there.
    /// </summary>
    public bool Request 
    {
      get {return ((m_Attributes["Request"].Value == null) ? true : false);}
    }

    public bool Response 
    {
      get {return ((m_Attributes["Response"].Value == null) ? true : false);}
    }

    public bool Status 
    {
      get {return ((m_Attributes["Status"].Value == null) ? true : false);}
    }

    public bool TotalPoints 
    {
      get {return ((m_Attributes["TotalPoints"].Value == null) ? true : false);}
    }
    #endregion
	}
}
