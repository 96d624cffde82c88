/*
 * Carries a notification that names a WAN and a status, together with a user and password pair, as
 * one wrapped request message. Both parts travel as body members inside a wrapper named after the
 * class, so neither is sent as a SOAP header.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract]
    public class SoltarexValdetiaNotificacionRequest
    {
        /// <summary>
        /// Backing field for the header body member; it stays null until a caller sets it.
        /// </summary>
        private ValdetiaNotificacionHeaderType HeaderField;

        [MessageBodyMember]
        public SoltarexValdetiaNotificacionRequestModel SoltarexValdetiaNotificacion { get; set; }
        
        [MessageBodyMember]
        public ValdetiaNotificacionHeaderType ValdetiaNotificacionHeader
        {
            get { return HeaderField; }
            set { HeaderField = value; }
        }

        /// <summary>
        /// Body part that names the case by WAN and gives the status text. Both are plain strings,
        /// and no check is made on either.
        /// </summary>
        public class SoltarexValdetiaNotificacionRequestModel
        {
            [MessageBodyMember]
            public string WAN { get; set; }
            
            [MessageBodyMember]
            public string Status { get; set; }            
        }

        /// <summary>
        /// ExtensionData keeps any elements the serializer reads but cannot map to Usuario or
        /// Password, so they can be written back out on the next serialization.
        /// </summary>
        public class ValdetiaNotificacionHeaderType : IExtensibleDataObject
        {
            private ExtensionDataObject extensionDataField;
            private string UsuarioField;
            private string PasswordField;

            public ExtensionDataObject ExtensionData
            {
                get
                { return extensionDataField; }
                set
                { extensionDataField = value; }
            }
            public string Usuario
            {
                get { return UsuarioField; }
                set { UsuarioField = value; }
            }
            
            public string Password
            {
                get { return PasswordField; }
                set { PasswordField = value; }
            }
        }
    }    
}
