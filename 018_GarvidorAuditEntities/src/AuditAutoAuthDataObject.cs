/*
 * Carries an auto-authorisation record's id and Value as a serializable copy. The constructor
 * fills it from a record, and CopyBack writes it into another one.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditAutoAuthDataObject
	{
		private Currency m_Value;

		public AuditAutoAuthDataObject(AuditAutoAuth copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			// Value is copied only when IsNull.Value is false; otherwise m_Value keeps its field
			// default.
			if (!copyFrom.IsNull.Value) this.m_Value = copyFrom.Value;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditAutoAuthDataObject()
		{
		}
		public void CopyBack(AuditAutoAuth copyTo)
		{
			// The id is written through OID.OBID, while the constructor reads it from the OBID
			// property.
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Value = this.m_Value;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public Garvidor.Common.BaseEntities.Currency Value { get {return this.m_Value;} set {this.m_Value=value;}}
}
}
