/*
 * Holds a header, a body, a creation DateTime and a TextTypeEnum kind, with an AeeBusRole author,
 * in the base class's name-keyed Attributes and Associated collections. The constructor registers
 * the four attributes before building the IsNull helper over them. The body is stored under the
 * key "Text" but exposed as _Text, because C# forbids a member with the same name as its enclosing
 * class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "TTTEXT"), 
		Versioned, 
		Association("Text", "Assessment", 1, AggregationType.None, false), 
		Association("Author", "AeeBusRole", 1, AggregationType.Document, true)
	]
	public class Text : DocumentEntity
	{
		private TextIsNull m_IsNull;
		public TextIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("DateCreated", 0, typeof(DateTime));
			AddAttributeInfo("Header", 255, typeof(String));
			AddAttributeInfo("Text", 0, typeof(String));
			AddAttributeInfo("TextType", 0, typeof(TextTypeEnum));
		}

		public Text()
		{
			InitialiseAttributes();
			m_IsNull = new TextIsNull(Attributes);
		}

		#region Public Properties

		public DateTime DateCreated
		{
			get
			{
				// Both value-type getters, this one and TextType, unbox directly and throw when
				// the entry is null.
				return ((DateTime)(Attributes["DateCreated"].Value));
			}
			set
			{
				Attributes["DateCreated"].Value = value;
			}
		}

		public String Header
		{
			get
			{
				return Attributes["Header"].Value as String;
			}
			set
			{
				Attributes["Header"].Value = value;
			}
		}

		public String _Text
		{
			get
			{
				return Attributes["Text"].Value as String;
			}
			set
			{
				Attributes["Text"].Value = value;
			}
		}

		public TextTypeEnum TextType
		{
			get
			{
				// The setter stores the enum boxed, and this cast reads it back; a null entry
				// throws instead of giving a default kind.
				return ((TextTypeEnum)(Attributes["TextType"].Value));
			}
			set
			{
				Attributes["TextType"].Value = value;
			}
		}

		public AeeBusRole Author
		{
			get
			{
				return ((AeeBusRole)(Associated["Author"].AsObject));
			}
			set
			{
				Associated["Author"].AsList.Replace(value);
			}
		}
		#endregion



		#region Public Constants

		public static class Association
		{
			/// <summary>
			/// Only Author is exposed here. The Assessment association, whose last argument is
			/// false, has no property.
			/// </summary>
			public const String Author = "Author";
		}

		#endregion

	
		#region Public Constants
		
		public static class Attribute
		{
			public const String DateCreated = "DateCreated";
			public const String Header = "Header";
			public const String Text = "Text";
			public const String TextType = "TextType";
		}
	
		#endregion

	}
}
