using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CalmeZaAttachmentIsNull : IsNullHelper
	{
		public CalmeZaAttachmentIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool CalmeZaId 
    {
      get {return ((m_Attributes["CalmeZaId"].Value == null) ? true : false);}
    }

    public bool CalmeZaStatus 
    {
      get {return ((m_Attributes["CalmeZaStatus"].Value == null) ? true : false);}
    }

    public bool CreationDate 
    {
      get {return ((m_Attributes["CreationDate"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Only a null Value gives true; stored content of zero length still gives false.
    /// </summary>
    public bool Data 
    {
      get {return ((m_Attributes["Data"].Value == null) ? true : false);}
    }

    public bool Login_Name 
    {
      get {return ((m_Attributes["Login_Name"].Value == null) ? true : false);}
    }
    
    public bool Notes 
    {
      get {return ((m_Attributes["Notes"].Value == null) ? true : false);}
    }

    public bool OriginalFileName 
    {
      get {return ((m_Attributes["OriginalFileName"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Any stored date counts as present; true means nothing but a null Value.
    /// </summary>
    public bool PrintDate 
    {
      get {return ((m_Attributes["PrintDate"].Value == null) ? true : false);}
    }

    public bool WAN 
    {
      get {return ((m_Attributes["WAN"].Value == null) ? true : false);}
    }
    #endregion
	}
}
