using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATModelIsNull : IsNullHelper
	{
		public ATModelIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool PaintFinish 
    {
      get {return ((m_Attributes["PaintFinish"].Value == null) ? true : false);}
    }

    public bool ProjectReference 
    {
      get {return ((m_Attributes["ProjectReference"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Checked on a separate key from SubModelName, so one can be null while the other is set.
    /// </summary>
    public bool SubModel 
    {
      get {return ((m_Attributes["SubModel"].Value == null) ? true : false);}
    }

    public bool TTSReference 
    {
      get {return ((m_Attributes["TTSReference"].Value == null) ? true : false);}
    }
    
    public bool ManufacturerName 
    {
      get {return ((m_Attributes["ManufacturerName"].Value == null) ? true : false);}
    }

    public bool ManufDatCode 
    {
      get {return ((m_Attributes["ManufDatCode"].Value == null) ? true : false);}
    }

    public bool ModelName 
    {
      get {return ((m_Attributes["ModelName"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// A door count of 0 is non-null and gives false.
    /// </summary>
    public bool NumDoors 
    {
      get {return ((m_Attributes["NumDoors"].Value == null) ? true : false);}
    }
    
    public bool NumSeats 
    {
      get {return ((m_Attributes["NumSeats"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Independent of ManufacturerName: each key is looked up on its own, so both, one or neither
    /// may report null.
    /// </summary>
    public bool OriginalManufacturerName 
    {
      get {return ((m_Attributes["OriginalManufacturerName"].Value == null) ? true : false);}
    }

    public bool OriginalModelName 
    {
      get {return ((m_Attributes["OriginalModelName"].Value == null) ? true : false);}
    }

    public bool OriginalSubModelName 
    {
      get {return ((m_Attributes["OriginalSubModelName"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Reports only whether the whole entry is null, so a non-null value with no codes in it still
    /// gives false.
    /// </summary>
    public bool PaintCodes 
    {
      get {return ((m_Attributes["PaintCodes"].Value == null) ? true : false);}
    }

    public bool SubModelName 
    {
      get {return ((m_Attributes["SubModelName"].Value == null) ? true : false);}
    }

    public bool VehicleType 
    {
      get {return ((m_Attributes["VehicleType"].Value == null) ? true : false);}
    }
    #endregion
	}
}
