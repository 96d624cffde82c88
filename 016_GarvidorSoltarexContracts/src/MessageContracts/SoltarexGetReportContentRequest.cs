/*
 * Holds only the request for report content: an unwrapped body with a Wan string and an integer
 * report type, both in the service namespace.
 */
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetReportContentRequest
    {
        private string _wan;
        /// <summary>
        /// An int cannot be null, so TypeReport is always sent, as 0 if never assigned; nothing
        /// here limits its range.
        /// </summary>
        private int _typeReport;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "Wan")]
        public string Wan
        {
            get { return _wan; }
            set { _wan = value; }
        }
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "TypeReport")]
        public int TypeReport
        {
            get { return _typeReport; }
            set { _typeReport = value; }
        }
    }
}
