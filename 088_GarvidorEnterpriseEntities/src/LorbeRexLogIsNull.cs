using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class LorbeRexLogIsNull : IsNullHelper
	{
		public LorbeRexLogIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool AssessmentNumber 
    {
      get {return ((m_Attributes["AssessmentNumber"].Value == null) ? true : false);}
    }

    public bool BOIReference 
    {
      get {return ((m_Attributes["BOIReference"].Value == null) ? true : false);}
    }

    public bool ClaimReferenceNumber 
    {
      get {return ((m_Attributes["ClaimReferenceNumber"].Value == null) ? true : false);}
    }

    public bool DateAllocated 
    {
      get {return ((m_Attributes["DateAllocated"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Checked apart from the other date keys, so this can report a null completion date while
    /// DateAllocated and DateQueued are set.
    /// </summary>
    public bool DateCompleted 
    {
      get {return ((m_Attributes["DateCompleted"].Value == null) ? true : false);}
    }
    
    public bool DateCreated 
    {
      get {return ((m_Attributes["DateCreated"].Value == null) ? true : false);}
    }

    public bool DateQueued 
    {
      get {return ((m_Attributes["DateQueued"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Separate from ImportedXML, so each text entry is checked on its own and either may be null
    /// alone.
    /// </summary>
    public bool ExportedXML 
    {
      get {return ((m_Attributes["ExportedXML"].Value == null) ? true : false);}
    }

    public bool ImportedXML 
    {
      get {return ((m_Attributes["ImportedXML"].Value == null) ? true : false);}
    }
    
    public bool LogText 
    {
      get {return ((m_Attributes["LogText"].Value == null) ? true : false);}
    }
    
    public bool Originator 
    {
      get {return ((m_Attributes["Originator"].Value == null) ? true : false);}
    }
    
    public bool Registration 
    {
      get {return ((m_Attributes["Registration"].Value == null) ? true : false);}
    }
    #endregion
	}
}
