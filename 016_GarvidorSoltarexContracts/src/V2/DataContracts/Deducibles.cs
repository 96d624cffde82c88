/*
 * Carries two deductible amounts as strings under the soltarex namespace rather than soltarexMS,
 * so its elements are qualified differently from SoltarexVehicle's, and either value is null when
 * its element is absent.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities.Primitives;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    //Namespace paquete de serializadores
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09", Name = "Deducibles")]
    public class Deducibles 
    {

        #region Private properties

        /// <summary>
        /// Both values are plain text with no numeric type, so nothing checks that the after-tax
        /// figure exceeds the before-tax one or that either one parses as a number.
        /// </summary>
        private string deducibleAntesIVA;

        private string deducibleDespuesIVA;

        #endregion Private properties

        #region Public properties

        [DataMember(Name = "DeducibleAntesIVA", IsRequired = false, Order = 0)]
        public string DeducibleAntesIVA
        {
            get { return deducibleAntesIVA; }
            set { deducibleAntesIVA = value; }
        }

        [DataMember(Name = "DeducibleDespuesIVA", IsRequired = false, Order = 1)]
        public string DeducibleDespuesIVA
        {
            get { return deducibleDespuesIVA; }
            set { deducibleDespuesIVA = value; }
        }

        #endregion Public properties

    }

}
