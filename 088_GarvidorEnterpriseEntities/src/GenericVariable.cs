/*
 * Holds one named global variable as a persistable entity with two value slots, a string cValue
 * and an Int32 iValue, alongside its Name. The constructor registers all three attributes and
 * wraps the collection in a GenericVariableIsNull object. The properties are plain keyed reads and
 * writes. Nothing here ties the two value slots together, so which of them carries the value for a
 * given Name is decided by the code that reads it.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "ATGENV"<br></br>
  /// A global variable used within IA.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "ATGENV", "ADMIN_NET")]
  public class GenericVariable : DocumentEntity
  {
    #region Property Warehouse

    private GenericVariableIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericVariable object.
    /// </summary>
    public GenericVariableIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // cValue and iValue are independent attributes. Setting one does not clear or convert the
      // other.
      base.AddAttributeInfo("cValue", 255, typeof(String));
      base.AddAttributeInfo("iValue", 0, typeof(Int32));
      base.AddAttributeInfo("Name", 50, typeof(String));
    }

    /// <summary>
    /// Constructs a default GenericVariable object.
    /// </summary>
    public GenericVariable()
    {
      InitialiseAttributes();
      // The null wrapper is built after registration over the same collection, so its flags cover
      // cValue, iValue and Name.
      m_IsNull = new GenericVariableIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the cValue value.  
    /// The value if this is a string data type.
    /// </summary>
    public String cValue
    {
      // An unset string slot reads back as null through as String, with no exception.
      get { return (base.Attributes["cValue"].Value as String); }
      set { this.Attributes["cValue"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the iValue value.  
    /// The value if this is an integer data type.
    /// </summary>
    public Int32 iValue
    {
      // The unboxing cast throws NullReferenceException when Value is null. For a variable that
      // uses only cValue, test iValue through IsNull before reading it.
      get { return ((Int32)(base.Attributes["iValue"].Value)); }
      set { this.Attributes["iValue"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Name value.  
    /// The variable name.
    /// </summary>
    public String Name
    {
      // The setter accepts any string, including null. This class does no lookup or uniqueness
      // check on Name.
      get { return (base.Attributes["Name"].Value as String); }
      set { this.Attributes["Name"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericVariable Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "cValue"
      /// </summary>
      public const string cValue = "cValue";
      /// <summary>
      /// Attribute "iValue"
      /// </summary>
      public const string iValue = "iValue";
      /// <summary>
      /// Attribute "Name"
      /// </summary>
      public const string Name = "Name";
    }
    #endregion

  }
}
