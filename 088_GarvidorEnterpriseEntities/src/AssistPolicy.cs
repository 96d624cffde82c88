/*
 * Holds an assistance policy record, covering policy identifiers and dates, insured person details
 * and vehicle details, as a flat set of named attributes with no associations. The constructor
 * registers all thirty-four attribute names with their sizes and types, then wraps the resulting
 * collection in an IsNull companion. Every property passes through to the entry of the same name:
 * getters cast the stored object to the property type and setters store the value as given. The
 * nested Attribute class repeats the same names as constants so callers can address entries
 * without literals of their own.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Domain Entity representing Assist Policy
/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ASIPOL", "ADMIN_NET")]
	public class AssistPolicy : DocumentEntity
	{	
		/// <summary>
		/// Assigned only in the constructor, so IsNull has no setter and always returns that one
		/// instance.
		/// </summary>
		private AssistPolicyIsNull m_IsNull;
		public AssistPolicyIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		/// <summary>
		/// Each name registered here has a matching property and a matching constant in Attribute,
		/// and every accessor indexes Attributes by these names.
		/// </summary>
		private void InitialiseAttributes()
		{
			// The middle argument is 0 for the Guid, bool, DateTime and int entries and a positive
			// number for every string entry, for example 100 for Email and 21 for VehicleVIN.
			AddAttributeInfo("Company_FK", 0, typeof(Guid));
			AddAttributeInfo("Email", 100, typeof(string));
			AddAttributeInfo("Email2", 100, typeof(string));
			AddAttributeInfo("InsuredAddress", 500, typeof(string));
			AddAttributeInfo("InsuredFirstname", 255, typeof(string));
			AddAttributeInfo("InsuredIDNumber", 50, typeof(string));
			AddAttributeInfo("InsuredLastname", 255, typeof(string));
			AddAttributeInfo("InsuredPhone", 20, typeof(string));
			AddAttributeInfo("IsActive", 0, typeof(bool));
			AddAttributeInfo("LastUpdatedDate", 0, typeof(DateTime));
			AddAttributeInfo("PolicyCertNumber", 30, typeof(string));
			AddAttributeInfo("PolicyCover", 50, typeof(string));
			AddAttributeInfo("PolicyExpiryDate", 0, typeof(DateTime));
			AddAttributeInfo("PolicyExternalID", 30, typeof(string));
			AddAttributeInfo("PolicyInternalCode", 30, typeof(string));
			AddAttributeInfo("PolicyIssuedDate", 0, typeof(DateTime));
			AddAttributeInfo("PolicyNumber", 30, typeof(string));
			AddAttributeInfo("PolicyOwner", 255, typeof(string));
			AddAttributeInfo("PolicyTransferred", 30, typeof(string));
			AddAttributeInfo("PolicyType", 50, typeof(string));
			AddAttributeInfo("PolicyUsedType", 50, typeof(string));
			AddAttributeInfo("PolicyYear", 0, typeof(int));
			AddAttributeInfo("VehicleColor", 30, typeof(string));
			AddAttributeInfo("VehicleEngineNumber", 35, typeof(string));
			AddAttributeInfo("VehiclelYear", 0, typeof(int));
			AddAttributeInfo("VehicleManufacturerCode", 5, typeof(string));
			AddAttributeInfo("VehicleManufacturerDesc", 30, typeof(string));
			AddAttributeInfo("VehicleModelCode", 5, typeof(string));
			AddAttributeInfo("VehicleModelDesc", 30, typeof(string));
			AddAttributeInfo("VehicleRegistration", 21, typeof(string));
			AddAttributeInfo("VehicleTypeDesc", 100, typeof(string));
			AddAttributeInfo("VehicleVIN", 21, typeof(string));
			AddAttributeInfo("VehicleVIN2", 21, typeof(string));
			AddAttributeInfo("VehicleWeight", 100, typeof(string));
		}
		
		/// <summary>
		/// InitialiseAttributes runs first, so base.Attributes already holds all thirty-four
		/// entries when the IsNull companion is created from it.
		/// </summary>
		public AssistPolicy()
		{	
			InitialiseAttributes();
			m_IsNull = new AssistPolicyIsNull(base.Attributes);
		}

		public Guid Company_FK
		{
			get
			{ 
				// This is an unboxing cast: a stored null throws NullReferenceException, and any
				// stored type other than Guid throws InvalidCastException.
				return (Guid)Attributes["Company_FK"].Value; 
			}
			set 
			{ 
				Attributes["Company_FK"].Value = value; 	
			}
		}
		public string Email
		{
			get
			{ 
				// The as operator yields null both when nothing is stored and when the stored
				// object is not a string, so callers cannot tell those two cases apart here.
				return Attributes["Email"].Value as string; 
			}
			set 
			{ 
				// Stores the value as given; nothing in this class compares a written string with
				// the size registered for it, here 100.
				Attributes["Email"].Value = value; 	
			}
		}
		public string Email2
		{
			get
			{ 
				return Attributes["Email2"].Value as string; 
			}
			set 
			{ 
				Attributes["Email2"].Value = value; 	
			}
		}
		public string InsuredAddress
		{
			get
			{ 
				return Attributes["InsuredAddress"].Value as string; 
			}
			set 
			{ 
				Attributes["InsuredAddress"].Value = value; 	
			}
		}
		public string InsuredFirstname
		{
			get
			{ 
				return Attributes["InsuredFirstname"].Value as string; 
			}
			set 
			{ 
				Attributes["InsuredFirstname"].Value = value; 	
			}
		}
		public string InsuredIDNumber
		{
			get
			{ 
				return Attributes["InsuredIDNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["InsuredIDNumber"].Value = value; 	
			}
		}
		
		public string InsuredLastname
		{
			get
			{ 
				return Attributes["InsuredLastname"].Value as string; 
			}
			set 
			{ 
				Attributes["InsuredLastname"].Value = value; 	
			}
		}
		public string InsuredPhone
		{
			get
			{ 
				return Attributes["InsuredPhone"].Value as string; 
			}
			set 
			{ 
				Attributes["InsuredPhone"].Value = value; 	
			}
		}
		public bool IsActive
		{
			get
			{ 
				// Unlike the string getters, this has no null fallback: a stored null throws, and
				// a stored int 1 throws InvalidCastException because unboxing needs an exact bool.
				return (bool)Attributes["IsActive"].Value; 
			}
			set 
			{ 
				Attributes["IsActive"].Value = value; 	
			}
		}
		public DateTime LastUpdatedDate
		{
			get
			{ 
				// Only a boxed DateTime reads back; a null entry throws instead of yielding a
				// default date.
				return (DateTime)Attributes["LastUpdatedDate"].Value; 
			}
			set 
			{ 
				Attributes["LastUpdatedDate"].Value = value; 	
			}
		}
		public string PolicyCertNumber
		{
			get
			{ 
				return Attributes["PolicyCertNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyCertNumber"].Value = value; 	
			}
		}
		public string PolicyCover
		{
			get
			{ 
				return Attributes["PolicyCover"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyCover"].Value = value; 	
			}
		}
		public DateTime PolicyExpiryDate
		{
			get
			{ 
				// Like LastUpdatedDate and PolicyIssuedDate, this cast throws when no DateTime is
				// stored, so the date must be set before it is read.
				return (DateTime)Attributes["PolicyExpiryDate"].Value; 
			}
			set 
			{ 
				Attributes["PolicyExpiryDate"].Value = value; 	
			}
		}
		public string PolicyExternalID
		{
			get
			{ 
				return Attributes["PolicyExternalID"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyExternalID"].Value = value; 	
			}
		}
		public string PolicyInternalCode
		{
			get
			{ 
				return Attributes["PolicyInternalCode"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyInternalCode"].Value = value; 	
			}
		}
		
		public DateTime PolicyIssuedDate
		{
			get
			{ 
				return (DateTime)Attributes["PolicyIssuedDate"].Value; 
			}
			set 
			{ 
				Attributes["PolicyIssuedDate"].Value = value; 	
			}
		}
		public string PolicyNumber
		{
			get
			{ 
				return Attributes["PolicyNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyNumber"].Value = value; 	
			}
		}
		public string PolicyOwner
		{
			get
			{ 
				return Attributes["PolicyOwner"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyOwner"].Value = value; 	
			}
		}
		public string PolicyTransferred
		{
			get
			{ 
				return Attributes["PolicyTransferred"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyTransferred"].Value = value; 	
			}
		}
		public string PolicyType
		{
			get
			{ 
				return Attributes["PolicyType"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyType"].Value = value; 	
			}
		}
		public string PolicyUsedType
		{
			get
			{ 
				return Attributes["PolicyUsedType"].Value as string; 
			}
			set 
			{ 
				Attributes["PolicyUsedType"].Value = value; 	
			}
		}
		public int PolicyYear
		{
			get
			{ 
				// Unboxing needs exactly int: a boxed long 2020 throws InvalidCastException, while
				// 2020 written through this int setter reads back as 2020.
				return (int)Attributes["PolicyYear"].Value; 
			}
			set 
			{ 
				Attributes["PolicyYear"].Value = value; 	
			}
		}
		public string VehicleColor
		{
			get
			{ 
				return Attributes["VehicleColor"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleColor"].Value = value; 	
			}
		}
		public string VehicleEngineNumber
		{
			get
			{ 
				return Attributes["VehicleEngineNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleEngineNumber"].Value = value; 	
			}
		}
		public int VehiclelYear
		{
			get
			{ 
				// The key is the string VehiclelYear exactly as registered and as listed in
				// Attribute, so renaming the property alone does not change the stored key.
				return (int)Attributes["VehiclelYear"].Value; 
			}
			set 
			{ 
				Attributes["VehiclelYear"].Value = value; 	
			}
		}
		public string VehicleManufacturerCode
		{
			get
			{ 
				return Attributes["VehicleManufacturerCode"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleManufacturerCode"].Value = value; 	
			}
		}
		public string VehicleManufacturerDesc
		{
			get
			{ 
				return Attributes["VehicleManufacturerDesc"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleManufacturerDesc"].Value = value; 	
			}
		}
		public string VehicleModelCode
		{
			get
			{ 
				return Attributes["VehicleModelCode"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleModelCode"].Value = value; 	
			}
		}
		public string VehicleModelDesc
		{
			get
			{ 
				return Attributes["VehicleModelDesc"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleModelDesc"].Value = value; 	
			}
		}
		public string VehicleRegistration
		{
			get
			{ 
				return Attributes["VehicleRegistration"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleRegistration"].Value = value; 	
			}
		}
		public string VehicleTypeDesc
		{
			get
			{ 
				return Attributes["VehicleTypeDesc"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleTypeDesc"].Value = value; 	
			}
		}
		public string VehicleVIN
		{
			get
			{ 
				// VehicleVIN and VehicleVIN2 are separate entries, each registered with size 21,
				// so writing one leaves the other unchanged.
				return Attributes["VehicleVIN"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleVIN"].Value = value; 	
			}
		}
		public string VehicleVIN2
		{
			get
			{ 
				return Attributes["VehicleVIN2"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleVIN2"].Value = value; 	
			}
		}
		public string VehicleWeight
		{
			get
			{ 
				// Kept as a string registered with size 100; any numeric conversion takes place
				// outside this class.
				return Attributes["VehicleWeight"].Value as string; 
			}
			set 
			{ 
				Attributes["VehicleWeight"].Value = value; 	
			}
		}

	// Types
	public static class Attribute
	{
		/// <summary>
		/// These equal the keys used in InitialiseAttributes and in the property bodies, which use
		/// their own literals, so a rename must change all three places together.
		/// </summary>
		public const string Company_FK = "Company_FK";
		public const string Email = "Email";
		public const string Email2 = "Email2";
		public const string InsuredAddress = "InsuredAddress";
		public const string InsuredFirstname = "InsuredFirstname";
		public const string InsuredIDNumber = "InsuredIDNumber";
		public const string InsuredLastname = "InsuredLastname";
		public const string InsuredPhone = "InsuredPhone";
		public const string IsActive = "IsActive";
		public const string LastUpdatedDate = "LastUpdatedDate";
		public const string PolicyCertNumber = "PolicyCertNumber";
		public const string PolicyCover = "PolicyCover";
		public const string PolicyExpiryDate = "PolicyExpiryDate";
		public const string PolicyExternalID = "PolicyExternalID";
		public const string PolicyInternalCode = "PolicyInternalCode";
		public const string PolicyIssuedDate = "PolicyIssuedDate";
		public const string PolicyNumber = "PolicyNumber";
		public const string PolicyOwner = "PolicyOwner";
		public const string PolicyTransferred = "PolicyTransferred";
		public const string PolicyType = "PolicyType";
		public const string PolicyUsedType = "PolicyUsedType";
		public const string PolicyYear = "PolicyYear";
		public const string VehicleColor = "VehicleColor";
		public const string VehicleEngineNumber = "VehicleEngineNumber";
		public const string VehiclelYear = "VehiclelYear";
		public const string VehicleManufacturerCode = "VehicleManufacturerCode";
		public const string VehicleManufacturerDesc = "VehicleManufacturerDesc";
		public const string VehicleModelCode = "VehicleModelCode";
		public const string VehicleModelDesc = "VehicleModelDesc";
		public const string VehicleRegistration = "VehicleRegistration";
		public const string VehicleTypeDesc = "VehicleTypeDesc";
		public const string VehicleVIN = "VehicleVIN";
		public const string VehicleVIN2 = "VehicleVIN2";
		public const string VehicleWeight = "VehicleWeight";
	}
	
}


}
