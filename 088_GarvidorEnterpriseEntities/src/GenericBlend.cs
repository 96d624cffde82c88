/*
 * Holds one blend-time row as a persistable entity: an hours value tied to a panel reference and a
 * panel size code. The constructor registers three typed attributes in the base Attributes
 * collection and then wraps that same collection in a GenericBlendIsNull object. Every property
 * reads and writes those entries by name, so the property names, the registration strings and the
 * Attribute constants must stay identical.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "GENBLN"<br></br>
  /// Defines an amount of time to be taken off a job, when a certain size 
  /// of panel(s) are blended.
  /// For use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "GENBLN")]
  public class GenericBlend : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Assigned only in the constructor and built over this instance's own Attributes collection,
    /// so the null flags and the typed properties refer to the same entries.
    /// </summary>
    private GenericBlendIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericBlend object.
    /// </summary>
    public GenericBlendIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // These names are the keys the getters and setters index with. Renaming one here without
      // also changing its property and its Attribute constant leaves the accessor looking up a
      // name that was never registered.
      base.AddAttributeInfo("BlendTime", 0, typeof(Double));
      base.AddAttributeInfo("PanelRef", 6, typeof(String));
      base.AddAttributeInfo("PanelSize", 0, typeof(Int32));
    }

    /// <summary>
    /// Constructs a default GenericBlend object.
    /// </summary>
    public GenericBlend()
    {
      // Registration runs first, so the collection already holds all three entries when it is
      // handed to the IsNull wrapper on the next line.
      InitialiseAttributes();
      m_IsNull = new GenericBlendIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the BlendTime value.  
    /// Blend time in hours.
    /// </summary>
    public Double BlendTime
    {
      // The unboxing cast needs a boxed Double. If Value is null, it throws
      // NullReferenceException, so check an unset record through IsNull before reading.
      get { return ((Double)(base.Attributes["BlendTime"].Value)); }
      set { this.Attributes["BlendTime"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the PanelRef value.  
    /// The panel number.
    /// </summary>
    public String PanelRef
    {
      get { return (base.Attributes["PanelRef"].Value as String); }
      set { this.Attributes["PanelRef"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the PanelSize value.  
    /// The panel size: 0 = small, 1 = medium, 2 = large
    /// </summary>
    public Int32 PanelSize
    {
      // The getter and setter accept any Int32 and do no range check, so a code outside 0, 1 and 2
      // is stored and returned unchanged.
      get { return ((Int32)(base.Attributes["PanelSize"].Value)); }
      set { this.Attributes["PanelSize"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericBlend Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "BlendTime"
      /// </summary>
      public const string BlendTime = "BlendTime";
      /// <summary>
      /// Attribute "PanelRef"
      /// </summary>
      public const string PanelRef = "PanelRef";
      /// <summary>
      /// Attribute "PanelSize"
      /// </summary>
      public const string PanelSize = "PanelSize";
    }
    #endregion

  }
}
