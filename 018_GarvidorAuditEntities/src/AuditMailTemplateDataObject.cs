/*
 * Copies a mail template's id and name into a serializable object, and CopyBack writes them into a
 * target template.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditMailTemplateDataObject
	{
		private string m_Name;

		public AuditMailTemplateDataObject(AuditMailTemplate copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Name) this.m_Name = copyFrom.Name;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditMailTemplateDataObject()
		{
		}
		public void CopyBack(AuditMailTemplate copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			// A name that was null in the source is still null here and is passed on as null.
			copyTo.Name = this.m_Name;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string Name { get {return this.m_Name;} set {this.m_Name=value;}}
}
}
