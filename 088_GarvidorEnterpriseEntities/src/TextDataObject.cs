/*
 * Carries a Text record's identity, creation date, Header, body text and TextType. The constructor
 * copies each value the entity does not mark null, and CopyBack writes all four and the OBID back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of TextDataObject.
	/// </summary>
	[Serializable]
	public class TextDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		/// <summary>
		/// DateCreated stays DateTime.MinValue when the entity marks it null.
		/// </summary>
		private System.DateTime m_DateCreated;
		private string m_Header;
		private string m_Text;
		private TextTypeEnum m_TextType;

		public TextDataObject (Text copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.DateCreated) this.m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Header) this.m_Header = copyFrom.Header;
			// The entity exposes its body as _Text because C# forbids a member named like its
			// enclosing type Text, while its IsNull flag for that value keeps the name Text.
			if (!copyFrom.IsNull.Text) this.m_Text = copyFrom._Text;
			if (!copyFrom.IsNull.TextType) this.m_TextType = copyFrom.TextType;
		}

		public TextDataObject ()
		{
		}

		public void CopyBack(Text copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.DateCreated = this.m_DateCreated;
			copyTo.Header = this.m_Header;
			copyTo._Text = this.m_Text;
			copyTo.TextType = this.m_TextType;
		}


		public System.DateTime DateCreated
		{
			get
			{
				return this.m_DateCreated;
			}
			set
			{
				this.m_DateCreated = value;
			}
		}

		public string Header
		{
			get
			{
				return this.m_Header;
			}
			set
			{
				this.m_Header = value;
			}
		}

		/// <summary>
		/// The name Text is allowed here because this class is TextDataObject, and it maps to the
		/// entity's _Text.
		/// </summary>
		public string Text
		{
			get
			{
				return this.m_Text;
			}
			set
			{
				this.m_Text = value;
			}
		}

		public TextTypeEnum TextType
		{
			get
			{
				return this.m_TextType;
			}
			set
			{
				this.m_TextType = value;
			}
		}


	}
}
