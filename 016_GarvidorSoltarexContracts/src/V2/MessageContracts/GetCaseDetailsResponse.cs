/*
 * Reply that returns the requested case as one ExpedienteDetalle in the Expediente element.
 * CreateCaseRequest uses the same element name for an ExpedienteNuevo, so the two messages are
 * told apart by their wrapper element.
 */
using Garvidor.Soltarex.Contracts.V2.DataContracts;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "GetCaseDetailsResponse", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class GetCaseDetailsResponse
    {
        #region Properties
        private ExpedienteDetalle expediente;

        [MessageBodyMember(Name = "Expediente",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public ExpedienteDetalle Expediente
        {
            get { return this.expediente; }
            set { this.expediente = value; }
        }
        #endregion
    }
}
