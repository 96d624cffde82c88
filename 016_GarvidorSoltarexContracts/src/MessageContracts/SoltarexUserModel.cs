/*
 * Defines the request and reply pairs of the bridge's user lookups, in the form of the company
 * model lookup: one user by external code, and the users of a company by its code. The requests
 * carry the same caller header as SoltarexGetCompanyModelRequest.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract]
    public class SoltarexGetUserModelRequest
    {
        [MessageBodyMember]
        public string ExternalCode { get; set; }

        [MessageBodyMember]
        public SoltarexGetCompanyModelRequest.HeaderType Header { get; set; }
    }

    [MessageContract(WrapperName = "GetUserModel", WrapperNamespace = "")]
    public class SoltarexGetUserModelResponse
    {
        [MessageBodyMember(Namespace = "", Name = "UserModel")]
        public SoltarexUserModel UserModel { get; set; }
    }

    [MessageContract]
    public class SoltarexGetUsersByCompanyCodeRequest
    {
        [MessageBodyMember]
        public string CompanyCode { get; set; }

        [MessageBodyMember]
        public SoltarexGetCompanyModelRequest.HeaderType Header { get; set; }
    }

    [MessageContract(WrapperName = "GetUsersByCompanyCode", WrapperNamespace = "")]
    public class SoltarexGetUsersByCompanyCodeResponse
    {
        [MessageBodyMember(Namespace = "", Name = "Users")]
        public List<SoltarexUserByCompany> Users { get; set; }
    }
}
