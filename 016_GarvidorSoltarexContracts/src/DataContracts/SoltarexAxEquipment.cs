/*
 * Carries one equipment record of Guid, string and DateTime members; because the attributes set no
 * name or namespace, the defaults come from the class name and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Since no member sets Order, DataContractSerializer writes them alphabetically: AMGROUPFK,
    /// AMMODELFK, COUNTRY, DATECREATED, DATEUPDATED, DESCRIPTION, EQUIPMENTCODE, OBID. Renaming a
    /// property therefore moves its element and changes the wire shape.
    /// </summary>
    [DataContract]
    public class SoltarexAxEquipment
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

        Guid groupfk;
        [DataMember]
        public Guid AMGROUPFK
        {
            get { return groupfk; }
            set { groupfk = value; }
        }

        string country;
        [DataMember]
        public string COUNTRY
        {
            get { return country; }
            set { country = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset timestamp is serialized as DateTime.MinValue
        /// instead of being left out.
        /// </summary>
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

        string equipmentcode;
        [DataMember]
        public string EQUIPMENTCODE
        {
            get { return equipmentcode; }
            set { equipmentcode = value; }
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
