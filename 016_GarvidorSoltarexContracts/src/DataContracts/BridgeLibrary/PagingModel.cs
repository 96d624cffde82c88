using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que representa una paginacion
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "PagingModel")]
    public class PagingModel
    {
        /// <summary>
        /// Regresar todos los registros
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public bool All { get; set; }

        /// <summary>
        /// Pagina Actual, para el caso de que se esten paginando resultados
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int ActualPage { get; set; }

        /// <summary>
        /// Total de registros a regresar
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int TotalRecords { get; set; }

        /// <summary>
        /// Total de registros por pagina
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int PageRecords { get; set; }
    }
}
