using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que represeta el uso de una imagen
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "ImageUtilDTO")]
    public class ImageUtilDTO
    {
        /// <summary>
        /// Image Stream de la Imagen
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public byte[] ImageStream { get; set; }

        /// <summary>
        /// Ancho de la imagen solicitada
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int Width { get; set; }

        /// <summary>
        /// Alto de la imagen solicitada
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int Height { get; set; }

        /// <summary>
        /// AllowLargerImageCreation
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public bool AllowLargerImageCreation { get; set; }

    }
}
