namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Representa la información del vehiculo
    /// </summary>
    [DataContract(Namespace = "http://claims-platform.example/soltarex/services/2010/09")]
    public class Vehiculo
    {
        #region Campos

        /// <summary>
        /// Kilometraje
        /// </summary>
        private string kilometraje;

        /// <summary>
        /// Valor comercial
        /// </summary>
        private string valorComercial;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene o establece el valor del Kilometraje
        /// </summary>
        [DataMember(Name = "Kilometraje", IsRequired = false, Order = 0)]
        public string Kilometraje
        {
            get
            {
                return this.kilometraje;
            }

            set
            {
                this.kilometraje = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el valor del Valor comercial
        /// </summary>
        [DataMember(Name = "ValorComercial", IsRequired = false, Order = 1)]
        public string ValorComercial
        {
            get
            {
                return this.valorComercial;
            }

            set
            {
                this.valorComercial = value;
            }
        }

        #endregion
    }
}
