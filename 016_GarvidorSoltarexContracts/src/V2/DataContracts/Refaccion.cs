/*
 * Declares one item of a list as a data contract with five optional string members, which the data
 * contract serializer writes as elements in the sequence set by their Order values 0 through 4.
 * When an element is missing from incoming data, its property stays null and deserialization does
 * not fail.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Name = "Refaccion", Namespace = "http://services.example/2010/09")]
    public class Refaccion
    {
        private string posicion;

        [DataMember(IsRequired = false, Name = "Posicion", Order = 0)]
        public string Posicion
        {
            get { return posicion; }
            set { posicion = value; }
        }

        private string numeroParte;

        /// <summary>
        /// The Name argument fixes the element name on the wire, so renaming the property leaves
        /// the serialized form unchanged.
        /// </summary>
        [DataMember(IsRequired = false, Name = "NumeroParte", Order = 1)]
        public string NumeroParte
        {
            get { return numeroParte; }
            set { numeroParte = value; }
        }

        private string descripcion;

        [DataMember(IsRequired = false, Name = "Descripcion", Order = 2)]
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        private string precio;

        [DataMember(IsRequired = false, Name = "Precio", Order = 3)]
        public string Precio
        {
            get { return precio; }
            set { precio = value; }
        }

        private string operacion;

        [DataMember(IsRequired = false, Name = "Operacion", Order = 4)]
        public string Operacion
        {
            get { return operacion; }
            set { operacion = value; }
        }

    }
}
