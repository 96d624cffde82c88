/*
 * A serializable copy of a LorbeRexLog's OBID and twelve scalar values, held in ordinary fields
 * rather than an attribute collection. The copying constructor reads from the entity and skips
 * attributes that its IsNull flags mark as unset. CopyBack writes every field into a target
 * entity, and the public properties let callers read or change the copied values in between.
 * Neither copy step touches the LorbeRexLogDetail list.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Entities
{     
	
	[Serializable()]
	public class LorbeRexLogDataObject
	{
		/// <summary>
		/// The list starts as null, and neither the copying constructor nor CopyBack fills or
		/// writes it.
		/// </summary>
		public List<LorbeRexLogDetailDataObject> LorbeRexLogDetail { get; set; }

		/// <summary>
		/// Guid.Empty is also the field's default, so the parameterless constructor leaves OBID
		/// empty.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		

		String m_AssessmentNumber;
		String m_BOIReference;
		String m_ClaimReferenceNumber;
		DateTime m_DateAllocated;
		DateTime m_DateCompleted;
		DateTime m_DateCreated;
		DateTime m_DateQueued;
		String m_ExportedXML;
		String m_ImportedXML;
		String m_LogText;
		String m_Originator;
		String m_Registration;

		/// <summary>
		/// Copies only attributes reported as set, and any field left untouched keeps its default:
		/// null for strings and DateTime.MinValue for dates.
		/// </summary>
		public LorbeRexLogDataObject(LorbeRexLog copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;						
			if (!copyFrom.IsNull.BOIReference) m_BOIReference = copyFrom.BOIReference;						
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;						
			if (!copyFrom.IsNull.DateAllocated) m_DateAllocated = copyFrom.DateAllocated;						
			if (!copyFrom.IsNull.DateCompleted) m_DateCompleted = copyFrom.DateCompleted;						
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;						
			if (!copyFrom.IsNull.DateQueued) m_DateQueued = copyFrom.DateQueued;						
			if (!copyFrom.IsNull.ExportedXML) m_ExportedXML = copyFrom.ExportedXML;						
			if (!copyFrom.IsNull.ImportedXML) m_ImportedXML = copyFrom.ImportedXML;						
			if (!copyFrom.IsNull.LogText) m_LogText = copyFrom.LogText;						
			if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;						
			if (!copyFrom.IsNull.Registration) m_Registration = copyFrom.Registration;						
		}//ctor of LorbeRexLogDataObject

		/// <summary>
		/// Leaves OBID at Guid.Empty and every other field at its default.
		/// </summary>
		public LorbeRexLogDataObject() {}

		/// <summary>
		/// Writes every field unconditionally, so a value skipped on the way in goes back as null
		/// or DateTime.MinValue rather than being skipped. For example, an entity with no
		/// DateQueued is assigned DateTime.MinValue after a round trip.
		/// </summary>
		public void CopyBack(LorbeRexLog copyTo)
		{
			// The OBID is set on the target's existing OID object rather than by replacing that
			// object.
			copyTo.OID.OBID = m_OBID;

			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.BOIReference = m_BOIReference;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.DateAllocated = m_DateAllocated;
			copyTo.DateCompleted = m_DateCompleted;
			copyTo.DateCreated = m_DateCreated;
			copyTo.DateQueued = m_DateQueued;
			copyTo.ExportedXML = m_ExportedXML;
			copyTo.ImportedXML = m_ImportedXML;
			copyTo.LogText = m_LogText;
			copyTo.Originator = m_Originator;
			copyTo.Registration = m_Registration;
			
		}//CopyBack

		public String AssessmentNumber
		{
			get{ return m_AssessmentNumber;}
			set{m_AssessmentNumber = value;}
        }

		public String BOIReference
		{
			get{ return m_BOIReference;}
			set{m_BOIReference = value;}
        }

		public String ClaimReferenceNumber
		{
			get{ return m_ClaimReferenceNumber;}
			set{m_ClaimReferenceNumber = value;}
        }

		public DateTime DateAllocated
		{
			get{ return m_DateAllocated;}
			set{m_DateAllocated = value;}
        }

		public DateTime DateCompleted
		{
			get{ return m_DateCompleted;}
			set{m_DateCompleted = value;}
        }

		public DateTime DateCreated
		{
			get{ return m_DateCreated;}
			set{m_DateCreated = value;}
        }

		public DateTime DateQueued
		{
			get{ return m_DateQueued;}
			set{m_DateQueued = value;}
        }

		public String ExportedXML
		{
			get{ return m_ExportedXML;}
			set{m_ExportedXML = value;}
        }

		public String ImportedXML
		{
			get{ return m_ImportedXML;}
			set{m_ImportedXML = value;}
        }

		public String LogText
		{
			get{ return m_LogText;}
			set{m_LogText = value;}
        }

		public String Originator
		{
			get{ return m_Originator;}
			set{m_Originator = value;}
        }

		public String Registration
		{
			get{ return m_Registration;}
			set{m_Registration = value;}
        }
        		      

	}//close LorbeRexLogDataObject
}//End of namespace Garvidor.Enterprise.Entities
