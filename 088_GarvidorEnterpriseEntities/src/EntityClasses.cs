/*
 * Keeps entity state in name-keyed collections inherited from DocumentEntity instead of in C#
 * fields: Attributes holds the scalar values and Associated holds links to other entities. Each
 * constructor first registers the class's attribute names and types with AddAttributeInfo, then
 * passes the filled Attributes collection to that class's IsNull companion object. Typed
 * properties read by casting the stored value and write by assigning it. Association properties
 * read through AsObject and write by replacing the contents of AsList. Class-level attributes
 * declare the associations and persistence details, and the nested Association and Attribute
 * classes expose the key strings as constants.
 */
using System;
using System.Xml.Schema;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Entity with two timestamps and a SystemEnum, plus one composed AeeActiveSession link. The link
  /// is declared in the AssociationAttribute under the same name that the AeeActiveSession property
  /// and Association.AeeActiveSession use, so those three strings must stay identical.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("AeeActiveSession", "AeeActiveSession", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SSAEAC","ADMIN_NET")]
  public class SSO_AeeActiveSession : DocumentEntity
  {
    /// <summary>
    /// Created once in the constructor and never reassigned, so IsNull returns the same companion
    /// object for the whole life of the entity.
    /// </summary>
    private SSO_AeeActiveSessionIsNull m_IsNull;
    public SSO_AeeActiveSessionIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    /// <summary>
    /// The key strings registered here are the ones the property accessors index with. If a name is
    /// renamed, it must be changed here, in the accessor and in the matching Attribute constant
    /// together.
    /// </summary>
    void InitialiseAttributes()
    {
      AddAttributeInfo("DateCreated", 0, typeof(DateTime));
      AddAttributeInfo("LastAccessed", 0, typeof(DateTime));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
    }

    public SSO_AeeActiveSession() : base()
    {
      InitialiseAttributes();
      // Runs after InitialiseAttributes, so the collection handed to the IsNull companion already
      // contains all three registered entries.
      m_IsNull = new SSO_AeeActiveSessionIsNull(Attributes);
    } 

    public DateTime DateCreated
    {
      // A direct unboxing cast. If Value holds null it throws NullReferenceException, and if it
      // holds any boxed type other than DateTime it throws InvalidCastException, so callers never
      // receive a default date from this getter.
      get { return (DateTime) Attributes["DateCreated"].Value; }
      set { Attributes["DateCreated"].Value = value; }
    }

    public DateTime LastAccessed
    {
      get { return (DateTime) Attributes["LastAccessed"].Value; }
      set { Attributes["LastAccessed"].Value = value; }
    }

    /// <summary>
    /// Inside this class the simple name System now binds to this property, so any code added here
    /// that needs the System namespace must write global::System.
    /// </summary>
    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public AeeActiveSession AeeActiveSession
    {
      // Reads the single linked object through AsObject, while the setter goes through
      // AsList.Replace. Both views sit over the same Associated entry keyed "AeeActiveSession".
      get { return (AeeActiveSession)Associated["AeeActiveSession"].AsObject; }
      set { Associated["AeeActiveSession"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    /// <summary>
    /// Constants let callers name the association key, for example
    /// SSO_AeeActiveSession.Association.AeeActiveSession, instead of repeating the literal string.
    /// </summary>
    public static class Association
    {
      public const string AeeActiveSession = "AeeActiveSession";
    }
    /// <summary>
    /// Inside this class this nested type hides System.Attribute for any unqualified use of the
    /// name Attribute.
    /// </summary>
    public static class Attribute
    {
      public const string DateCreated = "DateCreated";
      public const string LastAccessed = "LastAccessed";
      public const string System = "System";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Same layout as the active-session entity, but it records a StartTime and EndTime pair and
  /// links to one AeeSessionHistory by composition.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("AeeSessionHistory", "AeeSessionHistory", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SSAEHI","ADMIN_NET")]
  public class SSO_AeeSessionHistory : DocumentEntity
  {
    private SSO_AeeSessionHistoryIsNull m_IsNull;
    public SSO_AeeSessionHistoryIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      // Both times are registered independently. The class enforces no relation between StartTime
      // and EndTime, and each is stored exactly as assigned.
      AddAttributeInfo("EndTime", 0, typeof(DateTime));
      AddAttributeInfo("StartTime", 0, typeof(DateTime));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
    }

    public SSO_AeeSessionHistory() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SSO_AeeSessionHistoryIsNull(Attributes);
    } 

    public DateTime EndTime
    {
      get { return (DateTime) Attributes["EndTime"].Value; }
      set { Attributes["EndTime"].Value = value; }
    }

    public DateTime StartTime
    {
      get { return (DateTime) Attributes["StartTime"].Value; }
      set { Attributes["StartTime"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public AeeSessionHistory AeeSessionHistory
    {
      get { return (AeeSessionHistory)Associated["AeeSessionHistory"].AsObject; }
      // Replace goes through the list view of the association even though only a single object is
      // exposed. Reads come back through AsObject on the same key.
      set { Associated["AeeSessionHistory"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string AeeSessionHistory = "AeeSessionHistory";
    }
    public static class Attribute
    {
      public const string EndTime = "EndTime";
      public const string StartTime = "StartTime";
      public const string System = "System";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Declares no AssociationAttribute and exposes no association property; it carries only scalar
  /// attributes.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID","SSOSYS","ADMIN_NET")]
  public class SSO_System : DocumentEntity
  {
    private SSO_SystemIsNull m_IsNull;
    public SSO_SystemIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      // Image is registered with 0 as the second argument, while Url below gets 200. Among the
      // classes here, a nonzero second argument appears only on string attributes.
      AddAttributeInfo("Image", 0, typeof(string));
      AddAttributeInfo("IsActive", 0, typeof(bool));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
      AddAttributeInfo("Url", 200, typeof(string));
    }

    public SSO_System() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SSO_SystemIsNull(Attributes);
    } 

    public string Image
    {
      // Uses as string rather than a cast. A null Value, or a Value of any other type such as a
      // boxed int 5, yields null instead of throwing.
      get { return Attributes["Image"].Value as string; }
      set { Attributes["Image"].Value = value; }
    }

    public bool IsActive
    {
      // A direct unboxing cast, so a null Value throws rather than reading as false.
      get { return (bool) Attributes["IsActive"].Value; }
      set { Attributes["IsActive"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public string Url
    {
      get { return Attributes["Url"].Value as string; }
      set { Attributes["Url"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Image = "Image";
      public const string IsActive = "IsActive";
      public const string System = "System";
      public const string Url = "Url";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Filter-set defaults keyed by company type. Its only association is named StandardFilterSet
  /// but, per the AssociationAttribute's second argument, holds an AeeBusRole.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("StandardFilterSet", "AeeBusRole", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SFSDEF","FILTERS_NET")]
  public class StandardFilterSetDefaults : DocumentEntity
  {
    private StandardFilterSetDefaultsIsNull m_IsNull;
    public StandardFilterSetDefaultsIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("CompanyType", 0, typeof(CompanyTypeEnum));
      AddAttributeInfo("DefaultForCompanyType", 0, typeof(bool));
    }

    public StandardFilterSetDefaults() : base()
    {
      InitialiseAttributes();
      m_IsNull = new StandardFilterSetDefaultsIsNull(Attributes);
    } 

    public CompanyTypeEnum CompanyType
    {
      get { return (CompanyTypeEnum) Attributes["CompanyType"].Value; }
      set { Attributes["CompanyType"].Value = value; }
    }

    public bool DefaultForCompanyType
    {
      // Unboxed straight from Attributes, so a null Value throws NullReferenceException here
      // instead of returning false.
      get { return (bool) Attributes["DefaultForCompanyType"].Value; }
      set { Attributes["DefaultForCompanyType"].Value = value; }
    }

    /// <summary>
    /// Despite its name, the property is typed and cast as AeeBusRole, matching the target type
    /// declared in the class attribute. Assigning any other entity type is impossible through this
    /// setter.
    /// </summary>
    public AeeBusRole StandardFilterSet
    {
      get { return (AeeBusRole)Associated["StandardFilterSet"].AsObject; }
      set { Associated["StandardFilterSet"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string StandardFilterSet = "StandardFilterSet";
    }
    public static class Attribute
    {
      public const string CompanyType = "CompanyType";
      public const string DefaultForCompanyType = "DefaultForCompanyType";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Links one CityCode and one CountryState by composition and stores no scalar values of its own.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("CityCode", "CityCode", (int)1, AggregationType.Composition, true)]
  [AssociationAttribute("CountryState", "CountryState", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","STTCIT","ADMIN_NET")]
  public class StateCity : DocumentEntity
  {
    private StateCityIsNull m_IsNull;
    public StateCityIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    /// <summary>
    /// Left empty because the class has no scalar attributes to register. The constructor still
    /// calls it, keeping the same construction order as the other entities.
    /// </summary>
    void InitialiseAttributes()
    {
    }

    public StateCity() : base()
    {
      InitialiseAttributes();
      // The IsNull companion is built even though no attributes were registered here, so it wraps
      // whatever the base class placed in Attributes.
      m_IsNull = new StateCityIsNull(Attributes);
    } 

    public CityCode CityCode
    {
      // Each association has its own key, so CityCode and CountryState are read and replaced
      // independently.
      get { return (CityCode)Associated["CityCode"].AsObject; }
      set { Associated["CityCode"].AsList.Replace(value); }
    }

    public CountryState CountryState
    {
      get { return (CountryState)Associated["CountryState"].AsObject; }
      set { Associated["CountryState"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string CityCode = "CityCode";
      public const string CountryState = "CountryState";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Ticket entity linked to one PartSupplier by composition. Its persistence info names DSL_NET as
  /// the third argument, unlike the ADMIN_NET used by most entities in this document.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("PartSupplier", "PartSupplier", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SPPTCK","DSL_NET")]
  public class Supplier_Ticket : DocumentEntity
  {
    private Supplier_TicketIsNull m_IsNull;
    public Supplier_TicketIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Paid", 0, typeof(bool));
      AddAttributeInfo("PrintNumber", 0, typeof(int));
      // WAN is a string registered with 20 as its second argument.
      AddAttributeInfo("WAN", 20, typeof(string));
    }

    public Supplier_Ticket() : base()
    {
      InitialiseAttributes();
      m_IsNull = new Supplier_TicketIsNull(Attributes);
    } 

    public bool Paid
    {
      get { return (bool) Attributes["Paid"].Value; }
      set { Attributes["Paid"].Value = value; }
    }

    public int PrintNumber
    {
      // Unboxing must match the stored type exactly: a boxed int 7 returns 7, but a boxed long 7L
      // throws InvalidCastException.
      get { return (int) Attributes["PrintNumber"].Value; }
      set { Attributes["PrintNumber"].Value = value; }
    }

    public string WAN
    {
      // Returns null for a null or non-string Value rather than throwing.
      get { return Attributes["WAN"].Value as string; }
      set { Attributes["WAN"].Value = value; }
    }

    public PartSupplier PartSupplier
    {
      get { return (PartSupplier)Associated["PartSupplier"].AsObject; }
      set { Associated["PartSupplier"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string PartSupplier = "PartSupplier";
    }
    public static class Attribute
    {
      public const string Paid = "Paid";
      public const string PrintNumber = "PrintNumber";
      public const string WAN = "WAN";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Header entity with two associations declared differently: SupplierRowDefinition uses count 0
  /// with AggregationType.None, and WorkProvider uses count 1 with Composition. Its PersistenceInfo
  /// passes two arguments rather than three.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("SupplierRowDefinition", "SupplierRowDefinition", (int)0, AggregationType.None, true)]
  [AssociationAttribute("WorkProvider", "WorkProvider", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SPPHDR")]
  public class SupplierHeader : DocumentEntity
  {
    private SupplierHeaderIsNull m_IsNull;
    public SupplierHeaderIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Reg", 0, typeof(int));
      AddAttributeInfo("ReportCode", 24, typeof(string));
    }

    public SupplierHeader() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SupplierHeaderIsNull(Attributes);
    } 

    public int Reg
    {
      // Reg must hold a boxed int. Any other stored type, or null, makes this getter throw.
      get { return (int) Attributes["Reg"].Value; }
      set { Attributes["Reg"].Value = value; }
    }

    public string ReportCode
    {
      get { return Attributes["ReportCode"].Value as string; }
      set { Attributes["ReportCode"].Value = value; }
    }

    /// <summary>
    /// Get-only: the list object itself is returned, so callers add or remove row definitions
    /// through it rather than assigning a new list. This is the only association accessor here
    /// exposed as a typed EntityList.
    /// </summary>
    public EntityList<SupplierRowDefinition> SupplierRowDefinition
    {
      get { return (EntityList<SupplierRowDefinition>)Associated["SupplierRowDefinition"].AsList; }
    }

    public WorkProvider WorkProvider
    {
      // Single-valued link, written through AsList.Replace like the other composed associations.
      get { return (WorkProvider)Associated["WorkProvider"].AsObject; }
      set { Associated["WorkProvider"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string SupplierRowDefinition = "SupplierRowDefinition";
      public const string WorkProvider = "WorkProvider";
    }
    public static class Attribute
    {
      public const string Reg = "Reg";
      public const string ReportCode = "ReportCode";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Row definition with layout fields (alignment, text size and style, value type, position). Its
  /// AssociationAttribute names SupplierHeader as the target with a final argument of false, and
  /// the class exposes no property or constant for that association.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("SupplierRowDefinition", "SupplierHeader", (int)1, AggregationType.None, false)]
  [PersistenceInfo("OBID","SRWHDR")]
  public class SupplierRowDefinition : DocumentEntity
  {
    private SupplierRowDefinitionIsNull m_IsNull;
    public SupplierRowDefinitionIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Align", 0, typeof(RowAlignEnum));
      // Field is registered with 150 as its second argument, the only string attribute on this
      // class.
      AddAttributeInfo("Field", 150, typeof(string));
      // Orden is a plain int. Nothing here checks uniqueness or range across rows under one
      // header.
      AddAttributeInfo("Orden", 0, typeof(int));
      AddAttributeInfo("TextSize", 0, typeof(RowTextSizeEnum));
      AddAttributeInfo("TextStyle", 0, typeof(RowTextStyleEnum));
      AddAttributeInfo("ValueType", 0, typeof(RowValueTypeEnum));
    }

    public SupplierRowDefinition() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SupplierRowDefinitionIsNull(Attributes);
    } 

    public RowAlignEnum Align
    {
      // The enum-typed getters below all use direct casts, so a null Value throws
      // NullReferenceException.
      get { return (RowAlignEnum) Attributes["Align"].Value; }
      set { Attributes["Align"].Value = value; }
    }

    public string Field
    {
      get { return Attributes["Field"].Value as string; }
      set { Attributes["Field"].Value = value; }
    }

    public int Orden
    {
      get { return (int) Attributes["Orden"].Value; }
      set { Attributes["Orden"].Value = value; }
    }

    public RowTextSizeEnum TextSize
    {
      get { return (RowTextSizeEnum) Attributes["TextSize"].Value; }
      set { Attributes["TextSize"].Value = value; }
    }

    public RowTextStyleEnum TextStyle
    {
      get { return (RowTextStyleEnum) Attributes["TextStyle"].Value; }
      set { Attributes["TextStyle"].Value = value; }
    }

    public RowValueTypeEnum ValueType
    {
      get { return (RowValueTypeEnum) Attributes["ValueType"].Value; }
      set { Attributes["ValueType"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Align = "Align";
      public const string Field = "Field";
      public const string Orden = "Orden";
      public const string TextSize = "TextSize";
      public const string TextStyle = "TextStyle";
      public const string ValueType = "ValueType";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Minimal entity with one DateTime attribute and no associations.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID","SYSCOM","ADMIN_NET")]
  public class SystemCompany : DocumentEntity
  {
    private SystemCompanyIsNull m_IsNull;
    public SystemCompanyIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Date_Change", 0, typeof(DateTime));
    }

    public SystemCompany() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemCompanyIsNull(Attributes);
    } 

    public DateTime Date_Change
    {
      // Throws if Date_Change has never been given a DateTime value that the cast can unbox.
      get { return (DateTime) Attributes["Date_Change"].Value; }
      set { Attributes["Date_Change"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Date_Change = "Date_Change";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Code and value pair scoped by SystemEnum, persisted with CONFIGURATION_PACKAGE as the third
  /// PersistenceInfo argument rather than ADMIN_NET.
  /// </summary>
  [Serializable()]

  [PersistenceInfo("OBID","SYSCTR","CONFIGURATION_PACKAGE")]
  public class SystemControls : DocumentEntity
  {
    private SystemControlsIsNull m_IsNull;
    public SystemControlsIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      // Code is registered with 25 and CodeValue with 50, so the two strings carry different
      // second arguments.
      AddAttributeInfo("Code", 25, typeof(string));
      AddAttributeInfo("CodeValue", 50, typeof(string));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
    }

    public SystemControls() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemControlsIsNull(Attributes);
    } 

    public string Code
    {
      // The as string form means an unset or non-string Code reads as null, not as an exception.
      get { return Attributes["Code"].Value as string; }
      set { Attributes["Code"].Value = value; }
    }

    public string CodeValue
    {
      get { return Attributes["CodeValue"].Value as string; }
      set { Attributes["CodeValue"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Code = "Code";
      public const string CodeValue = "CodeValue";
      public const string System = "System";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Stores a file's bytes together with descriptive text, name, size text, system and an int user
  /// type. It has no associations.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID","SYSDOC","ADMIN_NET")]
  public class SystemDocument : DocumentEntity
  {
    private SystemDocumentIsNull m_IsNull;
    public SystemDocumentIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Description", 255, typeof(string));
      // Registered as byte[] with 0 as the second argument; the content is held whole in the
      // attribute value.
      AddAttributeInfo("Document", 0, typeof(byte[]));
      AddAttributeInfo("Filename", 255, typeof(string));
      // Filesize is typed as a string with 10 as its second argument, not as a number. Any
      // arithmetic on it requires parsing first.
      AddAttributeInfo("Filesize", 10, typeof(string));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
      AddAttributeInfo("UserType", 0, typeof(int));
    }

    public SystemDocument() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemDocumentIsNull(Attributes);
    } 

    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }

    public byte[] Document
    {
      // as byte[] yields null for a null or non-array Value, so callers must handle a missing
      // document.
      get { return Attributes["Document"].Value as byte[]; }
      set { Attributes["Document"].Value = value; }
    }

    public string Filename
    {
      get { return Attributes["Filename"].Value as string; }
      set { Attributes["Filename"].Value = value; }
    }

    public string Filesize
    {
      get { return Attributes["Filesize"].Value as string; }
      set { Attributes["Filesize"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public int UserType
    {
      // Unlike the enum attributes, UserType is a raw int, and no enum cast is applied.
      get { return (int) Attributes["UserType"].Value; }
      set { Attributes["UserType"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Description = "Description";
      public const string Document = "Document";
      public const string Filename = "Filename";
      public const string Filesize = "Filesize";
      public const string System = "System";
      public const string UserType = "UserType";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// License grant linked to one AeeBusRole under the association name Company, with a grant date
  /// and a licence count per SystemEnum.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("Company", "AeeBusRole", (int)1, AggregationType.Composition, true)]
  [PersistenceInfo("OBID","SYSLIC","ADMIN_NET")]
  public class SystemLicense : DocumentEntity
  {
    private SystemLicenseIsNull m_IsNull;
    public SystemLicenseIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("DateGranted", 0, typeof(DateTime));
      AddAttributeInfo("NumberOfLicenses", 0, typeof(int));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
    }

    public SystemLicense() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemLicenseIsNull(Attributes);
    } 

    public DateTime DateGranted
    {
      get { return (DateTime) Attributes["DateGranted"].Value; }
      set { Attributes["DateGranted"].Value = value; }
    }

    public int NumberOfLicenses
    {
      // Direct int unboxing; the class places no lower or upper bound on the count.
      get { return (int) Attributes["NumberOfLicenses"].Value; }
      set { Attributes["NumberOfLicenses"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public AeeBusRole Company
    {
      // Named Company but typed as AeeBusRole, matching the second argument of the class's
      // AssociationAttribute.
      get { return (AeeBusRole)Associated["Company"].AsObject; }
      set { Associated["Company"].AsList.Replace(value); }
    }


    #region Association and Attribute String Constants
    public static class Association
    {
      public const string Company = "Company";
    }
    public static class Attribute
    {
      public const string DateGranted = "DateGranted";
      public const string NumberOfLicenses = "NumberOfLicenses";
      public const string System = "System";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Code and description pair with no System attribute and no associations.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID","SYSMOD","ADMIN_NET")]
  public class SystemModule : DocumentEntity
  {
    private SystemModuleIsNull m_IsNull;
    public SystemModuleIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      // Code is registered with 6 and Description with 30 as their second arguments.
      AddAttributeInfo("Code", 6, typeof(string));
      AddAttributeInfo("Description", 30, typeof(string));
    }

    public SystemModule() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemModuleIsNull(Attributes);
    } 

    public string Code
    {
      get { return Attributes["Code"].Value as string; }
      set { Attributes["Code"].Value = value; }
    }

    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Code = "Code";
      public const string Description = "Description";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Report definition holding three template strings plus metadata. Its AssociationAttribute links
  /// SystemReport to ReportElement by composition with false as the last argument, but the class
  /// exposes no property or Association constant for it.
  /// </summary>
  [Serializable()]
  [AssociationAttribute("SystemReport", "ReportElement", (int)1, AggregationType.Composition, false)]
  [PersistenceInfo("OBID","SYSREP","REPORTS_NET")]
  public class SystemReport : DocumentEntity
  {
    private SystemReportIsNull m_IsNull;
    public SystemReportIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      // The template and description strings are registered with 0 as the second argument, unlike
      // MinClientVersion and ReportCode.
      AddAttributeInfo("BodyTemplate", 0, typeof(string));
      AddAttributeInfo("Description", 0, typeof(string));
      AddAttributeInfo("FooterTemplate", 0, typeof(string));
      AddAttributeInfo("HeaderTemplate", 0, typeof(string));
      // Stored as plain text. Any ordering of client versions must be done by the caller, since
      // nothing here parses it.
      AddAttributeInfo("MinClientVersion", 10, typeof(string));
      AddAttributeInfo("ReportCode", 24, typeof(string));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
    }

    public SystemReport() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemReportIsNull(Attributes);
    } 

    public string BodyTemplate
    {
      // All string getters on this class use as string, so absent templates read as null.
      get { return Attributes["BodyTemplate"].Value as string; }
      set { Attributes["BodyTemplate"].Value = value; }
    }

    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }

    public string FooterTemplate
    {
      get { return Attributes["FooterTemplate"].Value as string; }
      set { Attributes["FooterTemplate"].Value = value; }
    }

    public string HeaderTemplate
    {
      get { return Attributes["HeaderTemplate"].Value as string; }
      set { Attributes["HeaderTemplate"].Value = value; }
    }

    public string MinClientVersion
    {
      get { return Attributes["MinClientVersion"].Value as string; }
      set { Attributes["MinClientVersion"].Value = value; }
    }

    public string ReportCode
    {
      get { return Attributes["ReportCode"].Value as string; }
      set { Attributes["ReportCode"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string BodyTemplate = "BodyTemplate";
      public const string Description = "Description";
      public const string FooterTemplate = "FooterTemplate";
      public const string HeaderTemplate = "HeaderTemplate";
      public const string MinClientVersion = "MinClientVersion";
      public const string ReportCode = "ReportCode";
      public const string System = "System";
    }
    #endregion

  }
}
namespace Garvidor.Enterprise.Entities {
  /// <summary>
  /// Key and value setting scoped by system: Setting selects which setting via SystemSettingEnum,
  /// and Value holds its text.
  /// </summary>
  [Serializable()]

  [PersistenceInfo("OBID","SYSSET","ADMIN_NET")]
  public class SystemSetting : DocumentEntity
  {
    private SystemSettingIsNull m_IsNull;
    public SystemSettingIsNull IsNull
    {
      get { return m_IsNull;  }
    }

    void InitialiseAttributes()
    {
      AddAttributeInfo("Setting", 0, typeof(SystemSettingEnum));
      AddAttributeInfo("System", 0, typeof(SystemEnum));
      // The stored value is always text, registered with 255 as its second argument. Numeric or
      // boolean settings must be converted by callers.
      AddAttributeInfo("Value", 255, typeof(string));
    }

    public SystemSetting() : base()
    {
      InitialiseAttributes();
      m_IsNull = new SystemSettingIsNull(Attributes);
    } 

    public SystemSettingEnum Setting
    {
      get { return (SystemSettingEnum) Attributes["Setting"].Value; }
      set { Attributes["Setting"].Value = value; }
    }

    public SystemEnum System
    {
      get { return (SystemEnum) Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
    }

    public string Value
    {
      // This entity property is itself named Value, so Attributes["Value"].Value reads the
      // attribute's Value member and not this property.
      get { return Attributes["Value"].Value as string; }
      set { Attributes["Value"].Value = value; }
    }


    #region Association and Attribute String Constants
    public static class Attribute
    {
      public const string Setting = "Setting";
      public const string System = "System";
      public const string Value = "Value";
    }
    #endregion

  }
}
