/*
 * Carries one version record of Guid, string and DateTime members, serialized under the default
 * contract name and the namespace taken from the class and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// No member sets Order, so elements appear alphabetically: AMMODELFK, COUNTRY, DATECREATED,
    /// DATEUPDATED, DESCRIPTION, OBID, VERSIONCODE.
    /// </summary>
    [DataContract]
    public class SoltarexAxVersion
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
        /// VERSIONCODE is a string and an unset value is emitted as nil; the Guid and DateTime
        /// members, by contrast, always carry a value.
        /// </summary>
        string versioncode;
        [DataMember]
        public string VERSIONCODE
        {
            get { return versioncode; }
            set { versioncode = value; }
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
