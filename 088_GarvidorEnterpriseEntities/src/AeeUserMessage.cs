/*
 * Stores a user message with its text, message date and deleted date in the inherited Attributes
 * collection. The class declares no associations, and its constructor registers the three
 * attributes before building IsNull over them.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AEUMSG", "LEGACY_NET")]
	public class AeeUserMessage : DocumentEntity
	{
        	private AeeUserMessageIsNull m_IsNull;
        	public AeeUserMessageIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.DeletedDate, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.Message, 0, typeof(System.String));
			AddAttributeInfo(Attribute.MessageDate, 0, typeof(System.DateTime));
		}

		///<summary>Construktor for AeeUserMessage</summary>
		public AeeUserMessage():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeUserMessageIsNull(Attributes);
		}
		public System.DateTime DeletedDate
		{
			get
			{
				// DeletedDate unboxes directly, so reading it while the stored value is null
				// throws; the same applies to MessageDate.
				return (System.DateTime) Attributes[Attribute.DeletedDate].Value;
			}
			set
			{
				Attributes[Attribute.DeletedDate].Value = value;
			}
		}
		public string Message
		{
			get
			{
				// Uses as, so a null or non-string stored text reads back as null.
				return Attributes[Attribute.Message].Value as string;
			}
			set
			{
				Attributes[Attribute.Message].Value = value;
			}
		}
		public System.DateTime MessageDate
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.MessageDate].Value;
			}
			set
			{
				Attributes[Attribute.MessageDate].Value = value;
			}
		}
	public new  static class Attribute 
	{
			public const string DeletedDate = "DeletedDate";
			public const string Message = "Message";
			public const string MessageDate = "MessageDate";
	}


	}
}
