using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    // The confirmation of a pushed message. No member of it is read or written in the tree, so it
    // declares none: its elements are kept in ExtensionData.
    [DataContract(Name = "Transaction")]
    public class Transaction : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
