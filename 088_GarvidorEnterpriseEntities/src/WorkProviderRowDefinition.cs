/*
 * Describes one row with seven attributes. Four of them, alignment, field, order and value type,
 * are also found on WorkProviderFootRowDefenition. It adds an image as a byte array and text size
 * and style enums. Values live in the base class's Attributes collection, registered in the
 * constructor before the IsNull helper is built from them. Its AssociationAttribute toward
 * WorkProviderHeader is flagged false and has no property here; WorkProviderHeader exposes these
 * rows as a list.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderRowDefinition</summary>
	[PersistenceInfo("OBID", "WRWHDR", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderRowDefinition","WorkProviderHeader",1, AggregationType.None, false)]
	[Serializable]
	public class WorkProviderRowDefinition	: DocumentEntity
	{
		#region is null

		private WorkProviderRowDefinitionIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderRowDefinitionIsNull IsNull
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
			AddAttributeInfo(Attribute.Align, 0, typeof(RowAlignEnum));
			AddAttributeInfo(Attribute.Field, 150, typeof(string));
			// The byte array is a reference type yet, like the value types, it is registered with
			// size 0; only the string Field has a non-zero size.
			AddAttributeInfo(Attribute.Image, 0, typeof(byte[]));
			AddAttributeInfo(Attribute.Orden, 0, typeof(int));
			AddAttributeInfo(Attribute.TextSize, 0, typeof(RowTextSizeEnum));
			AddAttributeInfo(Attribute.TextStyle, 0, typeof(RowTextStyleEnum));
			AddAttributeInfo(Attribute.ValueType, 0, typeof(RowValueTypeEnum));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Align attribute name</summary>
			public const string Align = "Align";

			/// <summary>Field attribute name</summary>
			public const string Field = "Field";

			/// <summary>Image attribute name</summary>
			public const string Image = "Image";

			/// <summary>Orden attribute name</summary>
			public const string Orden = "Orden";

			/// <summary>TextSize attribute name</summary>
			public const string TextSize = "TextSize";

			/// <summary>TextStyle attribute name</summary>
			public const string TextStyle = "TextStyle";

			/// <summary>ValueType attribute name</summary>
			public const string ValueType = "ValueType";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderRowDefinition() 
		{
			InitialiseAttributes();

			// Created after all seven entries exist in Attributes.
			m_IsNull = new WorkProviderRowDefinitionIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Align attribute value</summary>
		public RowAlignEnum Align
		{
			get{ return (RowAlignEnum)Attributes[Attribute.Align].Value;}
			set{ Attributes[Attribute.Align].Value = value;}
		}

		/// <summary>Field attribute value</summary>
		public string Field
		{
			get{ return Attributes[Attribute.Field].Value as string;}
			set{ Attributes[Attribute.Field].Value = value;}
		}

		/// <summary>Image attribute value</summary>
		public byte[] Image
		{
			// Uses as byte[], so it yields null rather than throwing when the entry is null or
			// holds another type.
			get{ return Attributes[Attribute.Image].Value as byte[];}
			set{ Attributes[Attribute.Image].Value = value;}
		}

		/// <summary>Orden attribute value</summary>
		public int Orden
		{
			// Unboxes to int, so a null entry throws.
			get{ return (int)Attributes[Attribute.Orden].Value;}
			set{ Attributes[Attribute.Orden].Value = value;}
		}

		/// <summary>TextSize attribute value</summary>
		public RowTextSizeEnum TextSize
		{
			get{ return (RowTextSizeEnum)Attributes[Attribute.TextSize].Value;}
			set{ Attributes[Attribute.TextSize].Value = value;}
		}

		/// <summary>TextStyle attribute value</summary>
		public RowTextStyleEnum TextStyle
		{
			// TextStyle, like TextSize above, unboxes to its enum and throws when the entry is
			// null.
			get{ return (RowTextStyleEnum)Attributes[Attribute.TextStyle].Value;}
			set{ Attributes[Attribute.TextStyle].Value = value;}
		}

		/// <summary>ValueType attribute value</summary>
		public RowValueTypeEnum ValueType
		{
			get{ return (RowValueTypeEnum)Attributes[Attribute.ValueType].Value;}
			set{ Attributes[Attribute.ValueType].Value = value;}
		}
		#endregion

	}
}
