/*
 * Request message that carries one ExpedienteNuevo as the body element Expediente, inside a
 * CreateCaseRequest wrapper. WCF takes the element names from the attributes, so renaming the
 * class or property leaves the wire format unchanged.
 */
using Garvidor.Soltarex.Contracts.V2.DataContracts;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "CreateCaseRequest", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class CreateCaseRequest
    {
        private ExpedienteNuevo expediente;

        #region Properties

        [MessageBodyMember(Name = "Expediente",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public ExpedienteNuevo Expediente
        {
            get { return this.expediente; }
            set { this.expediente = value; }
        }
        #endregion
    		
    }
}
