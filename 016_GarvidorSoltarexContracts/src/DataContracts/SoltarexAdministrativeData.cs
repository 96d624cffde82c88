/*
 * Holds seven optional administrative strings in a fixed Order, from Contrary (0) to AdminData4
 * (6); any omitted element deserializes to null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Every member is optional, so an empty element is valid and yields an instance with all
    /// properties null; an element sent empty yields "" instead, so null and empty string arrive as
    /// different values.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAdministrativeData")]
    public class SoltarexAdministrativeData
    {
        string contrary;
        [DataMember(Name = "Contrary", IsRequired = false, Order = 0)]
        public string Contrary
        {
            get { return contrary; }
            set { contrary = value; }
        }

        string bodyShop;
        [DataMember(Name = "BodyShop", IsRequired = false, Order = 1)]
        public string BodyShop
        {
            get { return bodyShop; }
            set { bodyShop = value; }
        }

        string generalCondition;
        [DataMember(Name = "GeneralCondition", IsRequired = false, Order = 2)]
        public string GeneralCondition
        {
            get { return generalCondition; }
            set { generalCondition = value; }
        }

        /// <summary>
        /// AdminData1 to AdminData4 carry no meaning of their own in this type; changing their
        /// Order values 3 to 6 reorders the XML elements, which changes the wire shape peers parse.
        /// </summary>
        string adminData1;
        [DataMember(Name = "AdminData1", IsRequired = false, Order = 3)]
        public string AdminData1
        {
            get { return adminData1; }
            set { adminData1 = value; }
        }

        string adminData2;
        [DataMember(Name = "AdminData2", IsRequired = false, Order = 4)]
        public string AdminData2
        {
            get { return adminData2; }
            set { adminData2 = value; }
        }

        string adminData3;
        [DataMember(Name = "AdminData3", IsRequired = false, Order = 5)]
        public string AdminData3
        {
            get { return adminData3; }
            set { adminData3 = value; }
        }

        string adminData4;
        [DataMember(Name = "AdminData4", IsRequired = false, Order = 6)]
        public string AdminData4
        {
            get { return adminData4; }
            set { adminData4 = value; }
        }
    }
}
