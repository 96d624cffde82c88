/*
 * Reports, for each of the many assessment attributes, whether its entry in the attribute table
 * has a null Value. The constructor forwards the table to IsNullHelper. Each getter then indexes
 * the inherited m_Attributes with a key spelled like the property and returns Value == null, so
 * results follow the table's current contents and nothing is cached. The class holds no state of
 * its own and needs no call order.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable allows .NET formatter serialization of instances.
	/// </summary>
	[Serializable]
	public class AoAssessmentIsNull : IsNullHelper
	{
		/// <summary>
		/// Nothing is validated here; the table is handed straight to the base constructor.
		/// </summary>
		public AoAssessmentIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool AccidentCause
		{
			get
			{
				return (m_Attributes[ "AccidentCause" ].Value == null);

			}

		}
		 /// <summary>
		 /// The key ends in lowercase fk, whereas AGTDynamicFieldsIsNull uses Assessment_FK;
		 /// changing its case changes which key is looked up.
		 /// </summary>
		 public bool Assessment_fk
		{
			get
			{
				return (m_Attributes[ "Assessment_fk" ].Value == null);

			}

		}
		 public bool AssessmentNumber
		{
			get
			{
				return (m_Attributes[ "AssessmentNumber" ].Value == null);

			}

		}
		 public bool AssessmentType
		{
			get
			{
				return (m_Attributes[ "AssessmentType" ].Value == null);

			}

		}
		 public bool AuthorizationDate
		{
			get
			{
				return (m_Attributes[ "AuthorizationDate" ].Value == null);

			}

		}
		 public bool BodyShopJoinDate
		{
			get
			{
				return (m_Attributes[ "BodyShopJoinDate" ].Value == null);

			}

		}
		 public bool CalculationDate
		{
			get
			{
				return (m_Attributes[ "CalculationDate" ].Value == null);

			}

		}
		 public bool CalculationTotal
		{
			get
			{
				return (m_Attributes[ "CalculationTotal" ].Value == null);

			}

		}
		 /// <summary>
		 /// CalculationTotalIVA is a separate key from CalculationTotal; one being set does not
		 /// make the other non-null.
		 /// </summary>
		 public bool CalculationTotalIVA
		{
			get
			{
				return (m_Attributes[ "CalculationTotalIVA" ].Value == null);

			}

		}
		 public bool ClaimDate
		{
			get
			{
				return (m_Attributes[ "ClaimDate" ].Value == null);

			}

		}
		 public bool ClaimType
		{
			get
			{
				return (m_Attributes[ "ClaimType" ].Value == null);

			}

		}
		 public bool CreationDate
		{
			get
			{
				return (m_Attributes[ "CreationDate" ].Value == null);

			}

		}
		 public bool DoorsNumber
		{
			get
			{
				return (m_Attributes[ "DoorsNumber" ].Value == null);

			}

		}
		 public bool EngineNumber
		{
			get
			{
				return (m_Attributes[ "EngineNumber" ].Value == null);

			}

		}
		 public bool InspectionDate
		{
			get
			{
				return (m_Attributes[ "InspectionDate" ].Value == null);

			}

		}
		 /// <summary>
		 /// Gives presence, not the answer: an IsUniqueOwner stored as false still returns false.
		 /// </summary>
		 public bool IsUniqueOwner
		{
			get
			{
				return (m_Attributes[ "IsUniqueOwner" ].Value == null);

			}

		}
		 public bool LastUpdatedDate
		{
			get
			{
				return (m_Attributes[ "LastUpdatedDate" ].Value == null);

			}

		}
		 public bool LicenseNumber
		{
			get
			{
				return (m_Attributes[ "LicenseNumber" ].Value == null);

			}

		}
		 public bool Manufacturer
		{
			get
			{
				return (m_Attributes[ "Manufacturer" ].Value == null);

			}

		}
		 public bool ManufactureYear
		{
			get
			{
				return (m_Attributes[ "ManufactureYear" ].Value == null);

			}

		}
		 public bool MarketValue
		{
			get
			{
				return (m_Attributes[ "MarketValue" ].Value == null);

			}

		}
		 public bool ModelName
		{
			get
			{
				return (m_Attributes[ "ModelName" ].Value == null);

			}

		}
		 public bool MotorType
		{
			get
			{
				return (m_Attributes[ "MotorType" ].Value == null);

			}

		}
		 /// <summary>
		 /// An Odometer reading of 0 is a value, so this returns false; true means no reading at
		 /// all.
		 /// </summary>
		 public bool Odometer
		{
			get
			{
				return (m_Attributes[ "Odometer" ].Value == null);

			}

		}
		 /// <summary>
		 /// Each owner contact entry below is checked on its own; the class offers no check across
		 /// all of them.
		 /// </summary>
		 public bool OwnerBusPhone
		{
			get
			{
				return (m_Attributes[ "OwnerBusPhone" ].Value == null);

			}

		}
		 public bool OwnerCellPhone
		{
			get
			{
				return (m_Attributes[ "OwnerCellPhone" ].Value == null);

			}

		}
		 public bool OwnerEmail
		{
			get
			{
				return (m_Attributes[ "OwnerEmail" ].Value == null);

			}

		}
		 public bool OwnerFirstName
		{
			get
			{
				return (m_Attributes[ "OwnerFirstName" ].Value == null);

			}

		}
		 public bool OwnerHomePhone
		{
			get
			{
				return (m_Attributes[ "OwnerHomePhone" ].Value == null);

			}

		}
		 public bool OwnerLastName
		{
			get
			{
				return (m_Attributes[ "OwnerLastName" ].Value == null);

			}

		}
		 public bool PolicyNumber
		{
			get
			{
				return (m_Attributes[ "PolicyNumber" ].Value == null);

			}

		}
		 public bool PolicyStatus
		{
			get
			{
				return (m_Attributes[ "PolicyStatus" ].Value == null);

			}

		}
		 public bool PolicyType
		{
			get
			{
				return (m_Attributes[ "PolicyType" ].Value == null);

			}

		}
		 public bool SeatsNumber
		{
			get
			{
				return (m_Attributes[ "SeatsNumber" ].Value == null);

			}

		}
		 public bool TransmissionType
		{
			get
			{
				return (m_Attributes[ "TransmissionType" ].Value == null);

			}

		}
		 public bool ValuationNumber
		{
			get
			{
				return (m_Attributes[ "ValuationNumber" ].Value == null);

			}

		}
		 /// <summary>
		 /// ValueRemains and MarketValue are independent keys tested separately.
		 /// </summary>
		 public bool ValueRemains
		{
			get
			{
				return (m_Attributes[ "ValueRemains" ].Value == null);

			}

		}
		 public bool VehicleColor
		{
			get
			{
				return (m_Attributes[ "VehicleColor" ].Value == null);

			}

		}
		 public bool VehicleType
		{
			get
			{
				return (m_Attributes[ "VehicleType" ].Value == null);

			}

		}
		 public bool VehicleVersion
		{
			get
			{
				return (m_Attributes[ "VehicleVersion" ].Value == null);

			}

		}
		 /// <summary>
		 /// Like every getter here, an entry whose Value is an empty string counts as present and
		 /// gives false.
		 /// </summary>
		 public bool Vin
		{
			get
			{
				return (m_Attributes[ "Vin" ].Value == null);

			}

		}

	}
}
