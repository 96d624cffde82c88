/*
 * Holds the typed attribute set for a vehicle model record that extends Model with motorcycle,
 * commercial-vehicle and van fields. The constructor registers each attribute by name and type,
 * then hands the finished Attributes collection to an IsNull helper. Every property reads and
 * writes one named slot of that shared collection. The string literals in InitialiseAttributes,
 * the Attribute constants and the property bodies must therefore stay identical. The value-typed
 * getters depend on each slot holding exactly the registered type.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// The root entity type for MACE to hold data of Deriviative that is a motorcycle, cv or van
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "MACMOD")]
  [Versioned()]
  public class MACEModel : Model
  {
    #region IsNull

    /// <summary>
    /// Created once in the constructor and never reassigned, because IsNull exposes only a getter.
    /// </summary>
    private MACEModelIsNull m_IsNull;

    public MACEModelIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    /// <summary>
    /// Registers each attribute with its name, a number and its CLR type. The number is nonzero
    /// only for the String entries (2, 20 or 50 here) and zero for every numeric, bool and enum
    /// entry.
    /// </summary>
    private void InitialiseAttributes()
    {
      // Hardware attributes
      AddAttributeInfo("Axles", 0, typeof(int));
      AddAttributeInfo("BikeEngine", 0, typeof(int));
      AddAttributeInfo("BodyCode", 2, typeof(String));
      AddAttributeInfo("BuildDate", 0, typeof(int));
      AddAttributeInfo("Cat", 0, typeof(bool));
      AddAttributeInfo("Cooling", 0, typeof(VehicleCoolingEnum));
      AddAttributeInfo("Derivative", 20, typeof(String));
      AddAttributeInfo("EngineSize", 0, typeof(double));
      AddAttributeInfo("Fairings", 0, typeof(bool));
      AddAttributeInfo("Fuel", 0, typeof(FuelEnum));
      AddAttributeInfo("Injection", 0, typeof(bool));
      AddAttributeInfo("ManualVehicleSubType", 50, typeof(String));
      AddAttributeInfo("ManualVehicleType", 50, typeof(String));
      AddAttributeInfo("Paint", 2, typeof(String));
      AddAttributeInfo("Paniers", 0, typeof(bool));
      AddAttributeInfo("Tonnes", 0, typeof(double));
      AddAttributeInfo("Trailer", 0, typeof(bool));
      AddAttributeInfo("Turbo", 0, typeof(bool));
      AddAttributeInfo("Weight", 0, typeof(CVWeightEnum));
      AddAttributeInfo("Wheels", 0, typeof(int));

      // The type passed here is the base Model, not MACEModel itself.
      SetRootEntityType(typeof(Model));
    }

    public MACEModel()
    {
      // Attributes must be registered before the IsNull helper is created, so that the collection
      // it receives already holds every name added by InitialiseAttributes.
      InitialiseAttributes();
      m_IsNull = new MACEModelIsNull(Attributes);
    }

    #region Attribute names
    /// <summary>
    /// Constant names matching the keys used with Attributes. Using these instead of literals keeps
    /// callers in step with InitialiseAttributes.
    /// </summary>
    public static class Attribute
    {
      public const String Axles = "Axles";
      public const String BikeEngine = "BikeEngine";
      public const String BodyCode = "BodyCode";
      public const String BuildDate = "BuildDate";
      public const String Cat = "Cat";
      public const String Cooling = "Cooling";
      public const String Derivative = "Derivative";
      public const String EngineSize = "EngineSize";
      public const String Fairings = "Fairings";
      public const String Fuel = "Fuel";
      public const String Injection = "Injection";
      public const String ManualVehicleSubType = "ManualVehicleSubType";
      public const String ManualVehicleType = "ManualVehicleType";
      public const String Paint = "Paint";
      public const String Paniers = "Paniers";
      public const String Tonnes = "Tonnes";
      public const String Trailer = "Trailer";
      public const String Turbo = "Turbo";
      public const String Weight = "Weight";
      public const String Wheels = "Wheels";

      #region Inherited Attribute names
      /// <summary>
      /// These names are not among the attributes this class adds in InitialiseAttributes, so a
      /// lookup by any of them relies on registration outside this constructor.
      /// </summary>
      public const String ManufacturerName = "ManufacturerName";
      public const String ManufDatCode = "ManufDatCode";
      public const String ModelName = "ModelName";
      public const String NumDoors = "NumDoors";
      public const String NumSeats = "NumSeats";
      public const String OriginalManufacturerName = "OriginalManufacturerName";
      public const String OriginalModelName = "OriginalModelName";
      public const String OriginalSubModelName = "OriginalSubModelName";
      public const String PaintCodes = "PaintCodes";
      public const String SubModelName = "SubModelName";
      public const String VehicleType = "VehicleType";
      #endregion
    }
    #endregion

    public int Axles
    {
      // Unboxes the stored object, as every value-typed getter here does. A null slot throws
      // NullReferenceException, and a boxed long throws InvalidCastException, so the slot must
      // hold a boxed int.
      get { return (int)Attributes["Axles"].Value; }
      set { Attributes["Axles"].Value = value; }
    }

    public int BikeEngine
    {
      get { return (int)Attributes["BikeEngine"].Value; }
      set { Attributes["BikeEngine"].Value = value; }
    }

    public String BodyCode
    {
      // Uses as rather than a cast, so a null or non-string value yields null instead of throwing.
      // The same holds for every String property here.
      get { return Attributes["BodyCode"].Value as String; }
      set { Attributes["BodyCode"].Value = value; }
    }

    public int BuildDate
    {
      get { return (int)Attributes["BuildDate"].Value; }
      set { Attributes["BuildDate"].Value = value; }
    }

    public bool Cat
    {
      get { return (bool)Attributes["Cat"].Value; }
      set { Attributes["Cat"].Value = value; }
    }

    public VehicleCoolingEnum Cooling
    {
      get { return (VehicleCoolingEnum)Attributes["Cooling"].Value; }
      set { Attributes["Cooling"].Value = value; }
    }

    public String Derivative
    {
      get { return Attributes["Derivative"].Value as String; }
      set { Attributes["Derivative"].Value = value; }
    }

    public double EngineSize
    {
      // The setter always stores a double. A boxed int such as 1600 placed in this slot through
      // the indexer would still fail this unboxing with InvalidCastException.
      get { return (double)Attributes["EngineSize"].Value; }
      set { Attributes["EngineSize"].Value = value; }
    }

    public bool Fairings
    {
      get { return (bool)Attributes["Fairings"].Value; }
      set { Attributes["Fairings"].Value = value; }
    }

    public FuelEnum Fuel
    {
      get { return (FuelEnum)Attributes["Fuel"].Value; }
      set { Attributes["Fuel"].Value = value; }
    }

    public bool Injection
    {
      get { return (bool)Attributes["Injection"].Value; }
      set { Attributes["Injection"].Value = value; }
    }

    public String ManualVehicleSubType
    {
      get { return Attributes["ManualVehicleSubType"].Value as String; }
      set { Attributes["ManualVehicleSubType"].Value = value; }
    }

    public String ManualVehicleType
    {
      get { return Attributes["ManualVehicleType"].Value as String; }
      set { Attributes["ManualVehicleType"].Value = value; }
    }

    public String Paint
    {
      get { return Attributes["Paint"].Value as String; }
      set { Attributes["Paint"].Value = value; }
    }

    public bool Paniers
    {
      get { return (bool)Attributes["Paniers"].Value; }
      set { Attributes["Paniers"].Value = value; }
    }

    public double Tonnes
    {
      get { return (double)Attributes["Tonnes"].Value; }
      set { Attributes["Tonnes"].Value = value; }
    }

    public bool Trailer
    {
      get { return (bool)Attributes["Trailer"].Value; }
      set { Attributes["Trailer"].Value = value; }
    }

    public bool Turbo
    {
      get { return (bool)Attributes["Turbo"].Value; }
      set { Attributes["Turbo"].Value = value; }
    }

    public CVWeightEnum Weight
    {
      get { return (CVWeightEnum)Attributes["Weight"].Value; }
      set { Attributes["Weight"].Value = value; }
    }

    public int Wheels
    {
      get { return (int)Attributes["Wheels"].Value; }
      set { Attributes["Wheels"].Value = value; }
    }
  }
}
