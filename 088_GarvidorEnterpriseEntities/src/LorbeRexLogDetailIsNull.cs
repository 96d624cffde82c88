using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class LorbeRexLogDetailIsNull : IsNullHelper
	{
		public LorbeRexLogDetailIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool DateReceived 
    {
      get {return ((m_Attributes["DateReceived"].Value == null) ? true : false);}
    }

    public bool DateSent 
    {
      get {return ((m_Attributes["DateSent"].Value == null) ? true : false);}
    }

    /// <summary>
    /// An error code of 0 is a stored value and gives false here.
    /// </summary>
    public bool ErrorCode 
    {
      get {return ((m_Attributes["ErrorCode"].Value == null) ? true : false);}
    }

    public bool LogText 
    {
      get {return ((m_Attributes["LogText"].Value == null) ? true : false);}
    }
    
    public bool NetworkTo 
    {
      get {return ((m_Attributes["NetworkTo"].Value == null) ? true : false);}
    }
    #endregion
	}
}
