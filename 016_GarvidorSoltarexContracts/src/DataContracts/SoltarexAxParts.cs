/*
 * Carries one parts record of Guid, string and DateTime members, serialized under the default
 * contract name and the namespace taken from the class and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// With no Order given, members are written alphabetically: AMMODELFK, COUNTRY, DATECREATED,
    /// DATEUPDATED, DESCRIPTION, OBID, POSITION, REFERENCECODE.
    /// </summary>
    [DataContract]
    public class SoltarexAxParts
    {
        Guid obid;
        [DataMember]
        public Guid OBID
        {
            get { return obid; }
            set { obid = value; }
        }

        Guid modelfk;
        [DataMember]
        public Guid AMMODELFK
        {
            get { return modelfk; }
            set { modelfk = value; }
        }

        string country;
        [DataMember]
        public string COUNTRY
        {
            get { return country; }
            set { country = value; }
        }

        DateTime datecreated;
        [DataMember]
        public DateTime DATECREATED
        {
            get { return datecreated; }
            set { datecreated = value; }
        }

        DateTime dateupdated;
        [DataMember]
        public DateTime DATEUPDATED
        {
            get { return dateupdated; }
            set { dateupdated = value; }
        }

        /// <summary>
        /// POSITION is an unchecked string; nothing here limits its content or length.
        /// </summary>
        string position;
        [DataMember]
        public string POSITION
        {
            get { return position; }
            set { position = value; }
        }

        string referencecode;
        [DataMember]
        public string REFERENCECODE
        {
            get { return referencecode; }
            set { referencecode = value; }
        }

        string description;
        [DataMember]
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }
    }
}
