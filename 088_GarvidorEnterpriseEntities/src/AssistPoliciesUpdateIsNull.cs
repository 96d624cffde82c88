using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AssistPoliciesUpdateIsNull : IsNullHelper
	{
		public AssistPoliciesUpdateIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Company_FK 
    {
      get {return ((m_Attributes["Company_FK"].Value == null) ? true : false);}
    }

    public bool CreatedDate 
    {
      get {return ((m_Attributes["CreatedDate"].Value == null) ? true : false);}
    }
    
    public bool FileContent
    {
      get  {return ((m_Attributes["FileContent"].Value == null) ? true : false);}
    }
    
    public bool FileType 
    {
      get {return ((m_Attributes["FileType"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Tells only whether the entry is null: a stored false still gives false, so a value of false
    /// and an unset value are told apart here.
    /// </summary>
    public bool Processed 
    {
      get {return ((m_Attributes["Processed"].Value == null) ? true : false);}
    }

    public bool UpdatedBy 
    {
      get {return ((m_Attributes["UpdatedBy"].Value == null) ? true : false);}
    }
    #endregion
	}
}
