/*
 * Stores one named configuration entry as a persistable entity: a Name key and its Data text, both
 * strings. The constructor registers the two attributes in the base Attributes collection before
 * wrapping that collection in a GenericConfigIsNull object. The properties go through the same
 * keyed entries with no conversion, so any typed meaning of Data is left to whoever reads it.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "ATGENF"<br></br>
  /// A configuration setting for an EE destination.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "ATGENF", "ADMIN_NET")]
  public class GenericConfig : DocumentEntity
  {
    #region Property Warehouse

    private GenericConfigIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GenericConfig object.
    /// </summary>
    public GenericConfigIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      base.AddAttributeInfo("Data", 64, typeof(String));
      base.AddAttributeInfo("Name", 16, typeof(String));
    }

    /// <summary>
    /// Constructs a default GenericConfig object.
    /// </summary>
    public GenericConfig()
    {
      InitialiseAttributes();
      m_IsNull = new GenericConfigIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the Data value.  
    /// The data of this entry.
    /// </summary>
    public String Data
    {
      // Data is kept as raw text. A numeric or boolean setting has to be parsed by the reader, and
      // an unset entry reads back as null because of the as String cast.
      get { return (base.Attributes["Data"].Value as String); }
      set { this.Attributes["Data"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Name value.  
    /// The unique name for this entry.
    /// </summary>
    public String Name
    {
      // The setter stores whatever string is passed, including null. The uniqueness described in
      // the summary is not checked in this class.
      get { return (base.Attributes["Name"].Value as String); }
      set { this.Attributes["Name"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the GenericConfig Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "Data"
      /// </summary>
      public const string Data = "Data";
      /// <summary>
      /// Attribute "Name"
      /// </summary>
      public const string Name = "Name";
    }
    #endregion

  }
}
