/*
 * Reports, for each column of an assessment snapshot summary, whether the matching entry in the
 * attribute table handed to the constructor has a null Value. The constructor only forwards the
 * table to IsNullHelper. Each property then reads the inherited m_Attributes field with a string
 * key equal to its own name and compares the entry's Value with null. Nothing is cached, so each
 * read reflects the table as it stands at that moment, and the flags are independent of one
 * another.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SnapshotAssessmentSummaryIsNull: IsNullHelper {
        /// <summary>
        /// Keeps no table of its own: the properties rely on the base constructor having stored the
        /// table passed here as m_Attributes.
        /// </summary>
        public SnapshotAssessmentSummaryIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// True means the entry's Value is null; false only says something is stored, not that it
        /// is valid data.
        /// </summary>
        public bool AssessmentData
        {
            get { return m_Attributes["AssessmentData"].Value == null;}
        }
				
        public bool AssessmentType
        {
            get { return m_Attributes["AssessmentType"].Value == null;}
        }
				
        public bool AuthorisationStatus
        {
            get { return m_Attributes["AuthorisationStatus"].Value == null;}
        }
				
        /// <summary>
        /// Renaming this property leaves the lookup key untouched; the key string, not the property
        /// name, decides which entry is read.
        /// </summary>
        public bool BranchId
        {
            get { return m_Attributes["BranchId"].Value == null;}
        }
				
        public bool CertificateNumber
        {
            get { return m_Attributes["CertificateNumber"].Value == null;}
        }
				
        public bool ClaimReferenceNumber
        {
            get { return m_Attributes["ClaimReferenceNumber"].Value == null;}
        }
				
        /// <summary>
        /// Returns whether the Closed entry is null, not whether the record is closed; a stored
        /// false value gives false here.
        /// </summary>
        public bool Closed
        {
            get { return m_Attributes["Closed"].Value == null;}
        }
				
        public bool CommercialValue
        {
            get { return m_Attributes["CommercialValue"].Value == null;}
        }
				
        /// <summary>
        /// A date entry that holds any value, including a default one, counts as present and
        /// returns false.
        /// </summary>
        public bool CompletionDate
        {
            get { return m_Attributes["CompletionDate"].Value == null;}
        }
				
        public bool DateOfIncident
        {
            get { return m_Attributes["DateOfIncident"].Value == null;}
        }
				
        public bool DateOfInspection
        {
            get { return m_Attributes["DateOfInspection"].Value == null;}
        }
				
        public bool DocumentId
        {
            get { return m_Attributes["DocumentId"].Value == null;}
        }
				
        public bool DocumentType
        {
            get { return m_Attributes["DocumentType"].Value == null;}
        }
				
        public bool DVC
        {
            get { return m_Attributes["DVC"].Value == null;}
        }
				
        public bool Excess
        {
            get { return m_Attributes["Excess"].Value == null;}
        }
				
        public bool Franquia
        {
            get { return m_Attributes["Franquia"].Value == null;}
        }
				
        public bool GrandTotalIncludingVAT
        {
            get { return m_Attributes["GrandTotalIncludingVAT"].Value == null;}
        }
				
        /// <summary>
        /// Like the other Has flags, this checks whether the flag field itself is null, so a false
        /// HasCalculation value still returns false here.
        /// </summary>
        public bool HasCalculation
        {
            get { return m_Attributes["HasCalculation"].Value == null;}
        }
				
        public bool HasDamageNotCovered
        {
            get { return m_Attributes["HasDamageNotCovered"].Value == null;}
        }
				
        public bool HasFiscalNotes
        {
            get { return m_Attributes["HasFiscalNotes"].Value == null;}
        }
				
        public bool HasFornecidas
        {
            get { return m_Attributes["HasFornecidas"].Value == null;}
        }
				
        public bool HasMechanicParts
        {
            get { return m_Attributes["HasMechanicParts"].Value == null;}
        }
				
        /// <summary>
        /// The key string is spelled the same as the property; both must stay in step with the name
        /// the table is filled under.
        /// </summary>
        public bool HasServiceOreder
        {
            get { return m_Attributes["HasServiceOreder"].Value == null;}
        }
				
        public bool InpartParts
        {
            get { return m_Attributes["InpartParts"].Value == null;}
        }
				
        public bool InspectionSite
        {
            get { return m_Attributes["InspectionSite"].Value == null;}
        }
				
        public bool InsuredValue
        {
            get { return m_Attributes["InsuredValue"].Value == null;}
        }
				
        public bool IsThidParty
        {
            get { return m_Attributes["IsThidParty"].Value == null;}
        }
				
        public bool LastUpdatedBy
        {
            get { return m_Attributes["LastUpdatedBy"].Value == null;}
        }
				
        public bool LastUpdatedDate
        {
            get { return m_Attributes["LastUpdatedDate"].Value == null;}
        }
				
        public bool MailMessageType
        {
            get { return m_Attributes["MailMessageType"].Value == null;}
        }
				
        public bool ManufacturerName
        {
            get { return m_Attributes["ManufacturerName"].Value == null;}
        }
				
        /// <summary>
        /// Checked independently of ManufacturerName; either can be null while the other holds a
        /// value.
        /// </summary>
        public bool ManufacturerYear
        {
            get { return m_Attributes["ManufacturerYear"].Value == null;}
        }
				
        public bool ManufModelVerCode
        {
            get { return m_Attributes["ManufModelVerCode"].Value == null;}
        }
				
        public bool ModelName
        {
            get { return m_Attributes["ModelName"].Value == null;}
        }
				
        /// <summary>
        /// Reports only nullness: a NumParts of 0 returns false, because zero is a stored value.
        /// </summary>
        public bool NumParts
        {
            get { return m_Attributes["NumParts"].Value == null;}
        }
				
        public bool OtherReference
        {
            get { return m_Attributes["OtherReference"].Value == null;}
        }
				
        /// <summary>
        /// Like Closed, this tests the field for null rather than reading its value; a stored true
        /// or false both give false.
        /// </summary>
        public bool Parked
        {
            get { return m_Attributes["Parked"].Value == null;}
        }
				
        public bool PaymentDate
        {
            get { return m_Attributes["PaymentDate"].Value == null;}
        }
				
        public bool PolicyNumber
        {
            get { return m_Attributes["PolicyNumber"].Value == null;}
        }
				
        public bool ReferenceName
        {
            get { return m_Attributes["ReferenceName"].Value == null;}
        }
				
        public bool Registration
        {
            get { return m_Attributes["Registration"].Value == null;}
        }
				
        public bool RepairerName
        {
            get { return m_Attributes["RepairerName"].Value == null;}
        }
				
        public bool RequestNumber
        {
            get { return m_Attributes["RequestNumber"].Value == null;}
        }
				
        public bool SalvageCategory
        {
            get { return m_Attributes["SalvageCategory"].Value == null;}
        }
				
        /// <summary>
        /// Each get performs a fresh indexer lookup, so calling this in a loop repeats the table
        /// access every time.
        /// </summary>
        public bool State
        {
            get { return m_Attributes["State"].Value == null;}
        }
				
        public bool TotalElectric
        {
            get { return m_Attributes["TotalElectric"].Value == null;}
        }
				
        public bool TotalGlassUpholstery
        {
            get { return m_Attributes["TotalGlassUpholstery"].Value == null;}
        }
				
        /// <summary>
        /// The Total flags are separate checks; a null TotalLabourAmt says nothing about whether
        /// TotalLabourPaintAmt or TotalPartsAmt are set.
        /// </summary>
        public bool TotalLabourAmt
        {
            get { return m_Attributes["TotalLabourAmt"].Value == null;}
        }
				
        public bool TotalLabourPaintAmt
        {
            get { return m_Attributes["TotalLabourPaintAmt"].Value == null;}
        }
				
        public bool TotalMechanical
        {
            get { return m_Attributes["TotalMechanical"].Value == null;}
        }
				
        public bool TotalPartsAmt
        {
            get { return m_Attributes["TotalPartsAmt"].Value == null;}
        }
				
        public bool TotalRepairLabour
        {
            get { return m_Attributes["TotalRepairLabour"].Value == null;}
        }
				
        public bool TotalSheetMetal
        {
            get { return m_Attributes["TotalSheetMetal"].Value == null;}
        }
				
        /// <summary>
        /// Independent of GrandTotalIncludingVAT: one amount can be null while the other is filled,
        /// and neither flag derives from the other.
        /// </summary>
        public bool TotalValExcludedVat
        {
            get { return m_Attributes["TotalValExcludedVat"].Value == null;}
        }
				
        public bool UnRead
        {
            get { return m_Attributes["UnRead"].Value == null;}
        }
				
        public bool UserStatus
        {
            get { return m_Attributes["UserStatus"].Value == null;}
        }
				
        public bool VehicleType
        {
            get { return m_Attributes["VehicleType"].Value == null;}
        }
				
        public bool VIN
        {
            get { return m_Attributes["VIN"].Value == null;}
        }
				
        /// <summary>
        /// VIN and VIN2 read two distinct keys; VIN2 null with VIN set gives VIN false, VIN2 true.
        /// </summary>
        public bool VIN2
        {
            get { return m_Attributes["VIN2"].Value == null;}
        }
				
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null;}
        }
				
        /// <summary>
        /// Last flag of the class; adding a field means adding a property of the same shape with
        /// its exact key.
        /// </summary>
        public bool WorkstationVersion
        {
            get { return m_Attributes["WorkstationVersion"].Value == null;}
        }
    }
}
