/*
 * Defines the notifications exchange. The request is unwrapped, and a feature-by-company value and
 * two dates go out as strings. The reply is wrapped and returns the notifications as one XML
 * string.
 */
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetNotificationsRequest
    {
        /// <summary>
        /// The field name ends in Id, but the element is written as FeaturByCompany, spelled
        /// exactly as in the attribute. That spelling is what the other side must match.
        /// </summary>
        private string _featureByCompanyId;
        /// <summary>
        /// Both dates are free strings; no parsing, format or ordering check between InitialDate
        /// and FinalDate happens here.
        /// </summary>
        private string _initialDate;
        private string _finalDate;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "FeaturByCompany")]
        public string FeaturByCompany
        {
            get { return _featureByCompanyId; }
            set { _featureByCompanyId = value; }
        }
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "InitialDate")]
        public string InitialDate
        {
            get { return _initialDate; }
            set { _initialDate = value; }
        }
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "FinalDate")]
        public string FinalDate
        {
            get { return _finalDate; }
            set { _finalDate = value; }
        }
    }

    [MessageContract(WrapperName = "SoltarexGetNotificationsResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetNotificationsResponse
    {
        /// <summary>
        /// The result XML travels as escaped text inside NotificationsResultXML, not as nested
        /// elements.
        /// </summary>
        private string _notificationsXML;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "NotificationsResultXML")]
        public string NotificationsResultXML
        {
            get { return _notificationsXML; }
            set { _notificationsXML = value; }
        }
    }
}
