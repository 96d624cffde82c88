/*
 * Gives archive, archive-detail and archive-status records Boolean null checks. Each property
 * looks up one named attribute in the inherited m_Attributes table and returns true when that
 * attribute's Value is null. TextValue is a plain pair of strings that sits beside these classes.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ArchiveIsNull : IsNullHelper
	{
		public ArchiveIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean DateCreated {
			get { return (m_Attributes["DateCreated"].Value == null);}
		}
		public Boolean RetryCount {
			get { return (m_Attributes["RetryCount"].Value == null);}
		}
		public Boolean UserCreated {
			get { return (m_Attributes["UserCreated"].Value == null);}
		}
	}
	[Serializable()]
	public class ArchiveDetailsIsNull : IsNullHelper
	{
		public ArchiveDetailsIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean DateCreated {
			get { return (m_Attributes["DateCreated"].Value == null);}
		}
		public Boolean Message {
			get { return (m_Attributes["Message"].Value == null);}
		}
		public Boolean UserCreated {
			get { return (m_Attributes["UserCreated"].Value == null);}
		}
	}
	[Serializable()]
	public class ArchiveStatusIsNull : IsNullHelper
	{
		public ArchiveStatusIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean Description {
			get { return (m_Attributes["Description"].Value == null);}
		}
	}

	public class TextValue
	{
		/// <summary>
		/// The arguments come as text first, then value, and both are strings. So new
		/// TextValue("Open", "1") gives Text "Open" and Value "1". Swapping the two at a call site
		/// still compiles without complaint. Both setters are public, so either field can change
		/// after construction.
		/// </summary>
		public TextValue(string text, string value)
		{
			Value = value;
			Text = text;
		}

		public string Value { get; set; }

		public string Text { get; set; }
	}
}
