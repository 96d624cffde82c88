using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentHeaderIsNull : IsNullHelper
	{
		public AttachmentHeaderIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Comments 
    {
      get {return ((m_Attributes["Comments"].Value == null) ? true : false);}
    }

    public bool CreationDate 
    {
      get {return ((m_Attributes["CreationDate"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// A size of 0 is a stored value and gives false.
    /// </summary>
    public bool DataSize 
    {
      get {return ((m_Attributes["DataSize"].Value == null) ? true : false);}
    }

    /// <summary>
    /// True only reports that no date is stored; any stored date, even a default one, gives false.
    /// </summary>
    public bool DeletionDate 
    {
      get {return ((m_Attributes["DeletionDate"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Tells whether the flag holds a value, not its state; a stored false gives false.
    /// </summary>
    public bool IsHeld 
    {
      get {return ((m_Attributes["IsHeld"].Value == null) ? true : false);}
    }
    
    public bool IsSystemAttachment 
    {
      get {return ((m_Attributes["IsSystemAttachment"].Value == null) ? true : false);}
    }
    
    public bool OriginalFilename 
    {
      get {return ((m_Attributes["OriginalFilename"].Value == null) ? true : false);}
    }
    
    public bool Private 
    {
      get {return ((m_Attributes["Private"].Value == null) ? true : false);}
    }
    
    public bool SequenceNumber 
    {
      get {return ((m_Attributes["SequenceNumber"].Value == null) ? true : false);}
    }

    public bool SpecAttachmentType 
    {
      get {return ((m_Attributes["SpecAttachmentType"].Value == null) ? true : false);}
    }
    
    public bool SystemOwner 
    {
      get {return ((m_Attributes["SystemOwner"].Value == null) ? true : false);}
    }
    
    public bool UploadType 
    {
      get {return ((m_Attributes["UploadType"].Value == null) ? true : false);}
    }
    #endregion
	}
}
