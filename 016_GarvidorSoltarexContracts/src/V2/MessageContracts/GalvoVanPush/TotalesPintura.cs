using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    // The paint totals of the pushed case: the members of the GalvoVanMessage TotalesPinturaType,
    // typed as the other push classes type their amounts and units.
    [DataContract(Name = "TotalesPintura")]
    public class TotalesPintura
    {
        [DataMember(Name = "MontoFijoManoObraPintura")]
        public decimal MontoFijoManoObraPintura { get; set; }
        [DataMember(Name = "MontoConstanteMaterialMetal")]
        public decimal MontoConstanteMaterialMetal { get; set; }
        [DataMember(Name = "MontoConstanteMaterialPlastico")]
        public decimal MontoConstanteMaterialPlastico { get; set; }
        [DataMember(Name = "MontoMaterialesPintura")]
        public decimal MontoMaterialesPintura { get; set; }
        [DataMember(Name = "UTPintura")]
        public decimal UTPintura { get; set; }
        [DataMember(Name = "UTManoObraPintura")]
        public decimal UTManoObraPintura { get; set; }
        [DataMember(Name = "UTPartes")]
        public decimal UTPartes { get; set; }
        [DataMember(Name = "MontoManoObraPintura")]
        public decimal MontoManoObraPintura { get; set; }
        [DataMember(Name = "MontoTotalManoObraPintura")]
        public decimal MontoTotalManoObraPintura { get; set; }
        [DataMember(Name = "MontoTotalPintura")]
        public decimal MontoTotalPintura { get; set; }
        [DataMember(Name = "TotalUTPintura")]
        public decimal TotalUTPintura { get; set; }
    }
}
