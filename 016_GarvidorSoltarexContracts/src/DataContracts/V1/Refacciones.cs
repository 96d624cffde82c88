namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Representa una colección de objetos de tipo <see cref="Refaccion"/>
    /// </summary>
    [CollectionDataContract(Namespace = "http://claims-platform.example/soltarex/services/2010/09")]
    public class Refacciones : System.Collections.ObjectModel.Collection<Refaccion>
    {
    }
}
