/*
 * Describes labour pricing and time figures for a repair as six optional string elements in the
 * shared service namespace. No arithmetic happens here, so every figure is passed through exactly
 * as sent.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09")]
    public class ManoObra
    {
        string precioHoraMecanica;
        /// <summary>
        /// Every member is optional. An absent element deserializes to null, and nothing checks
        /// that the text holds a number.
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string PrecioHoraMecanica 
        { 
            get { return precioHoraMecanica; } 
            set { precioHoraMecanica = value; } 
        }

        string precioHoraPintura;
        [DataMember(IsRequired = false, Order = 1)]
        public string PrecioHoraPintura 
        { 
            get { return precioHoraPintura; } 
            set { precioHoraPintura = value; } 
        }

        string tiempoMecanica;
        [DataMember(IsRequired = false, Order = 2)]
        public string TiempoMecanica 
        { 
            get { return tiempoMecanica; } 
            set { tiempoMecanica = value; } 
        }

        string tiempoPintura;
        [DataMember(IsRequired = false, Order = 3)]
        public string TiempoPintura 
        { 
            get { return tiempoPintura; } 
            set { tiempoPintura = value; } 
        }

        string tiempoPreparacionPartesPintura;
        [DataMember(IsRequired = false, Order = 4)]
        public string TiempoPreparacionPartesPintura 
        { 
            get { return tiempoPreparacionPartesPintura; } 
            set { tiempoPreparacionPartesPintura = value; } 
        }

        string tiempoTotalManoObra;
        /// <summary>
        /// The total is not derived from the mechanic, paint and preparation times. A sender can
        /// supply a value that does not match their sum, and this class will keep it unchanged.
        /// </summary>
        [DataMember(IsRequired = false, Order = 5)]
        public string TiempoTotalManoObra 
        { 
            get { return tiempoTotalManoObra; } 
            set { tiempoTotalManoObra = value; } 
        }
    }
}
