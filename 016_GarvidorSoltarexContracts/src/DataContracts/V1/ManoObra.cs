/*
 * Holds the labour part of a valuation detail: hourly prices and times for mechanical and paint
 * work plus a total time, all as strings in Order 0 to 5. ExpedienteDetalle nests it under
 * ManoObra. Nothing here computes the total from the parts, so TiempoTotalManoObra carries
 * whatever the sender put there.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "ManoObra")]
    public class ManoObra
    {
        /// <summary>
        /// Prices and times are text, so units, decimal separators and number formats are left to
        /// the code that fills or reads them.
        /// </summary>
        private string precioHoraMecanica;
        private string precioHoraPintura;
        private string tiempoMecanica;
        private string tiempoPintura;
        private string tiempoPreparacionPartesPintura;
        private string tiempoTotalManoObra;

        [DataMemberAttribute(Name = "PrecioHoraMecanica", IsRequired = false, Order = 0)]
        public string PrecioHoraMecanica
        {
            get { return this.precioHoraMecanica; }
            set { this.precioHoraMecanica = value; }
        }
        [DataMemberAttribute(Name = "PrecioHoraPintura", IsRequired = false, Order = 1)]
        public string PrecioHoraPintura
        {
            get { return this.precioHoraPintura; }
            set { this.precioHoraPintura = value; }
        }
        [DataMemberAttribute(Name = "TiempoMecanica", IsRequired = false, Order = 2)]
        public string TiempoMecanica
        {
            get { return this.tiempoMecanica; }
            set { this.tiempoMecanica = value; }
        }
        [DataMemberAttribute(Name = "TiempoPintura", IsRequired = false, Order = 3)]
        public string TiempoPintura
        {
            get { return this.tiempoPintura; }
            set { this.tiempoPintura = value; }
        }
        [DataMemberAttribute(Name = "TiempoPreparacionPartesPintura", IsRequired = false, Order = 4)]
        public string TiempoPreparacionPartesPintura
        {
            get { return this.tiempoPreparacionPartesPintura; }
            set { this.tiempoPreparacionPartesPintura = value; }
        }
        /// <summary>
        /// Not derived from TiempoMecanica, TiempoPintura or TiempoPreparacionPartesPintura; the
        /// three inputs and this total can disagree.
        /// </summary>
        [DataMemberAttribute(Name = "TiempoTotalManoObra", IsRequired = false, Order = 5)]
        public string TiempoTotalManoObra
        {
            get { return this.tiempoTotalManoObra; }
            set { this.tiempoTotalManoObra = value; }
        }
    }
}
