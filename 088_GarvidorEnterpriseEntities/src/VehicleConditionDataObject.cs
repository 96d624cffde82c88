/*
 * Carries the values of a VehicleCondition in a serializable object and copies them back. The
 * constructor reads the identifier and then every field whose IsNull flag is clear, so a null
 * field keeps its type's default. CopyBack then writes every field onto the target without
 * checking anything. As a result, a field that was null on the way in comes back as a default
 * value: zero, false, null, or the enum's zero value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
   /// <summary>
   /// Runtime serialization of a [Serializable] type writes its private fields, so renaming or
   /// retyping the m_ fields changes the serialized form.
   /// </summary>
   [Serializable]
    public class VehicleConditionDataObject
    {
        /// <summary>
        /// An object built with the empty constructor keeps Guid.Empty here until the OBID setter
        /// is called.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        private ConditionEnum m_Brakes;
        private ConditionEnum m_Handbrake;
        private bool m_Immobile;
        private string m_Notes;
        /// <summary>
        /// Tread readings are plain doubles, so a null reading on the source is stored as 0.0 and
        /// cannot be told apart from a real zero.
        /// </summary>
        private double m_NSFTread;
        private double m_NSRTread;
        private double m_OSFTread;
        private double m_OSRTread;
        private double m_SpareTread;
        private ConditionEnum m_Steering;

        /// <summary>
        /// Creates a DataObject based on the VehicleCondition.
        /// </summary>
        /// <param name="copyFrom">VehicleCondition to copy from.</param>
        public VehicleConditionDataObject(VehicleCondition copyFrom)
        {
            // The identifier is copied without an IsNull check. It is read from copyFrom.OBID,
            // while CopyBack writes it through copyTo.OID.OBID.
            m_OBID = copyFrom.OBID;

            // Each guard skips a field the source marks as null. The field then keeps its default,
            // for example false for m_Immobile or null for m_Notes.
            if (!copyFrom.IsNull.Brakes) m_Brakes = copyFrom.Brakes;
            if (!copyFrom.IsNull.Handbrake) m_Handbrake = copyFrom.Handbrake;
            if (!copyFrom.IsNull.Immobile) m_Immobile = copyFrom.Immobile;
            if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
            if (!copyFrom.IsNull.NSFTread) m_NSFTread = copyFrom.NSFTread;
            if (!copyFrom.IsNull.NSRTread) m_NSRTread = copyFrom.NSRTread;
            if (!copyFrom.IsNull.OSFTread) m_OSFTread = copyFrom.OSFTread;
            if (!copyFrom.IsNull.OSRTread) m_OSRTread = copyFrom.OSRTread;
            if (!copyFrom.IsNull.SpareTread) m_SpareTread = copyFrom.SpareTread;
            if (!copyFrom.IsNull.Steering) m_Steering = copyFrom.Steering;
        }

        /// <summary>
        /// Creates an empty DataObject
        /// </summary>
        public VehicleConditionDataObject()
        {
        }

        /// <summary>
        /// Copies the values from the DataObject to the VehicleCondition
        /// </summary>
        /// <param name="copyTo">VehicleCondition to copy to.</param>
        public void CopyBack(VehicleCondition copyTo)
        {
            // The identifier is written through the target's OID member rather than a top-level
            // OBID property, matching how the source's identifier is stored.
            copyTo.OID.OBID = m_OBID;

            // Assignments are unconditional, so a default held here overwrites whatever the target
            // had, even where the source field was null.
            copyTo.Brakes = m_Brakes;
            copyTo.Handbrake = m_Handbrake;
            copyTo.Immobile = m_Immobile;
            copyTo.Notes = m_Notes;
            copyTo.NSFTread = m_NSFTread;
            copyTo.NSRTread = m_NSRTread;
            copyTo.OSFTread = m_OSFTread;
            copyTo.OSRTread = m_OSRTread;
            copyTo.SpareTread = m_SpareTread;
            copyTo.Steering = m_Steering;
        }

        /// <summary>
        /// These accessors store and return values with no range or null checks; a negative tread
        /// or a null Notes is kept as given.
        /// </summary>
        public Guid OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }
        public ConditionEnum Brakes
        {
            get
            {
                return m_Brakes;
            }
            set
            {
                m_Brakes = value;
            }
        }
        public ConditionEnum Handbrake
        {
            get
            {
                return m_Handbrake;
            }
            set
            {
                m_Handbrake = value;
            }
        }
        public bool Immobile
        {
            get
            {
                return m_Immobile;
            }
            set
            {
                m_Immobile = value;
            }
        }
        public string Notes
        {
            get
            {
                return m_Notes;
            }
            set
            {
                m_Notes = value;
            }
        }
        public double NSFTread
        {
            get
            {
                return m_NSFTread;
            }
            set
            {
                m_NSFTread = value;
            }
        }
        public double NSRTread
        {
            get
            {
                return m_NSRTread;
            }
            set
            {
                m_NSRTread = value;
            }
        }
        public double OSFTread
        {
            get
            {
                return m_OSFTread;
            }
            set
            {
                m_OSFTread = value;
            }
        }
        public double OSRTread
        {
            get
            {
                return m_OSRTread;
            }
            set
            {
                m_OSRTread = value;
            }
        }
        public double SpareTread
        {
            get
            {
                return m_SpareTread;
            }
            set
            {
                m_SpareTread = value;
            }
        }
        public ConditionEnum Steering
        {
            get
            {
                return m_Steering;
            }
            set
            {
                m_Steering = value;
            }
        }
    }
}
