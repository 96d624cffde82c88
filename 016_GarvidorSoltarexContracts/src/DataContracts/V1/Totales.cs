namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Representa los Totales de Soltarex XML
    /// </summary>
    [DataContract(Namespace = "http://claims-platform.example/soltarex/services/2010/09")]
    public class Totales
    {
        #region Campos

        /// <summary>
        /// Total mano de obra
        /// </summary>
        private string totalMO;

        /// <summary>
        /// Total Pintura
        /// </summary>
        private string totalPintura;

        /// <summary>
        /// Total Monto Pintura
        /// </summary>
        private string totalMontoPintura;

        /// <summary>
        /// Total de pintura sin mano de obra
        /// </summary>
        private string totalPinturaSinManoObra;

        /// <summary>
        /// Total refacciones
        /// </summary>
        private string totalRefacciones;

        /// <summary>
        /// Total trabajos auxiliares
        /// </summary>
        private string totalTrabajosAuxiliares;

        /// <summary>
        /// Total descuentos
        /// </summary>
        private string totalDescuentos;

        /// <summary>
        /// Total sin iva
        /// </summary>
        private string totalSinIVA;

        /// <summary>
        /// Monto del iva
        /// </summary>
        private string montoIVA;

        /// <summary>
        /// Importe total
        /// </summary>
        private string granTotal;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene o establece el Total mano de obra
        /// </summary>
        [DataMember(Name = "TotalMO", IsRequired = false, Order = 0)]
        public string TotalMO
        {
            get
            {
                return this.totalMO;
            }

            set
            {
                this.totalMO = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total Pintura
        /// </summary>
        [DataMember(Name = "TotalPintura", IsRequired = false, Order = 1)]
        public string TotalPintura
        {
            get
            {
                return this.totalPintura;
            }

            set
            {
                this.totalPintura = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total Monto Pintura
        /// </summary>
        [DataMember(Name = "TotalMontoPintura", IsRequired = false, Order = 2)]
        public string TotalMontoPintura
        {
            get
            {
                return this.totalMontoPintura;
            }

            set
            {
                this.totalMontoPintura = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total de pintura sin mano de obra
        /// </summary>
        [DataMember(Name = "TotalPinturaSinManoObra", IsRequired = false, Order = 3)]
        public string TotalPinturaSinManoObra
        {
            get
            {
                return this.totalPinturaSinManoObra;
            }

            set
            {
                this.totalPinturaSinManoObra = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total refacciones
        /// </summary>
        [DataMember(Name = "TotalRefacciones", IsRequired = false, Order = 4)]
        public string TotalRefacciones
        {
            get
            {
                return this.totalRefacciones;
            }

            set
            {
                this.totalRefacciones = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total trabajos auxiliares
        /// </summary>
        [DataMember(Name = "TotalTrabajosAuxiliares", IsRequired = false, Order = 5)]
        public string TotalTrabajosAuxiliares
        {
            get
            {
                return this.totalTrabajosAuxiliares;
            }

            set
            {
                this.totalTrabajosAuxiliares = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total descuentos
        /// </summary>
        [DataMember(Name = "TotalDescuentos", IsRequired = false, Order = 6)]
        public string TotalDescuentos
        {
            get
            {
                return this.totalDescuentos;
            }

            set
            {
                this.totalDescuentos = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Total sin iva
        /// </summary>
        [DataMember(Name = "TotalSinIVA", IsRequired = false, Order = 7)]
        public string TotalSinIVA
        {
            get
            {
                return this.totalSinIVA;
            }

            set
            {
                this.totalSinIVA = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Monto del iva
        /// </summary>
        [DataMember(Name = "MontoIVA", IsRequired = false, Order = 8)]
        public string MontoIVA
        {
            get
            {
                return this.montoIVA;
            }

            set
            {
                this.montoIVA = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el Importe total
        /// </summary>
        [DataMember(Name = "GranTotal", IsRequired = false, Order = 9)]
        public string GranTotal
        {
            get
            {
                return this.granTotal;
            }

            set
            {
                this.granTotal = value;
            }
        }

        #endregion
    }
}
