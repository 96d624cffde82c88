/*
 * Represents one vehicle panel as a persistable entity: a panel reference, a description and the
 * TPSCat string that names its group. The constructor registers the three string attributes and
 * then builds the GenericPanelIsNull wrapper over the same Attributes collection. All three
 * properties read and write those named entries directly. PanelRef is registered with the same
 * second argument (6) as in GenericBlend, and TPSCat with the same one (10) as CategoryRef in
 * GenericCategory.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "ATGENP"<br></br>
  /// A panel, or section of panel, that exists on a vehicle for use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "ATGENP")]
  public class GenericPanel : DocumentEntity
  {
    #region Property Warehouse

    private GenericPanelIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericPanel object.
    /// </summary>
    public GenericPanelIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      base.AddAttributeInfo("Description", 80, typeof(String));
      // The second argument for PanelRef matches the one GenericBlend uses for its own PanelRef.
      // Keep the two in step if a panel reference is copied between the records.
      base.AddAttributeInfo("PanelRef", 6, typeof(String));
      base.AddAttributeInfo("TPSCat", 10, typeof(String));
    }

    /// <summary>
    /// Constructs a default GenericPanel object.
    /// </summary>
    public GenericPanel()
    {
      InitialiseAttributes();
      // The wrapper receives the already populated collection, so it and the properties share one
      // set of attribute entries.
      m_IsNull = new GenericPanelIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the Description value.  
    /// The panel description.
    /// </summary>
    public String Description
    {
      get { return (base.Attributes["Description"].Value as String); }
      set { this.Attributes["Description"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the PanelRef value.  
    /// The panel number/reference.
    /// </summary>
    public String PanelRef
    {
      // The setter stores the string as given, with no trimming or padding.
      get { return (base.Attributes["PanelRef"].Value as String); }
      set { this.Attributes["PanelRef"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TPSCat value.  
    /// The group that this panel belongs to.
    /// </summary>
    public String TPSCat
    {
      // Only the group's key text is held here. No GenericCategory object is loaded, and there is
      // no check that the key exists.
      get { return (base.Attributes["TPSCat"].Value as String); }
      set { this.Attributes["TPSCat"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericPanel Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "Description"
      /// </summary>
      public const string Description = "Description";
      /// <summary>
      /// Attribute "PanelRef"
      /// </summary>
      public const string PanelRef = "PanelRef";
      /// <summary>
      /// Attribute "TPSCat"
      /// </summary>
      public const string TPSCat = "TPSCat";
    }
    #endregion

  }
}
