/*
 * Describes an application menu entry with a name, description, URL, position, several flags and a
 * SystemEnum value, stored in the inherited Attributes collection under keys from the nested
 * Attribute class. Each menu can point to another AExpressMenu through HeaderMenu, held as a
 * single object in Associated, so entries can nest. The other class-level Association entries, to
 * role links and permissions, end in false and have no property here. The constructor registers
 * the nine attributes before creating IsNull over the same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXPMNU", "WorkFlowPackage")]
	[Association("AExpressMenu", "AExpressRole_AEMenu", 1, AggregationType.Composite, false)]
	[Association("HeaderMenu", "AExpressMenu", 1, AggregationType.Composite, true)]
	[Association("HeaderMenu", "AExpressMenu", 0, AggregationType.Composite, false)]
	[Association("AExpressMenu", "Permission", 1, AggregationType.Composite, false)]
	public class AExpressMenu : DocumentEntity
	{
        	private AExpressMenuIsNull m_IsNull;
        	public AExpressMenuIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Description, 100, typeof(System.String));
			AddAttributeInfo(Attribute.IsActive, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.IsAsignedByDefault, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.IsMain, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.IsVisible, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.Name, 100, typeof(System.String));
			AddAttributeInfo(Attribute.Position, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.System, 0, typeof(SystemEnum));
			AddAttributeInfo(Attribute.URL, 255, typeof(System.String));
		}

		///<summary>Construktor for AExpressMenu</summary>
		public AExpressMenu():base()
		{
			InitialiseAttributes();
		m_IsNull= new AExpressMenuIsNull(Attributes);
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
		public bool IsAsignedByDefault
		{
			get
			{
				return (bool) Attributes[Attribute.IsAsignedByDefault].Value;
			}
			set
			{
				Attributes[Attribute.IsAsignedByDefault].Value = value;
			}
		}
		public bool IsMain
		{
			get
			{
				return (bool) Attributes[Attribute.IsMain].Value;
			}
			set
			{
				Attributes[Attribute.IsMain].Value = value;
			}
		}
		public bool IsVisible
		{
			get
			{
				return (bool) Attributes[Attribute.IsVisible].Value;
			}
			set
			{
				Attributes[Attribute.IsVisible].Value = value;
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
		public int Position
		{
			get
			{
				// Direct unboxing like the bool getters, so a null stored position throws instead
				// of reading 0.
				return (int) Attributes[Attribute.Position].Value;
			}
			set
			{
				Attributes[Attribute.Position].Value = value;
			}
		}
		/// <summary>
		/// Because this class has a System property, the simple name System in expression code
		/// within the class binds to the property, not the namespace. typeof(System.String) above
		/// is unaffected because it is a type position.
		/// </summary>
		public SystemEnum System
		{
			get
			{
				return (SystemEnum) Attributes[Attribute.System].Value;
			}
			set
			{
				Attributes[Attribute.System].Value = value;
			}
		}
		public string URL
		{
			get
			{
				return Attributes[Attribute.URL].Value as string;
			}
			set
			{
				Attributes[Attribute.URL].Value = value;
			}
		}
		public AExpressMenu HeaderMenu
		{
			// Reads one level up; reaching higher levels means reading HeaderMenu again on the
			// returned menu.
			get {return (AExpressMenu) Associated[Association.HeaderMenu].AsObject; }
			set {Associated[Association.HeaderMenu].AsList.Replace(value); }
		}
	public new  static class Attribute 
	{
			public const string Description = "Description";
			public const string IsActive = "IsActive";
			public const string IsAsignedByDefault = "IsAsignedByDefault";
			public const string IsMain = "IsMain";
			public const string IsVisible = "IsVisible";
			public const string Name = "Name";
			public const string Position = "Position";
			public const string System = "System";
			public const string URL = "URL";
	}

	public new  static class Association 
	{
			public const string HeaderMenu = "HeaderMenu";
	}


	}
}
