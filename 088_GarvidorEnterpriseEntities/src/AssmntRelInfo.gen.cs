/*
 * Moves a summary row describing a related assessment between an AssmntRelInfo entity and a
 * serializable object. The row holds a snapshot key, the assessment number, accident and creation
 * dates, VIN, registration, claim reference, insuree name, a status description and an IsParent
 * flag. The copying constructor always takes OBID and takes the other values only when the entity
 * does not flag them null. CopyBack writes every value back, with the key going into OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssmntRelInfo class
	//
	[Serializable]
	public class AssmntRelInfoDataObject
	{
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Stays Guid.Empty when the entity's SnapshotId is null, and CopyBack then writes
		/// Guid.Empty to the entity.
		/// </summary>
		private Guid m_SnapshotId;
		private string m_AssessmentNumber;
		/// <summary>
		/// Both date fields keep DateTime.MinValue when their source is flagged null, and CopyBack
		/// passes that value on.
		/// </summary>
		private DateTime m_AccidentDate;
		private string m_VIN;
		private string m_Registration;
		private string m_ClaimReferenceNumber;
		private string m_InsureeName;
		private string m_StatusDescription;
		private DateTime m_CreatedDate;
		/// <summary>
		/// Defaults to false, so a row whose IsParent is null comes back from CopyBack as not a
		/// parent.
		/// </summary>
		private bool m_IsParent;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		/// <summary>
		/// The copies run in alphabetical order rather than declaration order. This has no effect,
		/// because each line reads and writes a different value.
		/// </summary>
		public AssmntRelInfoDataObject(AssmntRelInfo copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AccidentDate) m_AccidentDate = copyFrom.AccidentDate;
			if(!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if(!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if(!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if(!copyFrom.IsNull.InsureeName) m_InsureeName = copyFrom.InsureeName;
			if(!copyFrom.IsNull.IsParent) m_IsParent = copyFrom.IsParent;
			if(!copyFrom.IsNull.Registration) m_Registration = copyFrom.Registration;
			if(!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
			if(!copyFrom.IsNull.StatusDescription) m_StatusDescription = copyFrom.StatusDescription;
			if(!copyFrom.IsNull.VIN) m_VIN = copyFrom.VIN;
		}
		
		public AssmntRelInfoDataObject()
		{	
		}
		
		/// <summary>
		/// Assigns every value unconditionally, so a value the constructor skipped is written to
		/// copyTo as null, false, Guid.Empty or DateTime.MinValue.
		/// </summary>
		public void CopyBack(AssmntRelInfo copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AccidentDate = m_AccidentDate;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.InsureeName = m_InsureeName;
			copyTo.IsParent = m_IsParent;
			copyTo.Registration = m_Registration;
			copyTo.SnapshotId = m_SnapshotId;
			copyTo.StatusDescription = m_StatusDescription;
			copyTo.VIN = m_VIN;
		}

		public DateTime AccidentDate { get { return m_AccidentDate;  }  set { m_AccidentDate = value; } }
		public string AssessmentNumber { get { return m_AssessmentNumber;  }  set { m_AssessmentNumber = value; } }
		public string ClaimReferenceNumber { get { return m_ClaimReferenceNumber;  }  set { m_ClaimReferenceNumber = value; } }
		public DateTime CreatedDate { get { return m_CreatedDate;  }  set { m_CreatedDate = value; } }
		public string InsureeName { get { return m_InsureeName;  }  set { m_InsureeName = value; } }
		public bool IsParent { get { return m_IsParent;  }  set { m_IsParent = value; } }
		public string Registration { get { return m_Registration;  }  set { m_Registration = value; } }
		public Guid SnapshotId { get { return m_SnapshotId;  }  set { m_SnapshotId = value; } }
		public string StatusDescription { get { return m_StatusDescription;  }  set { m_StatusDescription = value; } }
		public string VIN { get { return m_VIN;  }  set { m_VIN = value; } }
	}
}
