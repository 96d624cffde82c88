using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que representa los tipos defaults que tiene el sistema
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "CodeModel")]
    public class CodeModel
    {
        /// <summary>
        /// Id unico del tipo del Valuador
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string CodeId { get; set; }

        /// <summary>
        /// Valor del tipo de Valuador
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string CodeValue { get; set; }

        /// <summary>
        /// Assesstment Number de un vehiculo
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string AssessmentNumber { get; set; }

        /// <summary>
        /// LocalAction Indica si el proceso se debe procesar como local
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int LocalAction { get; set; }
    }
}
