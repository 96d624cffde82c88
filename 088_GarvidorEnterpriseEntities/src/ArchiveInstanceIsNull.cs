/*
 * Gives one null test per attribute for a record held in an attribute table. The table goes to the
 * base constructor, and each property indexes m_Attributes by its own literal key and returns
 * whether that entry's Value is null. The getters share nothing but the table and keep no cache.
 * Each property name and its key string are spelled alike, so renaming one needs the other
 * checked.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Marked for .NET runtime serialization; the class adds no fields, so any state that travels
    /// with it lives in the base.
    /// </summary>
    [Serializable]
    public class ArchiveInstanceIsNull : IsNullHelper
    {
        /// <summary>
        /// No validation happens here; the table is passed on as given.
        /// </summary>
        public ArchiveInstanceIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// ArchiveDate
        ///</summary>
        public bool ArchiveDate
        {
            // Any stored ArchiveDate, even a default one, gives false; only a null reference reads
            // true.
            get { return m_Attributes["ArchiveDate"].Value == null; }
        }

        ///<summary>
        /// ArchiverReference
        ///</summary>
        public bool ArchiverReference
        {
            // An empty ArchiverReference string is a value, so this returns false for it.
            get { return m_Attributes["ArchiverReference"].Value == null; }
        }

        ///<summary>
        /// AuthorisationStatus
        ///</summary>
        public bool AuthorisationStatus
        {
            get { return m_Attributes["AuthorisationStatus"].Value == null; }
        }

        ///<summary>
        /// ClaimReference
        ///</summary>
        public bool ClaimReference
        {
            get { return m_Attributes["ClaimReference"].Value == null; }
        }

        ///<summary>
        /// CreatedDate
        ///</summary>
        public bool CreatedDate
        {
            get { return m_Attributes["CreatedDate"].Value == null; }
        }

        ///<summary>
        /// GrandTotalExVAT
        ///</summary>
        public bool GrandTotalExVAT
        {
            // A total of 0 is present, not null: GrandTotalExVAT = 0 makes this false.
            get { return m_Attributes["GrandTotalExVAT"].Value == null; }
        }

        ///<summary>
        /// GrandTotalIncVAT
        ///</summary>
        public bool GrandTotalIncVAT
        {
            // Checked apart from the ex-VAT total; one may be null while the other holds a value,
            // and nothing here ties them.
            get { return m_Attributes["GrandTotalIncVAT"].Value == null; }
        }

        ///<summary>
        /// LabourCost
        ///</summary>
        public bool LabourCost
        {
            // Cost entries follow one rule: LabourCost 0 gives false, null gives true.
            get { return m_Attributes["LabourCost"].Value == null; }
        }

        ///<summary>
        /// LastAssignedTo
        ///</summary>
        public bool LastAssignedTo
        {
            get { return m_Attributes["LastAssignedTo"].Value == null; }
        }

        ///<summary>
        /// Manufacturer
        ///</summary>
        public bool Manufacturer
        {
            get { return m_Attributes["Manufacturer"].Value == null; }
        }

        ///<summary>
        /// Model
        ///</summary>
        public bool Model
        {
            get { return m_Attributes["Model"].Value == null; }
        }

        ///<summary>
        /// NumberOfImages
        ///</summary>
        public bool NumberOfImages
        {
            // Counts follow the zero rule too: NumberOfImages 0 reports false.
            get { return m_Attributes["NumberOfImages"].Value == null; }
        }

        ///<summary>
        /// NumberOfMailMessages
        ///</summary>
        public bool NumberOfMailMessages
        {
            // A count of 0 mail messages still reads as not null.
            get { return m_Attributes["NumberOfMailMessages"].Value == null; }
        }

        ///<summary>
        /// NumberOfVersions
        ///</summary>
        public bool NumberOfVersions
        {
            // NumberOfVersions 0 gives false as well.
            get { return m_Attributes["NumberOfVersions"].Value == null; }
        }

        ///<summary>
        /// OtherReference
        ///</summary>
        public bool OtherReference
        {
            get { return m_Attributes["OtherReference"].Value == null; }
        }

        ///<summary>
        /// PaintCost
        ///</summary>
        public bool PaintCost
        {
            // PaintCost and PartsCost are separate entries; each getter checks only its own key.
            get { return m_Attributes["PaintCost"].Value == null; }
        }

        ///<summary>
        /// PartsCost
        ///</summary>
        public bool PartsCost
        {
            get { return m_Attributes["PartsCost"].Value == null; }
        }

        ///<summary>
        /// PolicyNumber
        ///</summary>
        public bool PolicyNumber
        {
            // A blank PolicyNumber string is not null and returns false.
            get { return m_Attributes["PolicyNumber"].Value == null; }
        }

        ///<summary>
        /// ReferenceName
        ///</summary>
        public bool ReferenceName
        {
            get { return m_Attributes["ReferenceName"].Value == null; }
        }

        ///<summary>
        /// Registration
        ///</summary>
        public bool Registration
        {
            get { return m_Attributes["Registration"].Value == null; }
        }

        ///<summary>
        /// RepairerName
        ///</summary>
        public bool RepairerName
        {
            get { return m_Attributes["RepairerName"].Value == null; }
        }

        ///<summary>
        /// TimeToArchive
        ///</summary>
        public bool TimeToArchive
        {
            // Only a null reference makes this true; a zero duration gives false.
            get { return m_Attributes["TimeToArchive"].Value == null; }
        }

        ///<summary>
        /// UserStatus
        ///</summary>
        public bool UserStatus
        {
            // UserStatus is tested for absence only; its status value is never part of the result.
            get { return m_Attributes["UserStatus"].Value == null; }
        }

        ///<summary>
        /// VehicleType
        ///</summary>
        public bool VehicleType
        {
            get { return m_Attributes["VehicleType"].Value == null; }
        }

        ///<summary>
        /// WorkProvider
        ///</summary>
        public bool WorkProvider
        {
            get { return m_Attributes["WorkProvider"].Value == null; }
        }

        ///<summary>
        /// WorkstationVersion
        ///</summary>
        public bool WorkstationVersion
        {
            // An empty WorkstationVersion string reads as present.
            get { return m_Attributes["WorkstationVersion"].Value == null; }
        }
    }
}
