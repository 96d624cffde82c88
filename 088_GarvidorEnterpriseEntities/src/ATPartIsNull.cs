using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATPartIsNull : IsNullHelper
	{
		public ATPartIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Amount 
    {
      get {return ((m_Attributes["Amount"].Value == null) ? true : false);}
    }

    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Reports whether the flag is stored at all, not its value: a stored false gives false here,
    /// so callers must read the flag itself to learn its state.
    /// </summary>
    public bool IsOpinion 
    {
      get {return ((m_Attributes["IsOpinion"].Value == null) ? true : false);}
    }

    public bool PartManufacturer 
    {
      get {return ((m_Attributes["PartManufacturer"].Value == null) ? true : false);}
    }

    public bool PartNumber 
    {
      get {return ((m_Attributes["PartNumber"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// A quantity of 0 is a value, so this gives false for it.
    /// </summary>
    public bool Quantity 
    {
      get {return ((m_Attributes["Quantity"].Value == null) ? true : false);}
    }

    public bool Reference 
    {
      get {return ((m_Attributes["Reference"].Value == null) ? true : false);}
    }

    public bool TotalAmount 
    {
      get {return ((m_Attributes["TotalAmount"].Value == null) ? true : false);}
    }
    #endregion
	}
}
