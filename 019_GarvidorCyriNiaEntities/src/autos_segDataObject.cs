/*
 * Keeps a serializable copy of one autos_seg record: its key, two string columns and thirteen int
 * columns. The copy constructor takes the key and each column whose IsNull flag is clear. CopyBack
 * writes all of them back with the key on the target's OID. Because the int fields cannot hold
 * null, a null int column arrives as 0 and is written back as 0. A round trip through this object
 * therefore cannot tell a stored 0 from a missing value, while the string columns MARCA and
 * SEGMENTO keep null as null.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class autos_segDataObject
    {
        /// <summary>
        /// The int fields default to 0 and the string fields to null; those defaults are what a
        /// null column leaves behind.
        /// </summary>
        private int m_D_1;
        private int m_D_10;
        private int m_D_11;
        private int m_D_12;
        private int m_D_2;
        private int m_D_3;
        private int m_D_4;
        private int m_D_5;
        private int m_D_6;
        private int m_D_7;
        private int m_D_8;
        private int m_D_9;
        private int m_id_segmento;
        private string m_MARCA;
        private string m_SEGMENTO;
        /// <summary>
        /// Record key; Guid.Empty until copied from a record or set.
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
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// Throws NullReferenceException when copyFrom is null. Each of the fifteen columns is
        /// guarded by its IsNull flag. Example: if D_5 is null and D_6 holds 40, this object ends
        /// with D_5 = 0 and D_6 = 40, and nothing records that D_5 was null.
        /// </summary>
        public autos_segDataObject(autos_seg copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.id_segmento) m_id_segmento = copyFrom.id_segmento;
            if (!copyFrom.IsNull.SEGMENTO) m_SEGMENTO = copyFrom.SEGMENTO;
            if (!copyFrom.IsNull.MARCA) m_MARCA = copyFrom.MARCA;
            if (!copyFrom.IsNull.D_1) m_D_1 = copyFrom.D_1;
            if (!copyFrom.IsNull.D_2) m_D_2 = copyFrom.D_2;
            if (!copyFrom.IsNull.D_3) m_D_3 = copyFrom.D_3;
            if (!copyFrom.IsNull.D_4) m_D_4 = copyFrom.D_4;
            if (!copyFrom.IsNull.D_5) m_D_5 = copyFrom.D_5;
            if (!copyFrom.IsNull.D_6) m_D_6 = copyFrom.D_6;
            if (!copyFrom.IsNull.D_7) m_D_7 = copyFrom.D_7;
            if (!copyFrom.IsNull.D_8) m_D_8 = copyFrom.D_8;
            if (!copyFrom.IsNull.D_9) m_D_9 = copyFrom.D_9;
            if (!copyFrom.IsNull.D_10) m_D_10 = copyFrom.D_10;
            if (!copyFrom.IsNull.D_11) m_D_11 = copyFrom.D_11;
            if (!copyFrom.IsNull.D_12) m_D_12 = copyFrom.D_12;
        }

        /// <summary>
        /// Produces an object with an empty key, all int columns at 0 and both strings null, so
        /// CopyBack straight after writes zeros and nulls.
        /// </summary>
        public autos_segDataObject()
        {
        }

        /// <summary>
        /// Assigns every field with no check, so each int column that was null on the source is
        /// written to copyTo as 0 and each null string as null. The key is set through
        /// copyTo.OID.OBID; a null copyTo or OID throws NullReferenceException.
        /// </summary>
        public void CopyBack(autos_seg copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.id_segmento = m_id_segmento;
            copyTo.SEGMENTO = m_SEGMENTO;
            copyTo.MARCA = m_MARCA;
            copyTo.D_1 = m_D_1;
            copyTo.D_2 = m_D_2;
            copyTo.D_3 = m_D_3;
            copyTo.D_4 = m_D_4;
            copyTo.D_5 = m_D_5;
            copyTo.D_6 = m_D_6;
            copyTo.D_7 = m_D_7;
            copyTo.D_8 = m_D_8;
            copyTo.D_9 = m_D_9;
            copyTo.D_10 = m_D_10;
            copyTo.D_11 = m_D_11;
            copyTo.D_12 = m_D_12;
        }
        /// <summary>
        /// All int properties from D_1 to D_12 simply read and write their fields; any int,
        /// negative or zero included, is accepted unchanged.
        /// </summary>
        public int D_1
        {
            get
            {
                return m_D_1;
            }
            set
            {
                m_D_1 = value;
            }
        }
        public int D_10
        {
            get
            {
                return m_D_10;
            }
            set
            {
                m_D_10 = value;
            }
        }
        public int D_11
        {
            get
            {
                return m_D_11;
            }
            set
            {
                m_D_11 = value;
            }
        }
        public int D_12
        {
            get
            {
                return m_D_12;
            }
            set
            {
                m_D_12 = value;
            }
        }
        public int D_2
        {
            get
            {
                return m_D_2;
            }
            set
            {
                m_D_2 = value;
            }
        }
        public int D_3
        {
            get
            {
                return m_D_3;
            }
            set
            {
                m_D_3 = value;
            }
        }
        public int D_4
        {
            get
            {
                return m_D_4;
            }
            set
            {
                m_D_4 = value;
            }
        }
        public int D_5
        {
            get
            {
                return m_D_5;
            }
            set
            {
                m_D_5 = value;
            }
        }
        public int D_6
        {
            get
            {
                return m_D_6;
            }
            set
            {
                m_D_6 = value;
            }
        }
        public int D_7
        {
            get
            {
                return m_D_7;
            }
            set
            {
                m_D_7 = value;
            }
        }
        public int D_8
        {
            get
            {
                return m_D_8;
            }
            set
            {
                m_D_8 = value;
            }
        }
        public int D_9
        {
            get
            {
                return m_D_9;
            }
            set
            {
                m_D_9 = value;
            }
        }
        public int id_segmento
        {
            get
            {
                return m_id_segmento;
            }
            set
            {
                m_id_segmento = value;
            }
        }
        /// <summary>
        /// Stays null when the source column was null, unlike the int columns, which fall back to
        /// 0.
        /// </summary>
        public string MARCA
        {
            get
            {
                return m_MARCA;
            }
            set
            {
                m_MARCA = value;
            }
        }
        public string SEGMENTO
        {
            get
            {
                return m_SEGMENTO;
            }
            set
            {
                m_SEGMENTO = value;
            }
        }
    }
}
