using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AssmntRelInfoIsNull : IsNullHelper
	{
		public AssmntRelInfoIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    /// <summary>
    /// Any stored date counts as set, so true means the Value itself is null.
    /// </summary>
    public bool AccidentDate 
    {
      get {return ((m_Attributes["AccidentDate"].Value == null) ? true : false);}
    }
    
    public bool AssessmentNumber 
    {
      get {return ((m_Attributes["AssessmentNumber"].Value == null) ? true : false);}
    }
    
    public bool ClaimReferenceNumber 
    {
      get {return ((m_Attributes["ClaimReferenceNumber"].Value == null) ? true : false);}
    }
    
    public bool CreatedDate 
    {
      get {return ((m_Attributes["CreatedDate"].Value == null) ? true : false);}
    }
    
    public bool InsureeName 
    {
      get {return ((m_Attributes["InsureeName"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Reports whether the flag has a value, not which value: a stored false gives false just as a
    /// stored true does.
    /// </summary>
    public bool IsParent 
    {
      get {return ((m_Attributes["IsParent"].Value == null) ? true : false);}
    }
    
    public bool Registration 
    {
      get {return ((m_Attributes["Registration"].Value == null) ? true : false);}
    }
    
    public bool SnapshotId 
    {
      get {return ((m_Attributes["SnapshotId"].Value == null) ? true : false);}
    }
    
    public bool StatusDescription 
    {
      get {return ((m_Attributes["StatusDescription"].Value == null) ? true : false);}
    }
    
    public bool VIN 
    {
      get {return ((m_Attributes["VIN"].Value == null) ? true : false);}
    }
    #endregion
	}
}
