/*
 * Carries summary details of an assessment in a relation as named attributes: dates, reference
 * numbers, the insuree name, vehicle identifiers, status text, a snapshot Guid and an IsParent
 * flag. Unlike ATCalculation, AssistPolicy, AssmntDamageEval and AssmntRel, it has no
 * PersistenceInfo attribute. The constructor registers the ten attributes and then builds the
 * IsNull companion over the collection. Each property reads or writes its entry by the registered
 * name.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Domain Entity representing Assessment Relation Info
/// </summary>
	[Serializable]
	public class AssmntRelInfo : DocumentEntity
	{	
		private AssmntRelInfoIsNull m_IsNull;
		public AssmntRelInfoIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AccidentDate", 0, typeof(DateTime));
			// AssessmentNumber has the smallest string size here, 8, against 21 for Registration
			// and VIN and 145 for InsureeName.
			AddAttributeInfo("AssessmentNumber", 8, typeof(string));
			AddAttributeInfo("ClaimReferenceNumber", 50, typeof(string));
			AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
			AddAttributeInfo("InsureeName", 145, typeof(string));
			AddAttributeInfo("IsParent", 0, typeof(bool));
			AddAttributeInfo("Registration", 21, typeof(string));
			AddAttributeInfo("SnapshotId", 0, typeof(Guid));
			AddAttributeInfo("StatusDescription", 30, typeof(string));
			AddAttributeInfo("VIN", 21, typeof(string));
		}
		
		public AssmntRelInfo()
		{	
			InitialiseAttributes();
			m_IsNull = new AssmntRelInfoIsNull(base.Attributes);
		}

		public DateTime AccidentDate
		{
			get
			{ 
				// AccidentDate and CreatedDate both unbox, so a DateTime must be stored before
				// either is read, or the cast throws.
				return (DateTime)Attributes["AccidentDate"].Value; 
			}
			set 
			{ 
				Attributes["AccidentDate"].Value = value; 	
			}
		}
		public string AssessmentNumber
		{
			get
			{ 
				return Attributes["AssessmentNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["AssessmentNumber"].Value = value; 	
			}
		}
		public string ClaimReferenceNumber
		{
			get
			{ 
				return Attributes["ClaimReferenceNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["ClaimReferenceNumber"].Value = value; 	
			}
		}
		public DateTime CreatedDate
		{
			get
			{ 
				return (DateTime)Attributes["CreatedDate"].Value; 
			}
			set 
			{ 
				Attributes["CreatedDate"].Value = value; 	
			}
		}
		public string InsureeName
		{
			get
			{ 
				return Attributes["InsureeName"].Value as string; 
			}
			set 
			{ 
				Attributes["InsureeName"].Value = value; 	
			}
		}
		public bool IsParent
		{
			get
			{ 
				// IsParent unboxes to bool, so a missing value throws instead of reading as false.
				return (bool)Attributes["IsParent"].Value; 
			}
			set 
			{ 
				Attributes["IsParent"].Value = value; 	
			}
		}
		public string Registration
		{
			get
			{ 
				return Attributes["Registration"].Value as string; 
			}
			set 
			{ 
				Attributes["Registration"].Value = value; 	
			}
		}
		public Guid SnapshotId
		{
			get
			{ 
				// Follows the same rule as the other Guid properties: only a stored Guid reads
				// back, and null throws.
				return (Guid)Attributes["SnapshotId"].Value; 
			}
			set 
			{ 
				Attributes["SnapshotId"].Value = value; 	
			}
		}
		public string StatusDescription
		{
			get
			{ 
				return Attributes["StatusDescription"].Value as string; 
			}
			set 
			{ 
				Attributes["StatusDescription"].Value = value; 	
			}
		}
		public string VIN
		{
			get
			{ 
				return Attributes["VIN"].Value as string; 
			}
			set 
			{ 
				Attributes["VIN"].Value = value; 	
			}
		}

	// Types
	public static class Attribute
	{
		/// <summary>
		/// These constants match the registration names and property literals one for one, so they
		/// must be kept in step when renaming.
		/// </summary>
		public const string AccidentDate = "AccidentDate";
		public const string AssessmentNumber = "AssessmentNumber";
		public const string ClaimReferenceNumber = "ClaimReferenceNumber";
		public const string CreatedDate = "CreatedDate";
		public const string InsureeName = "InsureeName";
		public const string IsParent = "IsParent";
		public const string Registration = "Registration";
		public const string SnapshotId = "SnapshotId";
		public const string StatusDescription = "StatusDescription";
		public const string VIN = "VIN";
	}
}


}
