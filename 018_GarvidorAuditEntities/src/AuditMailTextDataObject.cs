/*
 * Holds a serializable copy of a mail text record's id, content and text type. The constructor
 * copies each value that is not null, and CopyBack writes every value into a target record.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditMailTextDataObject
	{
		private string m_TextContent;
		private AuditMailTextTypeEnum m_TextType;

		public AuditMailTextDataObject(AuditMailText copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.TextContent) this.m_TextContent = copyFrom.TextContent;
			// A null TextType leaves m_TextType at the enum's numeric value 0.
			if (!copyFrom.IsNull.TextType) this.m_TextType = copyFrom.TextType;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditMailTextDataObject()
		{
		}
		public void CopyBack(AuditMailText copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.TextContent = this.m_TextContent;
			// Both values are written even when they were never filled from a source.
			copyTo.TextType = this.m_TextType;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string TextContent { get {return this.m_TextContent;} set {this.m_TextContent=value;}}
		public AuditMailTextTypeEnum TextType { get {return this.m_TextType;} set {this.m_TextType=value;}}
}
}
