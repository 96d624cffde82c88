/*
 * Reply for case deletion that returns a free-form Result string inside a DeleteCaseResponse
 * wrapper. Nothing in this code constrains what the string holds.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "DeleteCaseResponse", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class DeleteCaseResponse
    {
        #region Properties
        private string result;

        [MessageBodyMember(Name = "Result",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public string Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
        #endregion
    }
}
