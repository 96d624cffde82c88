using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATVehicleIsNull : IsNullHelper
	{
		public ATVehicleIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool BodyStyle 
    {
      get {return ((m_Attributes["BodyStyle"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Any stored date, even a default one, counts as set here; only null gives true.
    /// </summary>
    public bool DataReleaseDate 
    {
      get {return ((m_Attributes["DataReleaseDate"].Value == null) ? true : false);}
    }
    
    public bool EngineSize 
    {
      get {return ((m_Attributes["EngineSize"].Value == null) ? true : false);}
    }

    public bool Manufacturer 
    {
      get {return ((m_Attributes["Manufacturer"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// A reading of 0 is stored data and gives false; true comes only from a null Value.
    /// </summary>
    public bool Mileage 
    {
      get {return ((m_Attributes["Mileage"].Value == null) ? true : false);}
    }

    public bool Model 
    {
      get {return ((m_Attributes["Model"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// Uses a separate key from PaintColour and PaintFinish, so each of the three paint entries can
    /// be null on its own.
    /// </summary>
    public bool PaintCode 
    {
      get {return ((m_Attributes["PaintCode"].Value == null) ? true : false);}
    }

    public bool PaintColour 
    {
      get {return ((m_Attributes["PaintColour"].Value == null) ? true : false);}
    }

    public bool PaintFinish 
    {
      get {return ((m_Attributes["PaintFinish"].Value == null) ? true : false);}
    }

    public bool Registration 
    {
      get {return ((m_Attributes["Registration"].Value == null) ? true : false);}
    }

    public bool TaxExpiryDate 
    {
      get {return ((m_Attributes["TaxExpiryDate"].Value == null) ? true : false);}
    }

    public bool TrimCode 
    {
      get {return ((m_Attributes["TrimCode"].Value == null) ? true : false);}
    }

    public bool VIN 
    {
      get {return ((m_Attributes["VIN"].Value == null) ? true : false);}
    }

    public bool YearManufacture 
    {
      get {return ((m_Attributes["YearManufacture"].Value == null) ? true : false);}
    }
    #endregion
	}
}
