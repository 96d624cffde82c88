/*
 * Describes one removed part as position, description and UT text, all optional and serialized in
 * that order. It matches PiezaReparada field for field, but its separate contract name gives it
 * its own element name on the wire.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09")]
    public class PiezaDesmontada
    {
        string posicion;
        [DataMember(IsRequired = false, Order = 0)]
        public string Posicion 
        { 
            get { return posicion; } 
            set { posicion = value; } 
        }

        string descripcion;
        [DataMember(IsRequired = false, Order = 1)]
        public string Descripcion 
        { 
            get { return descripcion; } 
            set { descripcion = value; } 
        }

        string ut;
        /// <summary>
        /// UT is optional text like the others, and an omitted element leaves it null.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public string UT 
        { 
            get { return ut; } 
            set { ut = value; } 
        }
    }
}
