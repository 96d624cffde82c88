/*
 * Defines a persisted icon record whose description, name, encoded text form and raw icon bytes
 * all live in the attribute collection inherited from DocumentEntity. The constructor registers
 * each attribute with its type and length, then hands the same collection to the IsNull helper.
 * Each property reads and writes that collection by the key it was registered under, so the keys
 * in InitialiseAttributes, the Attribute constants and the accessors must stay identical.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for IconData.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "ICODAT", "ADMIN_NET")]
		[Association("IconData", "WorkFlowFilters", 0, AggregationType.Strong, false)]
		[Association("IconData", "AeeFilter", 0, AggregationType.Strong, false)]
	public class IconData : DocumentEntity
	{
			/// <summary>List of names of all attributes of type IconData</summary>
			public static class Attribute
			{
				public const string Description = "Description";
				public const string EncodedIconData = "EncodedIconData";
				public const string IconData = "IconData";
				public const string Name = "Name";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type IconData</summary>
			private IconDataIsNull m_IsNull;
			public IconDataIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Description", 50, typeof(String));
			AddAttributeInfo("EncodedIconData", 0, typeof(String));
			// The raw bytes and the string EncodedIconData are separate attributes, and nothing in
			// this class keeps the two in step.
			AddAttributeInfo("IconData", 0, typeof(byte[]));
			AddAttributeInfo("Name", 20, typeof(String));
			}

			public IconData() : base()
			{
				InitialiseAttributes();
				m_IsNull = new IconDataIsNull(Attributes);
			}			
			
			public String Description
			{
				get
				{
					return Attributes["Description"].Value as String;
				}
				set
				{
					Attributes["Description"].Value = value;
				}
			}

			public String EncodedIconData
			{
				get
				{
					return Attributes["EncodedIconData"].Value as String;
				}
				set
				{
					Attributes["EncodedIconData"].Value = value;
				}
			}

			/// <summary>
			/// The leading underscore is needed because C# forbids a member with the same name as
			/// its enclosing class IconData. The stored key is still IconData.
			/// </summary>
			public byte[] _IconData
			{
				get
				{
					return Attributes["IconData"].Value as byte[];
				}
				set
				{
					Attributes["IconData"].Value = value;
				}
			}

			public String Name
			{
				get
				{
					return Attributes["Name"].Value as String;
				}
				set
				{
					Attributes["Name"].Value = value;
				}
			}

	}
}
