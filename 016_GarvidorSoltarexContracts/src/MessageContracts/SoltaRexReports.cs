/*
 * Defines the generic request and reply of the bridge's GetAll* calls over the report
 * configuration records (EvteRas): the request asks for one page, or all records, by a
 * PagingModel; the reply carries the records of type T and the paging it answers.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract(WrapperName = "SoltaRexReportsRequest")]
    public class SoltaRexReportsRequest<T>
    {
        [MessageBodyMember]
        public PagingModel Paging { get; set; }
    }

    [MessageContract(WrapperName = "SoltaRexReportsResponse")]
    public class SoltaRexReportsResponse<T>
    {
        [MessageBodyMember]
        public List<T> Entities { get; set; }

        [MessageBodyMember]
        public PagingModel Paging { get; set; }
    }
}
