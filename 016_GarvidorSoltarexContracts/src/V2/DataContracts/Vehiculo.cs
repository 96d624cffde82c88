/*
 * Holds two optional string members, Kilometraje then ValorComercial, serialized in that order. An
 * absent element leaves its property null, and neither value gets a numeric check.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Name = "Vehiculo", Namespace = "http://services.example/2010/09")]
    public class Vehiculo
    {
		private string kilometraje;

		[DataMember(IsRequired = false, Name = "Kilometraje", Order = 0)]
		public string Kilometraje
		{
			get { return kilometraje; }
			set { kilometraje = value; }
		}

        private string valorComercial;

        [DataMember(IsRequired = false, Name = "ValorComercial", Order = 1)]
        public string ValorComercial
        {
            get { return valorComercial; }
            set { valorComercial = value; }
        }

    }
}
