/*
 * Holds a document entity's three string values in the inherited Attributes collection instead of
 * in fields. The constructor registers each name with a number and a type, then wraps the same
 * collection in the WarrantyIsNull object exposed as IsNull; the properties read and write entries
 * by name key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
[Serializable]
[PersistenceInfo("OBID", "WARRNT", "ADMIN_NET")]
[AssociationAttribute("Warranty", "Claim", 1, AggregationType.Composition, false)]
[AssociationAttribute("Warranty", "SnapshotAssessmentSummary", 1, AggregationType.Composition, false)]
public class Warranty : DocumentEntity
{
private WarrantyIsNull m_IsNull;
public WarrantyIsNull IsNull
{
get
{
return m_IsNull;
}
}
#region Attributes Initialisation
private void InitialiseAttributes()
{
AddAttributeInfo(Attribute.AvasCode, 3, typeof(string));
AddAttributeInfo(Attribute.Code, 3, typeof(string));
AddAttributeInfo(Attribute.Description, 80, typeof(string));
}
#endregion
#region Constructors
public Warranty() : base()
{
InitialiseAttributes();
// Built after registration, so it receives the collection with all three entries present.
m_IsNull = new WarrantyIsNull(this.Attributes);
}
#endregion
#region Properties

public string AvasCode
{
get
{
// The as cast gives null, not an exception, for a null or non-string value.
return Attributes[Attribute.AvasCode].Value as string;
}
set
{
Attributes[Attribute.AvasCode].Value = value;
}
}
public string Code
{
get
{
return Attributes[Attribute.Code].Value as string;
}
set
{
Attributes[Attribute.Code].Value = value;
}
}
public string Description
{
get
{
return Attributes[Attribute.Description].Value as string;
}
set
{
Attributes[Attribute.Description].Value = value;
}
}
#endregion

#region AttributeNames
/// <summary>
/// Keys shared by registration and the accessors.
/// </summary>
public static class Attribute
{
public const string AvasCode = "AvasCode";
public const string Code = "Code";
public const string Description = "Description";
}
#endregion
}
}
