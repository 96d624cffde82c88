/*
 * Moves one vehicle part row from a TTSVechPart record into a serializable form and back again.
 * The constructor copies the record id, then copies each of thirty-five values only where the
 * record's IsNull flag for it is false. Values that are absent keep the field default: null for
 * strings, false for flags and 0 for numbers. CopyBack reverses the trip, writing the id into the
 * target's OID and every value unconditionally. Both methods list the values in the same
 * alphabetical order, which keeps the pairing easy to check when a column is added.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Because the class is marked serializable, field-based formatters such as BinaryFormatter
    /// store the private m_ fields rather than the properties, so renaming or retyping a field
    /// changes the serialized state.
    /// </summary>
    [System.SerializableAttribute()]
    public class TTSVechPartDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        /// <summary>
        /// Stays Guid.Empty until a record is read or OBID is set, so an instance built with the
        /// parameterless constructor carries no record identity.
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// Builds the transfer object from a loaded record. copyFrom must not be null, because its
        /// OBID and IsNull members are read at once.
        /// </summary>
        public TTSVechPartDataObject(TTSVechPart copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Each guard reads the matching IsNull flag. When the flag is true the assignment is
            // skipped and the field keeps the default it got at construction, since nothing else
            // has set it yet.
            if (!copyFrom.IsNull.ActionType) m_ActionType = copyFrom.ActionType;
            if (!copyFrom.IsNull.ADBRef) m_ADBRef = copyFrom.ADBRef;
            if (!copyFrom.IsNull.AltPartsNumber) m_AltPartsNumber = copyFrom.AltPartsNumber;
            if (!copyFrom.IsNull.CAFTime) m_CAFTime = copyFrom.CAFTime;
            if (!copyFrom.IsNull.CPTypes) m_CPTypes = copyFrom.CPTypes;
            if (!copyFrom.IsNull.DataSource) m_DataSource = copyFrom.DataSource;
            // String fields such as Description end up null when the column is null, so a reader
            // of this object cannot tell a null column from a property that was never set.
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
            // Boolean flags default to false, so a null HasAltParts reads the same as an explicit
            // false once copied.
            if (!copyFrom.IsNull.HasAltParts) m_HasAltParts = copyFrom.HasAltParts;
            if (!copyFrom.IsNull.InCombinations) m_InCombinations = copyFrom.InCombinations;
            if (!copyFrom.IsNull.IsCalculated) m_IsCalculated = copyFrom.IsCalculated;
            if (!copyFrom.IsNull.IsCombination) m_IsCombination = copyFrom.IsCombination;
            if (!copyFrom.IsNull.IsFRHanded) m_IsFRHanded = copyFrom.IsFRHanded;
            if (!copyFrom.IsNull.IsHanded) m_IsHanded = copyFrom.IsHanded;
            if (!copyFrom.IsNull.IsIncluded) m_IsIncluded = copyFrom.IsIncluded;
            if (!copyFrom.IsNull.IsNonDisable) m_IsNonDisable = copyFrom.IsNonDisable;
            if (!copyFrom.IsNull.IsObsOccurance) m_IsObsOccurance = copyFrom.IsObsOccurance;
            if (!copyFrom.IsNull.IsOpinionPnl) m_IsOpinionPnl = copyFrom.IsOpinionPnl;
            if (!copyFrom.IsNull.IsOpinionPrice) m_IsOpinionPrice = copyFrom.IsOpinionPrice;
            if (!copyFrom.IsNull.IsOpinionTime) m_IsOpinionTime = copyFrom.IsOpinionTime;
            if (!copyFrom.IsNull.IsPartSelected) m_IsPartSelected = copyFrom.IsPartSelected;
            if (!copyFrom.IsNull.IsRepeatable) m_IsRepeatable = copyFrom.IsRepeatable;
            if (!copyFrom.IsNull.IsSubMETBlend) m_IsSubMETBlend = copyFrom.IsSubMETBlend;
            if (!copyFrom.IsNull.IsSubMETRepair) m_IsSubMETRepair = copyFrom.IsSubMETRepair;
            if (!copyFrom.IsNull.IsSubPart) m_IsSubPart = copyFrom.IsSubPart;
            // Double values such as PaintTime, PanelSize and CAFTime default to 0.0 when null. For
            // example, a record with PaintTime null and PanelSize 1.5 gives PaintTime 0 and
            // PanelSize 1.5.
            if (!copyFrom.IsNull.PaintTime) m_PaintTime = copyFrom.PaintTime;
            if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
            // ParentId is an int that stays 0 when the column is null, so a missing parent and a
            // stored 0 both read as 0.
            if (!copyFrom.IsNull.ParentId) m_ParentId = copyFrom.ParentId;
            if (!copyFrom.IsNull.PartBetterment) m_PartBetterment = copyFrom.PartBetterment;
            if (!copyFrom.IsNull.PartBettermentPc) m_PartBettermentPc = copyFrom.PartBettermentPc;
            // Quantity and SequenceId are ints that default to 0. They are copied as they are,
            // with no range check, so zero or negative values pass through unchanged.
            if (!copyFrom.IsNull.Quantity) m_Quantity = copyFrom.Quantity;
            if (!copyFrom.IsNull.SequenceId) m_SequenceId = copyFrom.SequenceId;
            if (!copyFrom.IsNull.TPSCategory) m_TPSCategory = copyFrom.TPSCategory;
            if (!copyFrom.IsNull.TPSRef) m_TPSRef = copyFrom.TPSRef;
            if (!copyFrom.IsNull.TTSRef) m_TTSRef = copyFrom.TTSRef;
            if (!copyFrom.IsNull.WorkType) m_WorkType = copyFrom.WorkType;
        }

        /// <summary>
        /// Leaves every value at its default and OBID at Guid.Empty, so calling CopyBack straight
        /// after it writes zeros, false and nulls to every column.
        /// </summary>
        public TTSVechPartDataObject()
        { }

        /// <summary>
        /// Writes this object onto an existing record. copyTo must not be null, and no IsNull flag
        /// is consulted, so every column is overwritten.
        /// </summary>
        public void CopyBack(TTSVechPart copyTo)
        {
            // The id is written through the record's OID member, whereas the constructor read it
            // from the record's own OBID property.
            copyTo.OID.OBID = m_OBID;
            // A value that was null on the source comes back here as its default. A
            // read-then-CopyBack round trip therefore turns null numeric and flag columns into 0
            // or false, while null strings stay null.
            copyTo.ActionType = m_ActionType;
            copyTo.ADBRef = m_ADBRef;
            copyTo.AltPartsNumber = m_AltPartsNumber;
            copyTo.CAFTime = m_CAFTime;
            copyTo.CPTypes = m_CPTypes;
            copyTo.DataSource = m_DataSource;
            copyTo.Description = m_Description;
            copyTo.HasAltParts = m_HasAltParts;
            copyTo.InCombinations = m_InCombinations;
            copyTo.IsCalculated = m_IsCalculated;
            copyTo.IsCombination = m_IsCombination;
            copyTo.IsFRHanded = m_IsFRHanded;
            copyTo.IsHanded = m_IsHanded;
            copyTo.IsIncluded = m_IsIncluded;
            copyTo.IsNonDisable = m_IsNonDisable;
            copyTo.IsObsOccurance = m_IsObsOccurance;
            copyTo.IsOpinionPnl = m_IsOpinionPnl;
            copyTo.IsOpinionPrice = m_IsOpinionPrice;
            copyTo.IsOpinionTime = m_IsOpinionTime;
            copyTo.IsPartSelected = m_IsPartSelected;
            copyTo.IsRepeatable = m_IsRepeatable;
            copyTo.IsSubMETBlend = m_IsSubMETBlend;
            copyTo.IsSubMETRepair = m_IsSubMETRepair;
            copyTo.IsSubPart = m_IsSubPart;
            copyTo.PaintTime = m_PaintTime;
            copyTo.PanelSize = m_PanelSize;
            // ParentId is written even when it is 0, which replaces whatever parent value the
            // target already held.
            copyTo.ParentId = m_ParentId;
            copyTo.PartBetterment = m_PartBetterment;
            copyTo.PartBettermentPc = m_PartBettermentPc;
            copyTo.Quantity = m_Quantity;
            copyTo.SequenceId = m_SequenceId;
            copyTo.TPSCategory = m_TPSCategory;
            copyTo.TPSRef = m_TPSRef;
            copyTo.TTSRef = m_TTSRef;
            copyTo.WorkType = m_WorkType;
        }

        /// <summary>
        /// Each field below backs a plain get/set property with no validation, so whatever a caller
        /// assigns is exactly what CopyBack writes.
        /// </summary>
        private int m_ActionType;
        public int ActionType
        {
            get { return m_ActionType; }
            set { m_ActionType = value; }
        }

        private string m_ADBRef;
        public string ADBRef
        {
            get { return m_ADBRef; }
            set { m_ADBRef = value; }
        }

        private string m_AltPartsNumber;
        public string AltPartsNumber
        {
            get { return m_AltPartsNumber; }
            set { m_AltPartsNumber = value; }
        }

        private double m_CAFTime;
        public double CAFTime
        {
            get { return m_CAFTime; }
            set { m_CAFTime = value; }
        }

        private string m_CPTypes;
        public string CPTypes
        {
            get { return m_CPTypes; }
            set { m_CPTypes = value; }
        }

        /// <summary>
        /// DataSource, like ActionType and WorkType, is a raw int, and no mapping or range check is
        /// applied to it in either direction.
        /// </summary>
        private int m_DataSource;
        public int DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; }
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        private bool m_HasAltParts;
        public bool HasAltParts
        {
            get { return m_HasAltParts; }
            set { m_HasAltParts = value; }
        }

        private string m_InCombinations;
        public string InCombinations
        {
            get { return m_InCombinations; }
            set { m_InCombinations = value; }
        }

        private bool m_IsCalculated;
        public bool IsCalculated
        {
            get { return m_IsCalculated; }
            set { m_IsCalculated = value; }
        }

        private bool m_IsCombination;
        public bool IsCombination
        {
            get { return m_IsCombination; }
            set { m_IsCombination = value; }
        }

        private bool m_IsFRHanded;
        public bool IsFRHanded
        {
            get { return m_IsFRHanded; }
            set { m_IsFRHanded = value; }
        }

        private bool m_IsHanded;
        public bool IsHanded
        {
            get { return m_IsHanded; }
            set { m_IsHanded = value; }
        }

        private bool m_IsIncluded;
        public bool IsIncluded
        {
            get { return m_IsIncluded; }
            set { m_IsIncluded = value; }
        }

        private bool m_IsNonDisable;
        public bool IsNonDisable
        {
            get { return m_IsNonDisable; }
            set { m_IsNonDisable = value; }
        }

        private bool m_IsObsOccurance;
        public bool IsObsOccurance
        {
            get { return m_IsObsOccurance; }
            set { m_IsObsOccurance = value; }
        }

        private bool m_IsOpinionPnl;
        public bool IsOpinionPnl
        {
            get { return m_IsOpinionPnl; }
            set { m_IsOpinionPnl = value; }
        }

        private bool m_IsOpinionPrice;
        public bool IsOpinionPrice
        {
            get { return m_IsOpinionPrice; }
            set { m_IsOpinionPrice = value; }
        }

        private bool m_IsOpinionTime;
        public bool IsOpinionTime
        {
            get { return m_IsOpinionTime; }
            set { m_IsOpinionTime = value; }
        }

        private bool m_IsPartSelected;
        public bool IsPartSelected
        {
            get { return m_IsPartSelected; }
            set { m_IsPartSelected = value; }
        }

        private bool m_IsRepeatable;
        public bool IsRepeatable
        {
            get { return m_IsRepeatable; }
            set { m_IsRepeatable = value; }
        }

        private bool m_IsSubMETBlend;
        public bool IsSubMETBlend
        {
            get { return m_IsSubMETBlend; }
            set { m_IsSubMETBlend = value; }
        }

        private bool m_IsSubMETRepair;
        public bool IsSubMETRepair
        {
            get { return m_IsSubMETRepair; }
            set { m_IsSubMETRepair = value; }
        }

        private bool m_IsSubPart;
        public bool IsSubPart
        {
            get { return m_IsSubPart; }
            set { m_IsSubPart = value; }
        }

        private double m_PaintTime;
        public double PaintTime
        {
            get { return m_PaintTime; }
            set { m_PaintTime = value; }
        }

        private double m_PanelSize;
        public double PanelSize
        {
            get { return m_PanelSize; }
            set { m_PanelSize = value; }
        }

        private int m_ParentId;
        public int ParentId
        {
            get { return m_ParentId; }
            set { m_ParentId = value; }
        }

        private double m_PartBetterment;
        public double PartBetterment
        {
            get { return m_PartBetterment; }
            set { m_PartBetterment = value; }
        }

        /// <summary>
        /// Stored and copied independently of PartBetterment; nothing here derives one from the
        /// other or checks that they agree.
        /// </summary>
        private double m_PartBettermentPc;
        public double PartBettermentPc
        {
            get { return m_PartBettermentPc; }
            set { m_PartBettermentPc = value; }
        }

        private int m_Quantity;
        public int Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        private int m_SequenceId;
        public int SequenceId
        {
            get { return m_SequenceId; }
            set { m_SequenceId = value; }
        }

        private string m_TPSCategory;
        public string TPSCategory
        {
            get { return m_TPSCategory; }
            set { m_TPSCategory = value; }
        }

        private string m_TPSRef;
        public string TPSRef
        {
            get { return m_TPSRef; }
            set { m_TPSRef = value; }
        }

        private string m_TTSRef;
        public string TTSRef
        {
            get { return m_TTSRef; }
            set { m_TTSRef = value; }
        }

        private int m_WorkType;
        public int WorkType
        {
            get { return m_WorkType; }
            set { m_WorkType = value; }
        }
    }
}
