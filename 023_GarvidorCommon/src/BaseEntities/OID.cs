/*
 * Identifies an object by a GUID, a branch number and a timestamp, and round-trips the three
 * through the text "{GUID}/branch/dd/MM/yyyy HH:mm:ss.ffffff" written by ToString and read by the
 * string constructor. The property setters raise OnChanged when they change a stored value, while
 * the constructors, CopyFrom and NewOID assign fields directly and raise nothing. Equality covers
 * GUID, branch and timestamp but not the explicit flag, and the hash uses the GUID alone.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
namespace Garvidor.Common.BaseEntities
{
    [Serializable]
    [DataContract(Name = "OID", IsReference = false)]
    public class OID
    {
        public delegate void IDChanged();
        public event IDChanged OnChanged;

        /// <summary>
        /// The format is 26 characters long, so the parser takes the last 26 characters of a
        /// formatted string as the timestamp.
        /// </summary>
        private const string DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm:ss.ffffff";
        private const int FormatedOIDLength = 56;
        private const int GuidLength = 36;
        /// <summary>
        /// Offset 39 falls just after "{", the 36-character GUID, "}" and "/"; BranchEndGap is the
        /// "/" between the branch and the timestamp.
        /// </summary>
        private const int PosBranch = 39;
        private const int BranchEndGap = 1;
        private Guid m_OBID;
        private int m_BranchID = 0;
        private DateTime m_DateTime = DateTime.MinValue;
        private bool m_Explicit = false;

        public OID()
        {
            m_OBID = Guid.Empty;
        }

        /// <summary>
        /// False for OIDs built from a bare GUID, because those constructors leave the timestamp at
        /// MinValue.
        /// </summary>
        public bool HasDateComponent
        {
            get { return m_DateTime != DateTime.MinValue; }
        }

        public void CopyFrom(OID obj)
        {
            this.m_OBID = obj.OBID;
            this.m_BranchID = obj.BranchID;
            this.m_DateTime = obj.DateTime;
            this.m_Explicit = obj.IsExplicit;
        }

        public OID(Guid OBID)
        {
            m_OBID = OBID;
            m_BranchID = 0;
        }

        public OID(Guid OBID, bool expOID)
        {
            m_OBID = OBID;
            m_BranchID = 0;
            m_Explicit = expOID;
        }

        public OID(Guid OBID, int BranchId)
        {
            m_OBID = OBID;
            m_BranchID = BranchId;
        }

        public OID(Guid OBID, int BranchId, bool expOID)
        {
            m_OBID = OBID;
            m_BranchID = BranchId;
            m_Explicit = expOID;
        }

        public OID(OID obj)
        {
            this.m_OBID = obj.OBID;
            this.m_BranchID = obj.BranchID;
            this.m_DateTime = obj.DateTime;
            this.m_Explicit = obj.IsExplicit;
        }

        public OID(string obid)
        {
            // Shorter strings are parsed as a bare GUID. Example: branch 7 gives a 67-character
            // string, so the branch substring is 67 - 39 - 26 - 1 = 1 character long.
            if (obid.Length >= FormatedOIDLength)
            {
                string sOBID = obid.Substring(1, GuidLength);
                string sDT = obid.Substring(obid.Length - DATE_TIME_FORMAT.Length);
                string sBranchID = obid.Substring(PosBranch, obid.Length - PosBranch - DATE_TIME_FORMAT.Length - BranchEndGap);

                m_OBID = new Guid(sOBID);
                m_BranchID = Convert.ToInt32(sBranchID);
                m_DateTime = DateTime.ParseExact(sDT, DATE_TIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
                m_OBID = new Guid(obid);
        }

        public void NewOID()
        {
            m_OBID = Guid.NewGuid();
        }

        [DataMember]
        public Guid OBID
        {
            get { return m_OBID; }
            set
            {
                if (m_OBID != value)
                {
                    m_OBID = value;
                    // Raised only when the new value differs, so assigning the same GUID raises
                    // nothing.
                    if (OnChanged != null) OnChanged();
                }
            }
        }

        [DataMember]
        public int BranchID
        {
            get { return m_BranchID; }
            set
            {
                if (!m_BranchID.Equals(value))
                {
                    m_BranchID = value;
                    if (OnChanged != null) OnChanged();
                }
            }
        }

        [DataMember]
        public DateTime DateTime
        {
            get { return m_DateTime; }
            set
            {
                if (m_DateTime != value)
                {
                    m_DateTime = value;
                    if (OnChanged != null) OnChanged();
                }
            }
        }

        /// <summary>
        /// Not compared in Equals, and setting it does not raise OnChanged.
        /// </summary>
        [DataMember]
        public bool IsExplicit
        {
            get { return this.m_Explicit; }
            set { this.m_Explicit = value; }
        }

        /// <summary>
        /// The timestamp is always written, as 01/01/0001 00:00:00.000000 when unset, so the output
        /// is at least 67 characters long and parses back through the formatted path.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}{1}{2}/{3}/{4}",
                "{",
                m_OBID.ToString().ToUpper(),
                "}",
                m_BranchID.ToString(),
                m_DateTime.ToString(DATE_TIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Create a string formed as Hex Code number by regular OID byte
        /// </summary>
        /// <returns></returns>
        public string ToHexString()
        {
            char[] hexmap = new char[]
            {
                '0', '1', '2', '3', '4', '5', '6', '7',
                '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
            };

            // Guid.ToByteArray stores the first three groups little-endian, so this text differs
            // from the usual GUID string; each of the 16 bytes becomes two digits, high nibble
            // first.
            byte[] bytes = this.OBID.ToByteArray();
            char[] chars = new char[bytes.Length * 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                chars[i * 2] = hexmap[b >> 4];
                chars[i * 2 + 1] = hexmap[b & 0xF];
            }

            return new string(chars);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj is OID)
            {
                return (((obj as OID).OBID == this.OBID) &&
                        ((obj as OID).BranchID == this.BranchID) &&
                        ((obj as OID).DateTime == this.DateTime));
            }
            // A non-OID argument can never be this instance, so this reference comparison returns
            // false.
            return base.Equals(obj);
        }

        /// <summary>
        /// Hashing only the GUID keeps equal OIDs on equal hashes, because equal OIDs share a GUID.
        /// </summary>
        public override int GetHashCode()
        {
            return this.OBID.GetHashCode();
        }
    }
}
