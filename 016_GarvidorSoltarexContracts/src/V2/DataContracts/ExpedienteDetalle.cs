/*
 * Groups a case's text fields, a total-loss flag and seven nested objects into one WCF data
 * contract under the soltarex namespace. The serializer writes these in DataMember Order from 0 to
 * 12 and recurses into each nested object, so every nested type must itself be serializable by
 * DataContractSerializer. Only Deducibles among those types is shown here. Any nested element that
 * is absent leaves its property null, so readers must check each one before going into it.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities.Primitives;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    //Namespace paquete de serializadores
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09", Name = "ExpedienteDetalle")]
    public class ExpedienteDetalle
    {

        #region Private properties

        private string valuacion;

        private string placas;

        private string perito;

        /// <summary>
        /// A bool has no "not sent" state: with IsRequired = false, a missing EsPerdidaTotal
        /// element deserializes as false, the same as an explicit false.
        /// </summary>
        private bool esPerdidaTotal;

        /// <summary>
        /// Fecha is a string, not a DateTime, so the date text passes through in whatever format
        /// the sender used, with no parsing or time-zone handling.
        /// </summary>
        private string fecha;

        /// <summary>
        /// The seven nested references are serialized only when non-null. A reader gets null for
        /// every one the sender left out, so reading Deducibles.DeducibleAntesIVA, for example,
        /// throws NullReferenceException without a null check.
        /// </summary>
        private Vehiculo vehiculo;

        private ManoObra manoObra;

        private Deducibles deducibles;

        private Materiales materiales;

        private Totales totales;

        private Refacciones refacciones;

        private PiezasReparadas piezasReparadas;

        private PiezasDesmontadas piezasDesmontadas;

        #endregion Private properties

        #region Public properties

        [DataMember(Name = "Valuacion", IsRequired = false, Order = 0)]
        public string Valuacion
        {
            get { return valuacion; }
            set { valuacion = value; }
        }

        [DataMember(Name = "Placas", IsRequired = false, Order = 1)]
        public string Placas
        {
            get { return placas; }
            set { placas = value; }
        }

        [DataMember(Name = "Perito", IsRequired = false, Order = 2)]
        public string Perito
        {
            get { return perito; }
            set { perito = value; }
        }

        [DataMember(Name = "EsPerdidaTotal", IsRequired = false, Order = 3)]
        public bool EsPerdidaTotal
        {
            get { return esPerdidaTotal; }
            set { esPerdidaTotal = value; }
        }

        [DataMember(Name = "Fecha", IsRequired = false, Order = 4)]
        public string Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        [DataMember(Name = "Vehiculo", IsRequired = false, Order = 5)]
        public Vehiculo Vehiculo
        {
            get { return vehiculo; }
            set { vehiculo = value; }
        }

        [DataMember(Name = "ManoObra", IsRequired = false, Order = 6)]
        public ManoObra ManoObra
        {
            get { return manoObra; }
            set { manoObra = value; }
        }

        /// <summary>
        /// Deducibles uses the same namespace as this contract, so its two string members appear in
        /// the same XML namespace as the surrounding elements.
        /// </summary>
        [DataMember(Name = "Deducibles", IsRequired = false, Order = 7)]
        public Deducibles Deducibles
        {
            get { return deducibles; }
            set { deducibles = value; }
        }

        [DataMember(Name = "Materiales", IsRequired = false, Order = 8)]
        public Materiales Materiales
        {
            get { return materiales; }
            set { materiales = value; }
        }

        [DataMember(Name = "Totales", IsRequired = false, Order = 9)]
        public Totales Totales
        {
            get { return totales; }
            set { totales = value; }
        }

        [DataMember(Name = "Refacciones", IsRequired = false, Order = 10)]
        public Refacciones Refacciones
        {
            get { return refacciones; }
            set { refacciones = value; }
        }

        [DataMember(Name = "PiezasReparadas", IsRequired = false, Order = 11)]
        public PiezasReparadas PiezasReparadas
        {
            get { return piezasReparadas; }
            set { piezasReparadas = value; }
        }

        /// <summary>
        /// Order 12 is the last position, so PiezasDesmontadas is written after all the other
        /// nested objects.
        /// </summary>
        [DataMember(Name = "PiezasDesmontadas", IsRequired = false, Order = 12)]
        public PiezasDesmontadas PiezasDesmontadas
        {
            get { return piezasDesmontadas; }
            set { piezasDesmontadas = value; }
        }

        #endregion Public properties

    }

}
