/*
 * Holds four lines of header text as a versioned, persistable entity. The constructor registers
 * Line01 to Line04 as strings, each with the same second argument (76), and then wraps the
 * collection in a HeadersIsNull object. Each LineNN property reads and writes only its own keyed
 * entry. The class also declares a Headers association to DamageEstimate with AggregationType.None
 * but defines no property or Association constant for it, so that link can only be reached through
 * the base Associated collection by the string "Headers".
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "HEADRS"<br></br>
  /// Holds header information for VER output.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "HEADRS")]
  [Versioned]
  [ AssociationAttribute("Headers", "DamageEstimate", 1, AggregationType.None, false)]
  public class Headers : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Built once in the constructor, this gives separate null flags for each of the four lines.
    /// </summary>
    private HeadersIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the Headers object.
    /// </summary>
    public HeadersIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // All four lines are registered identically. Adding a fifth line needs a matching
      // AddAttributeInfo call, a property and an Attribute constant, all using the same name.
      base.AddAttributeInfo("Line01", 76, typeof(String));
      base.AddAttributeInfo("Line02", 76, typeof(String));
      base.AddAttributeInfo("Line03", 76, typeof(String));
      base.AddAttributeInfo("Line04", 76, typeof(String));
    }

    /// <summary>
    /// Constructs a default Headers object.
    /// </summary>
    public Headers()
    {
      InitialiseAttributes();
      // The lines are registered before this wrapper is created, so it receives a collection that
      // already contains Line01 to Line04.
      m_IsNull = new HeadersIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the Line01 value.  
    /// Line 1 of the header.
    /// </summary>
    public String Line01
    {
      // The lines are independent. Line04 can be set while Line03 stays null, and as String
      // returns that null without throwing.
      get { return (base.Attributes["Line01"].Value as String); }
      set { this.Attributes["Line01"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Line02 value.  
    /// Line 2 of the header.
    /// </summary>
    public String Line02
    {
      get { return (base.Attributes["Line02"].Value as String); }
      set { this.Attributes["Line02"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Line03 value.  
    /// Line 3 of the header.
    /// </summary>
    public String Line03
    {
      get { return (base.Attributes["Line03"].Value as String); }
      set { this.Attributes["Line03"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Line04 value.  
    /// Line 4 of the header.
    /// </summary>
    public String Line04
    {
      get { return (base.Attributes["Line04"].Value as String); }
      // The setter stores the text as given, with no trimming or padding to match the other lines.
      set { this.Attributes["Line04"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the Headers Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "Line01"
      /// </summary>
      public const string Line01 = "Line01";
      /// <summary>
      /// Attribute "Line02"
      /// </summary>
      public const string Line02 = "Line02";
      /// <summary>
      /// Attribute "Line03"
      /// </summary>
      public const string Line03 = "Line03";
      /// <summary>
      /// Attribute "Line04"
      /// </summary>
      public const string Line04 = "Line04";
    }
    #endregion

  }
}
