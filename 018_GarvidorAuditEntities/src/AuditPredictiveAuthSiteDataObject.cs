/*
 * Copies only a predictive-authorisation site's id into a serializable object, and CopyBack writes
 * that id into a target site.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditPredictiveAuthSiteDataObject
	{

		public AuditPredictiveAuthSiteDataObject(AuditPredictiveAuthSite copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditPredictiveAuthSiteDataObject()
		{
		}
		/// <summary>
		/// Only the id is written, so none of the target's other values are touched.
		/// </summary>
		public void CopyBack(AuditPredictiveAuthSite copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
}
}
