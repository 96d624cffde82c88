/*
 * Requests equipment data for a country code and a model Guid, together with a header holding a
 * user, a password and operation details. MessageContract defaults to wrapped, so all three go as
 * body members in a wrapper named after the class. The header is therefore not a SOAP header.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.MessageContracts {

    [MessageContract]
    public class SoltarexGetAxEquipmentRequest
    {
        
        #region Campos

        /// <summary>
        /// Country and the header start as null, and the constructor sets neither of them.
        /// </summary>
        String _Country;
        /// <summary>
        /// Model is a value type, so it is always sent, going out as the default Guid when it is
        /// unset.
        /// </summary>
        Guid _Model;
        HeaderType HeaderField;

        #endregion Campos

        #region constructor

        /// <summary>
        /// Does nothing beyond the implicit base call, so every member keeps its default value
        /// until a caller sets it.
        /// </summary>
        public SoltarexGetAxEquipmentRequest()
            : base()
        {
        }

        #endregion constructor

        #region propiedades
        [MessageBodyMember]
        public string Country
        {
             get{return _Country;}
            set{_Country=value;}
        }

        [MessageBodyMember]
        public Guid Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        [MessageBodyMember]
        public HeaderType Header
        {
            get { return HeaderField; }
            set { HeaderField = value; }
        }

        #endregion propiedades

        /// <summary>
        /// Groups the credentials with the operation, WAN, code and message texts. ExtensionData
        /// keeps any elements that are read but not mapped to a property, so they can be written
        /// back out.
        /// </summary>
        public class HeaderType : IExtensibleDataObject
        {
            private ExtensionDataObject extensionDataField;
            private string UsuarioField;
            private string PasswordField;
            
            /// <summary>
            /// Typed with the GalvoVanMessage operation enum, not with the OperacionType enum
            /// declared below in this class.
            /// </summary>
            private GalvoVanMessage.InputType.HeaderType.OperacionType OperacionField;
            private string WANField;
            private string CodigoField;
            private string MensajeField;

            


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
         

            public GalvoVanMessage.InputType.HeaderType.OperacionType Operacion
            {
                get { return OperacionField; }
                set { OperacionField = value; }
            }

            public string WAN
            {
                get { return WANField; }
                set { WANField = value; }
            }

            public string Codigo
            {
                get { return CodigoField; }
                set { CodigoField = value; }
            }

            public string Mensaje
            {
                get { return MensajeField; }
                set { MensajeField = value; }
            }

            /// <summary>
            /// The contract name is set explicitly, so it does not follow the nested C# name. Each
            /// EnumMember has no Value, so each member goes on the wire under its C# name. The
            /// first six members take the values 0 through 5 in order, and ReasignarTaller is fixed
            /// at 7, so no member has the value 6.
            /// </summary>
            [System.Runtime.Serialization.DataContractAttribute(Name = "GalvoVanMessage.InputType.HeaderType.OperacionType", Namespace = "")]
            public enum OperacionType
            {
                [System.Runtime.Serialization.EnumMemberAttribute()]
                Autoasignacion,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                AsignacionDirecta,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarUsuario,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                SolicitarComplemento,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                ActualizarCaso,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                ActualizarPreExpediente,

                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }
    }
}
