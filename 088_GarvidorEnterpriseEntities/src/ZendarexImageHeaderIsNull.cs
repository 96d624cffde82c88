using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexImageHeaderIsNull : IsNullHelper
	{
		public ZendarexImageHeaderIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Comments 
    {
      get {return ((m_Attributes["Comments"].Value == null) ? true : false);}
    }

    public bool CreatedDate 
    {
      get {return ((m_Attributes["CreatedDate"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Any stored date, even a default one, is non-null and gives false.
    /// </summary>
    public bool DeletedDate 
    {
      get {return ((m_Attributes["DeletedDate"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// An order of 0 is a value and gives false.
    /// </summary>
    public bool DisplayOrder 
    {
      get {return ((m_Attributes["DisplayOrder"].Value == null) ? true : false);}
    }

    public bool FileName 
    {
      get {return ((m_Attributes["FileName"].Value == null) ? true : false);}
    }

    public bool ImageType 
    {
      get {return ((m_Attributes["ImageType"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Reports whether the flag is stored, not its state; a stored false gives false.
    /// </summary>
    public bool IsDownloaded 
    {
      get {return ((m_Attributes["IsDownloaded"].Value == null) ? true : false);}
    }

    public bool IsHeld 
    {
      get {return ((m_Attributes["IsHeld"].Value == null) ? true : false);}
    }
    
    public bool IsSignature 
    {
      get {return ((m_Attributes["IsSignature"].Value == null) ? true : false);}
    }
    
    public bool SequenceNumber 
    {
      get {return ((m_Attributes["SequenceNumber"].Value == null) ? true : false);}
    }
    
    public bool SystemOwner 
    {
      get {return ((m_Attributes["SystemOwner"].Value == null) ? true : false);}
    }

    public bool URL 
    {
      get {return ((m_Attributes["URL"].Value == null) ? true : false);}
    }
    #endregion
	}
}
