/*
 * Represents a panel category as a persistable entity that holds a reference string and a
 * description. The constructor registers both string attributes in the base Attributes collection
 * and then hands that collection to a GenericCategoryIsNull wrapper. Both properties read and
 * write those entries by name, so the registration strings, property keys and Attribute constants
 * have to match.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "ATGENC"<br></br>
  /// A group of similar panels for use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "ATGENC")]
  public class GenericCategory : DocumentEntity
  {
    #region Property Warehouse

    private GenericCategoryIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericCategory object.
    /// </summary>
    public GenericCategoryIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // CategoryRef and Description are the lookup keys used by the properties below. A spelling
      // change here must be repeated in the accessors and the Attribute constants.
      base.AddAttributeInfo("CategoryRef", 10, typeof(String));
      base.AddAttributeInfo("Description", 80, typeof(String));
    }

    /// <summary>
    /// Constructs a default GenericCategory object.
    /// </summary>
    public GenericCategory()
    {
      InitialiseAttributes();
      m_IsNull = new GenericCategoryIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the CategoryRef value.  
    /// The category reference.
    /// </summary>
    public String CategoryRef
    {
      // The value is read with as String, so an unset or non-string value comes back as null
      // rather than throwing.
      get { return (base.Attributes["CategoryRef"].Value as String); }
      set { this.Attributes["CategoryRef"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Description value.  
    /// A description of the category.
    /// </summary>
    public String Description
    {
      get { return (base.Attributes["Description"].Value as String); }
      set { this.Attributes["Description"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericCategory Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "CategoryRef"
      /// </summary>
      public const string CategoryRef = "CategoryRef";
      /// <summary>
      /// Attribute "Description"
      /// </summary>
      public const string Description = "Description";
    }
    #endregion

  }
}
