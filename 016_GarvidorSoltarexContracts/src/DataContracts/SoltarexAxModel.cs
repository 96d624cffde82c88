/*
 * Carries one model record of Guid, string and DateTime members, serialized under the default
 * contract name and the namespace taken from the class and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// None of the members sets Order, so they are written alphabetically: AMMANUFACTURERFK,
    /// COUNTRY, DATECREATED, DATEUPDATED, DESCRIPTION, MODELCODE, OBID.
    /// </summary>
    [DataContract]
    public class SoltarexAxModel
    {
        Guid obid;
        [DataMember]
        public Guid OBID
        {
            get { return obid; }
            set { obid = value; }
        }

        Guid ammanufacturerfk;
        [DataMember]
        public Guid AMMANUFACTURERFK
        {
            get { return ammanufacturerfk; }
            set { ammanufacturerfk = value; }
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
        /// MODELCODE and DESCRIPTION are reference types, so unset values go out as nil elements
        /// rather than being skipped, because EmitDefaultValue keeps its default of true.
        /// </summary>
        string modelcode;
        [DataMember]
        public string MODELCODE
        {
            get { return modelcode; }
            set { modelcode = value; }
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
