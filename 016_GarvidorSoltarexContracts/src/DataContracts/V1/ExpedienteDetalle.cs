/*
 * Groups detail for one valuation into a single data contract: header strings, a total-loss flag
 * and nested contracts for labour, deductibles, materials and part lists, which
 * DataContractSerializer writes in Order 0 to 12. Every member is optional, so a reader may find
 * any element missing. In that case strings and nested objects stay null and EsPerdidaTotal stays
 * false. Fecha is held as text, so no date parsing or format check happens here.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The Namespace and Name form the XML qualified name that peers match on; changing either, or
    /// any Order value, changes the wire format for existing clients.
    /// </summary>
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "ExpedienteDetalle")]
    public class ExpedienteDetalle
    {
        private string valuacion;
        private string placas;
        private string perito;
        /// <summary>
        /// A bool cannot be null, so a missing element and an explicit false read back the same.
        /// </summary>
        private bool esPerdidaTotal;
        /// <summary>
        /// Held as a string, unlike the DateTime fields of ExpedienteNuevo, so whatever text the
        /// sender wrote passes through unchecked.
        /// </summary>
        private string fecha;
        private Vehiculo vehiculo;
        private ManoObra manoObra;
        private Deducibles deducibles;
        private Materiales materiales;
        private Totales totales;
        /// <summary>
        /// PiezasReparadas and PiezasDesmontadas are collection contracts. A null reference is
        /// written as a nil element, while an empty collection is written as an element with no
        /// children, so readers can tell the two apart.
        /// </summary>
        private Refacciones refacciones;
        private PiezasReparadas piezasReparadas;
        private PiezasDesmontadas piezasDesmontadas;

        [DataMemberAttribute(Name = "Valuacion", IsRequired = false, Order = 0)]
        public string Valuacion
        {
            get { return this.valuacion; }
            set { this.valuacion = value; }
        }
        [DataMemberAttribute(Name = "Placas", IsRequired = false, Order = 1)]
        public string Placas
        {
            get { return this.placas; }
            set { this.placas = value; }
        }
        [DataMemberAttribute(Name = "Perito", IsRequired = false, Order = 2)]
        public string Perito
        {
            get { return this.perito; }
            set { this.perito = value; }
        }
        [DataMemberAttribute(Name = "EsPerdidaTotal", IsRequired = false, Order = 3)]
        public bool EsPerdidaTotal
        {
            get { return this.esPerdidaTotal; }
            set { this.esPerdidaTotal = value; }
        }
        [DataMemberAttribute(Name = "Fecha", IsRequired = false, Order = 4)]
        public string Fecha
        {
            get { return this.fecha; }
            set { this.fecha = value; }
        }
        [DataMemberAttribute(Name = "Vehiculo", IsRequired = false, Order = 5)]
        public Vehiculo Vehiculo
        {
            get { return this.vehiculo; }
            set { this.vehiculo = value; }
        }
        [DataMemberAttribute(Name = "ManoObra", IsRequired = false, Order = 6)]
        public ManoObra ManoObra
        {
            get { return this.manoObra; }
            set { this.manoObra = value; }
        }
        [DataMemberAttribute(Name = "Deducibles", IsRequired = false, Order = 7)]
        public Deducibles Deducibles
        {
            get { return this.deducibles; }
            set { this.deducibles = value; }
        }
        [DataMemberAttribute(Name = "Materiales", IsRequired = false, Order = 8)]
        public Materiales Materiales
        {
            get { return this.materiales; }
            set { this.materiales = value; }
        }
        [DataMemberAttribute(Name = "Totales", IsRequired = false, Order = 9)]
        public Totales Totales
        {
            get { return this.totales; }
            set { this.totales = value; }
        }
        [DataMemberAttribute(Name = "Refacciones", IsRequired = false, Order = 10)]
        public Refacciones Refacciones
        {
            get { return this.refacciones; }
            set { this.refacciones = value; }
        }
        [DataMemberAttribute(Name = "PiezasReparadas", IsRequired = false, Order = 11)]
        public PiezasReparadas PiezasReparadas
        {
            get { return this.piezasReparadas; }
            set { this.piezasReparadas = value; }
        }
        [DataMemberAttribute(Name = "PiezasDesmontadas", IsRequired = false, Order = 12)]
        public PiezasDesmontadas PiezasDesmontadas
        {
            get { return this.piezasDesmontadas; }
            set { this.piezasDesmontadas = value; }
        }
    }
}
