using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentTypeIsNull : IsNullHelper
	{
		public AttachmentTypeIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }

    public bool Name 
    {
      get {return ((m_Attributes["Name"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A stored false counts as set and gives false; only null gives true.
    /// </summary>
    public bool PermitDefault 
    {
      get {return ((m_Attributes["PermitDefault"].Value == null) ? true : false);}
    }
    
    public bool Type 
    {
      get {return ((m_Attributes["Type"].Value == null) ? true : false);}
    }
    #endregion
	}
}
