/*
 * An item of a GalvoVanMessage output list (ItemName "EstatusProveedor"). No member of it is read or written
 * in the tree, so it declares none: its elements are kept in ExtensionData and written back.
 */
using System;
using System.Runtime.Serialization;
namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [Serializable]
    [DataContract(Namespace = "", Name = "EstatusProveedor")]
    public class EstatusProveedor : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
    }
}
