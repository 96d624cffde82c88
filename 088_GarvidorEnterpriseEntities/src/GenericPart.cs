/*
 * Represents one vehicle part as a persistable entity: a part reference, a description and the
 * TPSCat string that places it in a group. The constructor registers the three string attributes
 * and then wraps the base Attributes collection in a GenericPartIsNull object. Each property reads
 * or writes its keyed entry, and string reads use as String, so unset fields return null. The
 * record mirrors GenericPanel field for field, with PartRef in place of PanelRef.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "ATGENT"<br></br>
  /// A part that exists on a vehicle for use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "ATGENT")]
  public class GenericPart : DocumentEntity
  {
    #region Property Warehouse

    private GenericPartIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericPart object.
    /// </summary>
    public GenericPartIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      base.AddAttributeInfo("Description", 80, typeof(String));
      // PartRef is registered with the same second argument (6) as PanelRef in GenericPanel, and
      // TPSCat with the same one (10) as in GenericPanel.
      base.AddAttributeInfo("PartRef", 6, typeof(String));
      base.AddAttributeInfo("TPSCat", 10, typeof(String));
    }

    /// <summary>
    /// Constructs a default GenericPart object.
    /// </summary>
    public GenericPart()
    {
      InitialiseAttributes();
      // The attributes are registered before this line, so the wrapper is built over a collection
      // that already holds Description, PartRef and TPSCat.
      m_IsNull = new GenericPartIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the Description value.  
    /// The part description.
    /// </summary>
    public String Description
    {
      get { return (base.Attributes["Description"].Value as String); }
      set { this.Attributes["Description"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the PartRef value.  
    /// The part number/reference.
    /// </summary>
    public String PartRef
    {
      // The setter stores the reference as given, with no trimming, padding or format check.
      get { return (base.Attributes["PartRef"].Value as String); }
      set { this.Attributes["PartRef"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TPSCat value.  
    /// The group that this part belongs to.
    /// </summary>
    public String TPSCat
    {
      // Only the group key text is stored. Nothing here resolves it to a category record or checks
      // that it exists.
      get { return (base.Attributes["TPSCat"].Value as String); }
      set { this.Attributes["TPSCat"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericPart Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "Description"
      /// </summary>
      public const string Description = "Description";
      /// <summary>
      /// Attribute "PartRef"
      /// </summary>
      public const string PartRef = "PartRef";
      /// <summary>
      /// Attribute "TPSCat"
      /// </summary>
      public const string TPSCat = "TPSCat";
    }
    #endregion

  }
}
