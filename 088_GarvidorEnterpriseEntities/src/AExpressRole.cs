/*
 * Describes a role with a name, a description, a CompanyTypeEnum value and active, admin and
 * default flags, stored in the inherited Attributes collection. Its one exposed link is a single
 * WorkProvider object in Associated. The other class-level Association entries, to menus, users,
 * permissions, visibility and page access, end in false and have no property here. The constructor
 * registers the six attributes, then builds IsNull over the same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXPROL", "WorkFlowPackage")]
	[Association("AExpressRole", "VisibilityByRole", 0, AggregationType.Composite, false)]
	[Association("AExpressRole", "AExpressRole_AEMenu", 1, AggregationType.Composite, false)]
	[Association("AExpressRole", "User_Role", 1, AggregationType.Composite, false)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.Composite, true)]
	[Association("AExpressRole", "Entities_Permission", 0, AggregationType.Composite, false)]
	[Association("AExpressRole", "ApplicationPageAccess", 0, AggregationType.Composite, false)]
	public class AExpressRole : DocumentEntity
	{
        	private AExpressRoleIsNull m_IsNull;
        	public AExpressRoleIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			// CompanyType is the only enum attribute and is registered with size 0 like the
			// booleans, while Name gets 50 and Description 100.
			AddAttributeInfo(Attribute.CompanyType, 0, typeof(CompanyTypeEnum));
			AddAttributeInfo(Attribute.Description, 100, typeof(System.String));
			AddAttributeInfo(Attribute.IsActive, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.IsAdmin, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.IsDefault, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.Name, 50, typeof(System.String));
		}

		///<summary>Construktor for AExpressRole</summary>
		public AExpressRole():base()
		{
			InitialiseAttributes();
		m_IsNull= new AExpressRoleIsNull(Attributes);
		}
		public CompanyTypeEnum CompanyType
		{
			get
			{
				// Unboxing cast to CompanyTypeEnum, so a null stored value throws, as it does for
				// the three bool getters below.
				return (CompanyTypeEnum) Attributes[Attribute.CompanyType].Value;
			}
			set
			{
				Attributes[Attribute.CompanyType].Value = value;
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
		public bool IsActive
		{
			get
			{
				return (bool) Attributes[Attribute.IsActive].Value;
			}
			set
			{
				Attributes[Attribute.IsActive].Value = value;
			}
		}
		public bool IsAdmin
		{
			get
			{
				return (bool) Attributes[Attribute.IsAdmin].Value;
			}
			set
			{
				Attributes[Attribute.IsAdmin].Value = value;
			}
		}
		public bool IsDefault
		{
			get
			{
				return (bool) Attributes[Attribute.IsDefault].Value;
			}
			set
			{
				Attributes[Attribute.IsDefault].Value = value;
			}
		}
		public string Name
		{
			get
			{
				return Attributes[Attribute.Name].Value as string;
			}
			set
			{
				Attributes[Attribute.Name].Value = value;
			}
		}
		public WorkProvider WorkProvider
		{
			get {return (WorkProvider) Associated[Association.WorkProvider].AsObject; }
			// Assigning writes through AsList.Replace on the WorkProvider entry, while reading
			// takes AsObject from the same entry.
			set {Associated[Association.WorkProvider].AsList.Replace(value); }
		}
	public new  static class Attribute 
	{
			public const string CompanyType = "CompanyType";
			public const string Description = "Description";
			public const string IsActive = "IsActive";
			public const string IsAdmin = "IsAdmin";
			public const string IsDefault = "IsDefault";
			public const string Name = "Name";
	}

	/// <summary>
	/// Only WorkProvider has a key here, matching the one class-level association that ends in
	/// true.
	/// </summary>
	public new  static class Association 
	{
			public const string WorkProvider = "WorkProvider";
	}


	}
}
