/*
 * Copies three kinds of inspection record (lookup values, text descriptions and tyre checks) into
 * flat serializable objects, and writes them back again. Each class is built from its stored
 * record. It always takes the identifier, and takes every other field only when the record does
 * not flag that field as empty. CopyBack then writes all fields, identifier included, onto a
 * target record, so a round trip is: construct, optionally edit through the properties, then
 * CopyBack. The three classes share Name, Note, Required and VCType and differ only in their own
 * data fields.
 */
using System;
using System.Xml.Serialization;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    ///<summary>
    ///Класс копии <see cref="VC_Lookup"/>
    ///</summary>
    [Serializable()]
    public class VC_LookupDataObject
    {
        /// <summary>
        /// Stays Guid.Empty when an object is made through the parameterless constructor and never
        /// filled in.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
        private int m_Value;
        private string m_Name;
        private string m_Note;
        private bool m_Required;
        private VehicleCheckEnum m_VCType;


        /// <summary>
        /// A null copyFrom throws NullReferenceException on the first read. Fields flagged empty
        /// keep their type defaults, so an empty Value becomes 0 and an empty Name becomes null.
        /// </summary>
        public VC_LookupDataObject(VC_Lookup copyFrom)
        {
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
            if (!copyFrom.IsNull.Note) m_Note = copyFrom.Note;
            if (!copyFrom.IsNull.Required) m_Required = copyFrom.Required;
            if (!copyFrom.IsNull.VCType) m_VCType = copyFrom.VCType;
        }


        /// <summary>
        /// Gives serializers such as XmlSerializer, which require a public parameterless
        /// constructor, a way to recreate the object; all fields start at their defaults.
        /// </summary>
        public VC_LookupDataObject()
        {
        }

        /// <summary>
        /// Writes the identifier into copyTo.OID rather than a top-level property. It then writes
        /// every field without checking emptiness, so a field skipped on the way in goes back as
        /// its default, for example Required as false.
        /// </summary>
        public void CopyBack(VC_Lookup copyTo)
        {
            copyTo.OID.OBID = m_OBID;

            copyTo.Value = m_Value;
            copyTo.OID.OBID = m_OBID;

            copyTo.Name = m_Name;
            copyTo.Note = m_Note;
            copyTo.Required = m_Required;
            copyTo.VCType = m_VCType;
        }

        public int Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Note
        {
            get { return m_Note; }
            set { m_Note = value; }
        }
        public bool Required
        {
            get { return m_Required; }
            set { m_Required = value; }
        }
        public VehicleCheckEnum VCType
        {
            get { return m_VCType; }
            set { m_VCType = value; }
        }
    }

    ///<summary>
    ///Класс копии <see cref="VC_StringDesc"/>
    ///</summary>
    [Serializable()]
    public class VC_StringDescDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
        private string m_Description;
        private string m_Name;
        private string m_Note;
        private bool m_Required;
        private VehicleCheckEnum m_VCType;


        /// <summary>
        /// Follows the lookup copy's pattern: OBID is always taken, while Description and the
        /// shared fields are taken only when not flagged empty.
        /// </summary>
        public VC_StringDescDataObject(VC_StringDesc copyFrom)
        {
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
            if (!copyFrom.IsNull.Note) m_Note = copyFrom.Note;
            if (!copyFrom.IsNull.Required) m_Required = copyFrom.Required;
            if (!copyFrom.IsNull.VCType) m_VCType = copyFrom.VCType;
        }


        /// <summary>
        /// Used when deserializing; leaves OBID at Guid.Empty and all text fields null.
        /// </summary>
        public VC_StringDescDataObject()
        {
        }

        /// <summary>
        /// Overwrites all fields of copyTo, so a Description that was empty in the source record is
        /// written as null.
        /// </summary>
        public void CopyBack(VC_StringDesc copyTo)
        {
            copyTo.OID.OBID = m_OBID;

            copyTo.Description = m_Description;
            copyTo.OID.OBID = m_OBID;

            copyTo.Name = m_Name;
            copyTo.Note = m_Note;
            copyTo.Required = m_Required;
            copyTo.VCType = m_VCType;
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Note
        {
            get { return m_Note; }
            set { m_Note = value; }
        }
        public bool Required
        {
            get { return m_Required; }
            set { m_Required = value; }
        }
        public VehicleCheckEnum VCType
        {
            get { return m_VCType; }
            set { m_VCType = value; }
        }
    }

    ///<summary>
    ///Класс копии <see cref="VC_Tyre"/>
    ///</summary>
    [Serializable()]
    public class VC_TyreDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
        private int m_Axle;
        private string m_Condition;
        private string m_Position;
        private double m_TreadDepth;
        private int m_TyreIndex;
        private string m_Name;
        private string m_Note;
        private bool m_Required;
        private VehicleCheckEnum m_VCType;


        /// <summary>
        /// Axle, TyreIndex and TreadDepth fall back to 0 when flagged empty, so a tyre with no
        /// recorded depth reads 0.0, the same as a measured depth of zero.
        /// </summary>
        public VC_TyreDataObject(VC_Tyre copyFrom)
        {
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Axle) m_Axle = copyFrom.Axle;
            if (!copyFrom.IsNull.Condition) m_Condition = copyFrom.Condition;
            if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
            if (!copyFrom.IsNull.TreadDepth) m_TreadDepth = copyFrom.TreadDepth;
            if (!copyFrom.IsNull.TyreIndex) m_TyreIndex = copyFrom.TyreIndex;
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
            if (!copyFrom.IsNull.Note) m_Note = copyFrom.Note;
            if (!copyFrom.IsNull.Required) m_Required = copyFrom.Required;
            if (!copyFrom.IsNull.VCType) m_VCType = copyFrom.VCType;
        }


        public VC_TyreDataObject()
        {
        }

        /// <summary>
        /// Writes the tyre fields first, then the shared ones; nothing here checks that Axle,
        /// TyreIndex or TreadDepth fall in any range.
        /// </summary>
        public void CopyBack(VC_Tyre copyTo)
        {
            copyTo.OID.OBID = m_OBID;

            copyTo.Axle = m_Axle;
            copyTo.Condition = m_Condition;
            copyTo.Position = m_Position;
            copyTo.TreadDepth = m_TreadDepth;
            copyTo.TyreIndex = m_TyreIndex;
            copyTo.OID.OBID = m_OBID;

            copyTo.Name = m_Name;
            copyTo.Note = m_Note;
            copyTo.Required = m_Required;
            copyTo.VCType = m_VCType;
        }

        public int Axle
        {
            get { return m_Axle; }
            set { m_Axle = value; }
        }
        public string Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }
        public string Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }
        /// <summary>
        /// Passed through unchanged in both directions; no conversion or rounding happens in this
        /// class.
        /// </summary>
        public double TreadDepth
        {
            get { return m_TreadDepth; }
            set { m_TreadDepth = value; }
        }
        public int TyreIndex
        {
            get { return m_TyreIndex; }
            set { m_TyreIndex = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Note
        {
            get { return m_Note; }
            set { m_Note = value; }
        }
        public bool Required
        {
            get { return m_Required; }
            set { m_Required = value; }
        }
        /// <summary>
        /// Holds the enum's zero value when never set or when skipped as empty, which CopyBack then
        /// writes to the record.
        /// </summary>
        public VehicleCheckEnum VCType
        {
            get { return m_VCType; }
            set { m_VCType = value; }
        }
    }
}
