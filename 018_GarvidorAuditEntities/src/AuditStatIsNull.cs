/*
 * Reports, for each audit statistic attribute, whether it currently holds no value. Each read-only
 * property looks up the attribute table handed to the IsNullHelper base, using a literal key, and
 * compares the entry's Value with null. The class keeps no fields of its own, so every answer
 * comes from the table at the moment of the read. Callers check a property here before reading the
 * matching value, so that an unset attribute is not mistaken for a real one.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditStatIsNull : IsNullHelper
	{
		/// <summary>
		/// The table passed here goes to the IsNullHelper base constructor, and every property
		/// below reads it back through m_Attributes.
		/// </summary>
		public AuditStatIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		/// <summary>
		/// Every check follows this pattern, and the key string must match the stored attribute
		/// name exactly. If a key is mistyped, or a property is renamed without its key, the check
		/// reads a different attribute than its name suggests.
		/// </summary>
		public bool AssessmentNumber
		{ 
			get{
				// True only when the entry's Value is null. An empty string or a zero number is
				// still a value, so it reads as false.
				return base.m_Attributes[@"AssessmentNumber"].Value == null; 
				}
		}
		public bool WorkProviderCode
		{ 
			get{
				return base.m_Attributes[@"WorkProviderCode"].Value == null; 
				}
		}
		public bool WorkProvider
		{ 
			get{
				return base.m_Attributes[@"WorkProvider"].Value == null; 
				}
		}
		public bool WorkProviderOBID
		{ 
			get{
				return base.m_Attributes[@"WorkProviderOBID"].Value == null; 
				}
		}
		public bool RegistrationNumber
		{ 
			get{
				return base.m_Attributes[@"RegistrationNumber"].Value == null; 
				}
		}
		public bool RegistrationYear
		{ 
			get{
				return base.m_Attributes[@"RegistrationYear"].Value == null; 
				}
		}
		public bool RegistrationMonth
		{ 
			get{
				return base.m_Attributes[@"RegistrationMonth"].Value == null; 
				}
		}
		public bool SenderSiteId
		{ 
			get{
				return base.m_Attributes[@"SenderSiteId"].Value == null; 
				}
		}
		/// <summary>
		/// OriginalNCC1 and OriginalNCC2 are separate keys that are checked independently, so one
		/// can be null while the other holds a value.
		/// </summary>
		public bool OriginalNCC1
		{ 
			get{
				return base.m_Attributes[@"OriginalNCC1"].Value == null; 
				}
		}
		public bool OriginalNCC2
		{ 
			get{
				return base.m_Attributes[@"OriginalNCC2"].Value == null; 
				}
		}
		public bool SchemeName
		{ 
			get{
				return base.m_Attributes[@"SchemeName"].Value == null; 
				}
		}
		public bool SchemeId
		{ 
			get{
				return base.m_Attributes[@"SchemeId"].Value == null; 
				}
		}
		public bool Manufacturer
		{ 
			get{
				return base.m_Attributes[@"Manufacturer"].Value == null; 
				}
		}
		public bool Model
		{ 
			get{
				return base.m_Attributes[@"Model"].Value == null; 
				}
		}
		public bool ClaimNumber
		{ 
			get{
				return base.m_Attributes[@"ClaimNumber"].Value == null; 
				}
		}
		public bool PolicyNumber
		{ 
			get{
				return base.m_Attributes[@"PolicyNumber"].Value == null; 
				}
		}
		public bool OtherReference
		{ 
			get{
				return base.m_Attributes[@"OtherReference"].Value == null; 
				}
		}
		public bool ReceivedByAudit
		{ 
			get{
				return base.m_Attributes[@"ReceivedByAudit"].Value == null; 
				}
		}
		public bool ClaimStatus
		{ 
			get{
				return base.m_Attributes[@"ClaimStatus"].Value == null; 
				}
		}
		public bool AutoAuthorised
		{ 
			get{
				return base.m_Attributes[@"AutoAuthorised"].Value == null; 
				}
		}
		/// <summary>
		/// The two grand totals are separate attributes. A null including-VAT total tells nothing
		/// about the excluding-VAT total, so each must be checked on its own.
		/// </summary>
		public bool GrandTotalIncVAT
		{ 
			get{
				return base.m_Attributes[@"GrandTotalIncVAT"].Value == null; 
				}
		}
		public bool GrandTotalExclVAT
		{ 
			get{
				return base.m_Attributes[@"GrandTotalExclVAT"].Value == null; 
				}
		}
		public bool AuthStatus
		{ 
			get{
				return base.m_Attributes[@"AuthStatus"].Value == null; 
				}
		}
		public bool VehicleType
		{ 
			get{
				return base.m_Attributes[@"VehicleType"].Value == null; 
				}
		}
		public bool AuditMode
		{ 
			get{
				return base.m_Attributes[@"AuditMode"].Value == null; 
				}
		}
		public bool RoutedNCC
		{ 
			get{
				return base.m_Attributes[@"RoutedNCC"].Value == null; 
				}
		}
		/// <summary>
		/// The unnumbered check reads the key "RedirectedNCC", not "RedirectedNCC1". The numbered
		/// forms follow further down as RedirectedNCC2 to RedirectedNCC4.
		/// </summary>
		public bool RedirectedNCC
		{ 
			get{
				return base.m_Attributes[@"RedirectedNCC"].Value == null; 
				}
		}
		public bool AuditEngineerCode
		{ 
			get{
				return base.m_Attributes[@"AuditEngineerCode"].Value == null; 
				}
		}
		public bool CreatorSiteId
		{ 
			get{
				return base.m_Attributes[@"CreatorSiteId"].Value == null; 
				}
		}
		public bool ABICategory
		{ 
			get{
				return base.m_Attributes[@"ABICategory"].Value == null; 
				}
		}
		public bool ClaimType
		{ 
			get{
				return base.m_Attributes[@"ClaimType"].Value == null; 
				}
		}
		public bool PartsCost
		{ 
			get{
				return base.m_Attributes[@"PartsCost"].Value == null; 
				}
		}
		public bool LabourCost
		{ 
			get{
				return base.m_Attributes[@"LabourCost"].Value == null; 
				}
		}
		public bool PaintCost
		{ 
			get{
				return base.m_Attributes[@"PaintCost"].Value == null; 
				}
		}
		public bool OtherCosts
		{ 
			get{
				return base.m_Attributes[@"OtherCosts"].Value == null; 
				}
		}
		public bool Originator
		{ 
			get{
				return base.m_Attributes[@"Originator"].Value == null; 
				}
		}
		public bool AssessmentID
		{ 
			get{
				return base.m_Attributes[@"AssessmentID"].Value == null; 
				}
		}
		public bool SnapshotID
		{ 
			get{
				return base.m_Attributes[@"SnapshotID"].Value == null; 
				}
		}
		public bool FirstPassThroughAudit
		{ 
			get{
				return base.m_Attributes[@"FirstPassThroughAudit"].Value == null; 
				}
		}
		public bool RepairerSiteId
		{ 
			get{
				return base.m_Attributes[@"RepairerSiteId"].Value == null; 
				}
		}
		/// <summary>
		/// Each numbered redirect has its own key, so any mix of them can be null. A value in
		/// RedirectedNCC3 does not imply one in RedirectedNCC2.
		/// </summary>
		public bool RedirectedNCC2
		{ 
			get{
				return base.m_Attributes[@"RedirectedNCC2"].Value == null; 
				}
		}
		public bool RedirectedNCC3
		{ 
			get{
				return base.m_Attributes[@"RedirectedNCC3"].Value == null; 
				}
		}
		public bool RedirectedNCC4
		{ 
			get{
				return base.m_Attributes[@"RedirectedNCC4"].Value == null; 
				}
		}
		/// <summary>
		/// These three keys use the abbreviated names as they stand, so a lookup with the full
		/// spelling would reach a different entry.
		/// </summary>
		public bool VldtnRoutAction
		{ 
			get{
				return base.m_Attributes[@"VldtnRoutAction"].Value == null; 
				}
		}
		public bool VldtnRoutTerminal
		{ 
			get{
				return base.m_Attributes[@"VldtnRoutTerminal"].Value == null; 
				}
		}
		public bool VldtnRoutReturn
		{ 
			get{
				return base.m_Attributes[@"VldtnRoutReturn"].Value == null; 
				}
		}
		/// <summary>
		/// CompletedAudit also appears on AuditStatRuleIsNull, but each class reads only the table
		/// it was built with.
		/// </summary>
		public bool CompletedAudit
		{ 
			get{
				return base.m_Attributes[@"CompletedAudit"].Value == null; 
				}
		}
		public bool ApprovedRepairer
		{ 
			get{
				return base.m_Attributes[@"ApprovedRepairer"].Value == null; 
				}
		}
		#endregion
	}
}
