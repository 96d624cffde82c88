/*
 * One item of the PiezasDesmontadas collection: three optional string members, Posicion,
 * Descripcion and UT, written in Order 0 to 2. Its shape matches PiezaReparada member for member,
 * yet the two carry different contract names, so an item of one cannot be read as the other.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "PiezaDesmontada")]
    public class PiezaDesmontada
    {
        private string posicion;
        private string descripcion;
        private string ut;

        [DataMemberAttribute(Name = "Posicion", IsRequired = false, Order = 0)]
        public string Posicion
        {
            get { return this.posicion; }
            set { this.posicion = value; }
        }
        [DataMemberAttribute(Name = "Descripcion", IsRequired = false, Order = 1)]
        public string Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }
        [DataMemberAttribute(Name = "UT", IsRequired = false, Order = 2)]
        public string UT
        {
            get { return this.ut; }
            set { this.ut = value; }
        }
    }
}
