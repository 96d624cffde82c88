using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que ajusta un registro de la bitacora
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "EventModel")]
    public class EventModel
    {
        /// <summary>
        /// IdEventLog
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public long IdEventLog { get; set; }

        /// <summary>
        /// Código del Mensaje, clasificador para identificar el error/excepcion
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int Code { get; set; }


        /// <summary>
        /// MessageClient: Mensaje para el usuario
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string MessageClient { get; set; }


        /// <summary>
        /// MessageDetail Mensaje de Detalle(Aplicacion)
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string MessageDetail { get; set; }

        /// <summary>
        /// Module: Módulo donde se presento la excepcion
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Module { get; set; }

        /// <summary>
        /// DateLog: Fecha cuando se genero el evento del Log
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public DateTime DateLog { get; set; }
    }
}
