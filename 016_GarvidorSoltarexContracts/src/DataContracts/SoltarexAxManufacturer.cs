/*
 * Carries one manufacturer record of Guid, string and DateTime members, with the contract name and
 * namespace defaulting from the class name and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Without Order, members are written alphabetically: COUNTRY, DATECREATED, DATEUPDATED,
    /// DESCRIPTION, MANUFACTURERCODE, OBID.
    /// </summary>
    [DataContract]
    public class SoltarexAxManufacturer
    {
        /// <summary>
        /// Guid is a value type, so an unset OBID is still emitted, as Guid.Empty, rather than
        /// omitted.
        /// </summary>
        Guid obid;
        [DataMember]
        public Guid OBID
        {
            get { return obid; }
            set { obid = value; }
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

        string manufacturercode;
        [DataMember]
        public string MANUFACTURERCODE
        {
            get { return manufacturercode; }
            set { manufacturercode = value; }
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
