namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Información de una refacción
    /// </summary>
    [DataContract(Namespace = "http://claims-platform.example/soltarex/services/2010/09")]
    public class Refaccion
    {
        #region Campos

        /// <summary>
        /// Posición
        /// </summary>
        private string posicion;

        /// <summary>
        /// Número de parte
        /// </summary>
        private string numeroParte;

        /// <summary>
        /// Descripción de refacción
        /// </summary>
        private string descripcion;

        /// <summary>
        /// Precio
        /// </summary>
        private string precio;

        /// <summary>
        /// Operación
        /// </summary>
        private string operacion;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene o establece la posición
        /// </summary>
        [DataMember(Name = "Posicion", IsRequired = false, Order = 0)]
        public string Posicion
        {
            get
            {
                return this.posicion;
            }

            set
            {
                this.posicion = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el número de parte 
        /// </summary>
        [DataMember(Name = "NumeroParte", IsRequired = false, Order = 1)]
        public string NumeroParte
        {
            get
            {
                return this.numeroParte;
            }

            set
            {
                this.numeroParte = value;
            }
        }

        /// <summary>
        /// Obtiene o establece la descripción de la refacción
        /// </summary>
        [DataMember(Name = "Descripcion", IsRequired = false, Order = 2)]
        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }

            set
            {
                this.descripcion = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el precio
        /// </summary>
        [DataMember(Name = "Precio", IsRequired = false, Order = 3)]
        public string Precio
        {
            get
            {
                return this.precio;
            }

            set
            {
                this.precio = value;
            }
        }

        /// <summary>
        /// Obtiene o establece la operación
        /// </summary>
        [DataMember(Name = "Operacion", IsRequired = false, Order = 4)]
        public string Operacion
        {
            get
            {
                return this.operacion;
            }

            set
            {
                this.operacion = value;
            }
        }

        #endregion
    }
}
