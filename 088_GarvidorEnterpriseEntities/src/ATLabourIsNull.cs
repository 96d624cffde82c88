using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATLabourIsNull : IsNullHelper
	{
		public ATLabourIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool CorprotTime 
    {
      get {return ((m_Attributes["CorprotTime"].Value == null) ? true : false);}
    }
    
    public bool CPTypes 
    {
      get {return ((m_Attributes["CPTypes"].Value == null) ? true : false);}
    }

    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }

    public bool LabourType 
    {
      get {return ((m_Attributes["LabourType"].Value == null) ? true : false);}
    }

    public bool MethodOperation 
    {
      get {return ((m_Attributes["MethodOperation"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A time stored as 0 is a value and gives false; only a null Value gives true.
    /// </summary>
    public bool METTime 
    {
      get {return ((m_Attributes["METTime"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Tells only whether the entry is null, not which flags it holds, so a stored value with no
    /// flags on still gives false.
    /// </summary>
    public bool OpinionFlags 
    {
      get {return ((m_Attributes["OpinionFlags"].Value == null) ? true : false);}
    }

    public bool PaintTime 
    {
      get {return ((m_Attributes["PaintTime"].Value == null) ? true : false);}
    }
    
    public bool PanelSize 
    {
      get {return ((m_Attributes["PanelSize"].Value == null) ? true : false);}
    }

    public bool PanelTime 
    {
      get {return ((m_Attributes["PanelTime"].Value == null) ? true : false);}
    }

    public bool Reference 
    {
      get {return ((m_Attributes["Reference"].Value == null) ? true : false);}
    }

    public bool RepairAction 
    {
      get {return ((m_Attributes["RepairAction"].Value == null) ? true : false);}
    }
    #endregion
	}
}
