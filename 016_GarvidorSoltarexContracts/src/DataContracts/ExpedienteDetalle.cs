/*
 * Defines the serializable shape of a finished appraisal: a few top-level text fields and a
 * total-loss flag, followed by nested contracts for vehicle, labour, deductibles, materials,
 * totals and three item collections. The serializer writes and matches members by their Order
 * values, 0 through 12. Every member is optional, so an absent element leaves its property at the
 * CLR default.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// The explicit Name and namespace fix the wire identity, so renaming the C# class or
    /// properties leaves the XML unchanged, while editing either attribute value changes it.
    /// </summary>
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "ExpedienteDetalle")]
    public class ExpedienteDetalle
    {
        [DataMember(
            Name = "Valuacion",
            IsRequired = false,
            Order = 0
        )]
        public string Valuacion { get; set; }
        [DataMember(
            Name = "Placas",
            IsRequired = false,
            Order = 1
        )]
        public string Placas { get; set; }
        [DataMember(
            Name = "Perito",
            IsRequired = false,
            Order = 2
        )]
        public string Perito { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so an absent element deserializes as false, and the
        /// receiver cannot tell a missing flag from an explicit false.
        /// </summary>
        [DataMember(
            Name = "EsPerdidaTotal",
            IsRequired = false,
            Order = 3
        )]
        public bool EsPerdidaTotal { get; set; }
        /// <summary>
        /// Carried as free text, so no date format is checked here, unlike the DateTime members of
        /// ExpedienteNuevo.
        /// </summary>
        [DataMember(
            Name = "Fecha",
            IsRequired = false,
            Order = 4
        )]
        public string Fecha { get; set; }
        [DataMember(
            Name = "Vehiculo",
            IsRequired = false,
            Order = 5
        )]
        public Vehiculo Vehiculo { get; set; }
        [DataMember(
            Name = "ManoObra",
            IsRequired = false,
            Order = 6
        )]
        public ManoObra ManoObra { get; set; }
        [DataMember(
            Name = "Deducibles",
            IsRequired = false,
            Order = 7
        )]
        public Deducibles Deducibles { get; set; }
        [DataMember(
           Name="Materiales", 
           IsRequired = false, 
           Order = 8
        )]
        public Materiales Materiales { get; set; }
        [DataMember(
           Name="Totales", 
           IsRequired = false, 
           Order = 9
        )]
        public Totales Totales { get; set; }
        [DataMember(
         Name = "Refacciones",
         IsRequired = false,
         Order = 10
        )]
        public Refacciones Refacciones { get; set; }
        [DataMember(
         Name = "PiezasReparadas",
         IsRequired = false,
         Order = 11
        )]
        public PiezasReparadas PiezasReparadas { get; set; }
        [DataMember(
         Name = "PiezasDesmontadas",
         IsRequired = false,
         Order = 12
        )]
        public PiezasDesmontadas PiezasDesmontadas { get; set; }
    }
}
