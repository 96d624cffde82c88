/*
 * Carries a report definition's identifier, last update date, description, client version,
 * rendering engine, report code, report type and system between a stored ReportDefinition and a
 * serializable object. The copying constructor reads each field only when the record's IsNull
 * flags say it is set. CopyBack later writes every field back, so a value that was null in the
 * source returns as its type's default. The parameterless constructor leaves every field at its
 * default, so properties must be set before CopyBack is called.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// DataObject designed to serialize ReportDefinition data.
	/// </summary>
	[Serializable]
	public class ReportDefinitionDataObject
	{
		/// <summary>
		/// Starts as Guid.Empty, so an object built with the parameterless constructor and never
		/// given an OBID writes Guid.Empty into the record's OID on CopyBack.
		/// </summary>
		private Guid m_OBID = Guid.Empty;		
		private DateTime m_DateLastUpdated;
		/// <summary>
		/// Because the class is marked Serializable, these private field names are part of the
		/// serialized form, so renaming them stops data serialized under the old names from mapping
		/// back.
		/// </summary>
		private string m_Description, m_MinClientVersion, m_RenderingEngine, m_ReportCode;
		private ReportTypeEnum m_ReportType;
		private SystemEnum m_System;

		/// <summary> Object identification value </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set {m_OBID = value;}
		}		
		/// <summary>
		/// Initialize a ReportDefinitionDataObject by providing another extant object from which to copy property values.
		/// </summary>
		/// <param name="copyFrom">ReportDefinition object from which to copy member values into this ones.</param>
		public ReportDefinitionDataObject(ReportDefinition copyFrom)
		{
			// The identifier is copied without an IsNull check, while every other field is guarded
			// and a skipped one keeps its default: a null Description stays null and an unset
			// DateLastUpdated stays DateTime.MinValue.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.DateLastUpdated) 
				m_DateLastUpdated = copyFrom.DateLastUpdated;
			if(!copyFrom.IsNull.Description) 
				m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.MinClientVersion) 
				m_MinClientVersion = copyFrom.MinClientVersion;
			if(!copyFrom.IsNull.RenderingEngine) 
				m_RenderingEngine = copyFrom.RenderingEngine;
			if(!copyFrom.IsNull.ReportCode) 
				m_ReportCode = copyFrom.ReportCode;
			if(!copyFrom.IsNull.ReportType) 
				m_ReportType = copyFrom.ReportType;
			if(!copyFrom.IsNull.System) 
				m_System = copyFrom.System;
		}
		/// <summary>
		/// Initialize a ReportDefinitionDataObject with default values.
		/// </summary>
		public ReportDefinitionDataObject()
		{
		}
		/// <summary>
		/// Copy member values from this object back to the provided ReportDefinition object
		/// </summary>
		/// <param name="copyTo">Copy this object's member values to this ReportDefinition object.</param>
		public void CopyBack(ReportDefinition copyTo)
		{
			// The identifier goes through copyTo.OID rather than the OBID property the constructor
			// reads, and all fields are assigned with no IsNull test, so defaults overwrite
			// whatever the target held.
			copyTo.OID.OBID = m_OBID;
			copyTo.DateLastUpdated = m_DateLastUpdated;
			copyTo.Description = m_Description;
			copyTo.MinClientVersion = m_MinClientVersion;
			copyTo.RenderingEngine = m_RenderingEngine;
			copyTo.ReportCode = m_ReportCode;
			copyTo.ReportType = m_ReportType;
			copyTo.System = m_System;
		}
		// Property DateLastUpdated
		public DateTime DateLastUpdated
		{
			get { return m_DateLastUpdated; }
			set { m_DateLastUpdated = value; }
		}
		// Property Description
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		// Property MinClientVersion
		public string MinClientVersion
		{
			get { return m_MinClientVersion; }
			set { m_MinClientVersion = value; }
		}
		// Property RenderingEngine
		public string RenderingEngine
		{
			get { return m_RenderingEngine; }
			set { m_RenderingEngine = value; }
		}
		// Property ReportCode
		public string ReportCode
		{
			get { return m_ReportCode; }
			set { m_ReportCode = value; }
		}
		// Property ReportType
		public ReportTypeEnum ReportType
		{
			get { return m_ReportType; }
			set { m_ReportType = value; }
		}
		// Property System
		public SystemEnum System
		{
			get { return m_System; }
			set { m_System = value; }
		}
	}
}
