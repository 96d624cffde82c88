/*
 * Keeps a serializable snapshot of one anexowmia record with the same twenty string columns and
 * key as anexowmiDataObject, but bound to the anexowmia type. The constructor pulls in the key
 * unconditionally and each column only when the record's IsNull flag for it is clear. Callers then
 * work with the values through plain properties. CopyBack pushes every field, nulls included, back
 * onto a record, and sets the key through the target's OID. Nothing is validated or transformed on
 * either path, and the fields are plain string and Guid values, so binary serialization captures
 * the complete state.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class anexowmiaDataObject
    {
        /// <summary>
        /// Each field starts as null and stays null unless its column held a value or a setter
        /// assigned one, so null here can mean either a null column or a column never set.
        /// </summary>
        private string m_a;
        private string m_b;
        private string m_buscar;
        private string m_c;
        private string m_d;
        private string m_e;
        private string m_f;
        private string m_g;
        private string m_h;
        private string m_i;
        private string m_j;
        private string m_k;
        private string m_l;
        private string m_longitud;
        private string m_m;
        private string m_n;
        private string m_o;
        private string m_p;
        private string m_q;
        private string m_wmi;
        /// <summary>
        /// Record key; it stays Guid.Empty unless the copy constructor or this setter supplies one.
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
        /// A null copyFrom throws NullReferenceException on the first read. After the key, every
        /// column is guarded by its IsNull flag, so a record whose columns are all null produces an
        /// object holding only the key.
        /// </summary>
        public anexowmiaDataObject(anexowmia copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.longitud) m_longitud = copyFrom.longitud;
            if (!copyFrom.IsNull.buscar) m_buscar = copyFrom.buscar;
            if (!copyFrom.IsNull.a) m_a = copyFrom.a;
            if (!copyFrom.IsNull.b) m_b = copyFrom.b;
            if (!copyFrom.IsNull.c) m_c = copyFrom.c;
            if (!copyFrom.IsNull.d) m_d = copyFrom.d;
            if (!copyFrom.IsNull.e) m_e = copyFrom.e;
            if (!copyFrom.IsNull.f) m_f = copyFrom.f;
            if (!copyFrom.IsNull.g) m_g = copyFrom.g;
            if (!copyFrom.IsNull.h) m_h = copyFrom.h;
            if (!copyFrom.IsNull.i) m_i = copyFrom.i;
            if (!copyFrom.IsNull.j) m_j = copyFrom.j;
            if (!copyFrom.IsNull.k) m_k = copyFrom.k;
            if (!copyFrom.IsNull.l) m_l = copyFrom.l;
            if (!copyFrom.IsNull.m) m_m = copyFrom.m;
            if (!copyFrom.IsNull.n) m_n = copyFrom.n;
            if (!copyFrom.IsNull.o) m_o = copyFrom.o;
            if (!copyFrom.IsNull.p) m_p = copyFrom.p;
            if (!copyFrom.IsNull.q) m_q = copyFrom.q;
            if (!copyFrom.IsNull.wmi) m_wmi = copyFrom.wmi;
        }

        /// <summary>
        /// Gives an empty object: Guid.Empty key and all columns null, ready to be filled through
        /// the setters before CopyBack.
        /// </summary>
        public anexowmiaDataObject()
        {
        }

        /// <summary>
        /// Writes the key into copyTo.OID.OBID and then overwrites all twenty columns
        /// unconditionally, so every null field here is assigned as null on the target. A null
        /// copyTo, or a null OID on it, throws NullReferenceException.
        /// </summary>
        public void CopyBack(anexowmia copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.longitud = m_longitud;
            copyTo.buscar = m_buscar;
            copyTo.a = m_a;
            copyTo.b = m_b;
            copyTo.c = m_c;
            copyTo.d = m_d;
            copyTo.e = m_e;
            copyTo.f = m_f;
            copyTo.g = m_g;
            copyTo.h = m_h;
            copyTo.i = m_i;
            copyTo.j = m_j;
            copyTo.k = m_k;
            copyTo.l = m_l;
            copyTo.m = m_m;
            copyTo.n = m_n;
            copyTo.o = m_o;
            copyTo.p = m_p;
            copyTo.q = m_q;
            copyTo.wmi = m_wmi;
        }
        public string a
        {
            get
            {
                return m_a;
            }
            set
            {
                m_a = value;
            }
        }
        public string b
        {
            get
            {
                return m_b;
            }
            set
            {
                m_b = value;
            }
        }
        public string buscar
        {
            get
            {
                return m_buscar;
            }
            set
            {
                m_buscar = value;
            }
        }
        public string c
        {
            get
            {
                return m_c;
            }
            set
            {
                m_c = value;
            }
        }
        public string d
        {
            get
            {
                return m_d;
            }
            set
            {
                m_d = value;
            }
        }
        public string e
        {
            get
            {
                return m_e;
            }
            set
            {
                m_e = value;
            }
        }
        public string f
        {
            get
            {
                return m_f;
            }
            set
            {
                m_f = value;
            }
        }
        public string g
        {
            get
            {
                return m_g;
            }
            set
            {
                m_g = value;
            }
        }
        public string h
        {
            get
            {
                return m_h;
            }
            set
            {
                m_h = value;
            }
        }
        public string i
        {
            get
            {
                return m_i;
            }
            set
            {
                m_i = value;
            }
        }
        public string j
        {
            get
            {
                return m_j;
            }
            set
            {
                m_j = value;
            }
        }
        public string k
        {
            get
            {
                return m_k;
            }
            set
            {
                m_k = value;
            }
        }
        public string l
        {
            get
            {
                return m_l;
            }
            set
            {
                m_l = value;
            }
        }
        public string longitud
        {
            get
            {
                return m_longitud;
            }
            set
            {
                m_longitud = value;
            }
        }
        public string m
        {
            get
            {
                return m_m;
            }
            set
            {
                m_m = value;
            }
        }
        public string n
        {
            get
            {
                return m_n;
            }
            set
            {
                m_n = value;
            }
        }
        public string o
        {
            get
            {
                return m_o;
            }
            set
            {
                m_o = value;
            }
        }
        public string p
        {
            get
            {
                return m_p;
            }
            set
            {
                m_p = value;
            }
        }
        public string q
        {
            get
            {
                return m_q;
            }
            set
            {
                m_q = value;
            }
        }
        /// <summary>
        /// Plain pass-through to the backing field, as with every other property here; changes stay
        /// local until CopyBack.
        /// </summary>
        public string wmi
        {
            get
            {
                return m_wmi;
            }
            set
            {
                m_wmi = value;
            }
        }
    }
}
