/*
 * Holds a description, a name and a TPSCategories string, sized 45, 10 and 100, in the base
 * class's Attributes collection, with no associations. The constructor registers the three strings
 * and then builds the IsNull helper over them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  ZoneDefinition</summary>
	[PersistenceInfo("OBID", "ATZNDF")]
	[Serializable]
	public class ZoneDefinition	: DocumentEntity
	{
		#region is null

		private ZoneDefinitionIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public ZoneDefinitionIsNull IsNull
		{
			get 
			{ 
				return m_IsNull;
			}
		}

		#endregion

		//--------------------------------------------------------------------------

		#region Attributes names
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Description, 45, typeof(string));
			AddAttributeInfo(Attribute.Name, 10, typeof(string));
			// TPSCategories is a single string entry; nothing in this class splits it into
			// separate categories.
			AddAttributeInfo(Attribute.TPSCategories, 100, typeof(string));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Description attribute name</summary>
			public const string Description = "Description";

			/// <summary>Name attribute name</summary>
			public const string Name = "Name";

			/// <summary>TPSCategories attribute name</summary>
			public const string TPSCategories = "TPSCategories";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public ZoneDefinition() 
		{
			InitialiseAttributes();

			// Built after registration, so the helper sees all three entries.
			m_IsNull = new ZoneDefinitionIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Description attribute value</summary>
		public string Description
		{
			get{ return Attributes[Attribute.Description].Value as string;}
			set{ Attributes[Attribute.Description].Value = value;}
		}

		/// <summary>Name attribute value</summary>
		public string Name
		{
			// Like the other two getters, this uses as string and returns null instead of throwing
			// for a missing value.
			get{ return Attributes[Attribute.Name].Value as string;}
			set{ Attributes[Attribute.Name].Value = value;}
		}

		/// <summary>TPSCategories attribute value</summary>
		public string TPSCategories
		{
			get{ return Attributes[Attribute.TPSCategories].Value as string;}
			set{ Attributes[Attribute.TPSCategories].Value = value;}
		}
		#endregion

	}
}
