/*
 * Holds the reply to an equipment lookup as a single list body member. The list starts empty, so a
 * reply built in code and never filled sends no entries rather than null.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Security;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract]
    public class SoltarexGetAxEquipmentResponse
    {
        private List<SoltarexAxEquipment> _ListAxEquipment = new List<SoltarexAxEquipment>();
        [MessageBodyMember]
        public List<SoltarexAxEquipment> ListAxEquipment
        {
            get { return _ListAxEquipment; }
            set { _ListAxEquipment = value; }
        }

    }
}
