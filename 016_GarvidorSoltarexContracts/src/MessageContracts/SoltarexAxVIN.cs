/*
 * Defines the request and reply for a lookup by vehicle identification number. The request carries
 * its own user id, password, VIN, country code and language code as body members, plus a separate
 * caller header with its own user and password fields. The two credential sets are independent:
 * setting one never fills the other. The reply returns a list of VIN records that starts empty.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// The wrapper takes this class name. With no Order set, the six body parts go out
    /// alphabetically: CountryCode, Header, LanguageCode, Password, UserId, VINumber.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxVINRequest
    {
        /// <summary>
        /// The five backing fields have no initializers, so each part is null until set; this class
        /// does not check that any of them is present.
        /// </summary>
        private string _userid;
        private string _password;
        /// <summary>
        /// The VIN is kept as a plain string, with no length or character check here; it is sent
        /// exactly as given.
        /// </summary>
        private string _vinumber;
        private string _countrycode;
        private string _languagecode;
        [MessageBodyMember]
        public string UserId
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [MessageBodyMember]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [MessageBodyMember]
        public string VINumber
        {
            get { return _vinumber; }
            set { _vinumber = value; }
        }

        [MessageBodyMember]
        public string CountryCode
        {
            get { return _countrycode; }
            set { _countrycode = value; }
        }

        [MessageBodyMember]
        public string LanguageCode
        {
            get { return _languagecode; }
            set { _languagecode = value; }
        }

        /// <summary>
        /// A second, separate credential block. Its Password field is not linked to the top-level
        /// Password above.
        /// </summary>
        private HeaderType HeaderField;

        [MessageBodyMember]
        public HeaderType Header
        {
            get
            {
                return this.HeaderField;
            }
            set
            {
                this.HeaderField = value;
            }
        }

        /// <summary>
        /// Caller block serialized inside the body. IExtensibleDataObject keeps undeclared elements
        /// in ExtensionData so a re-sent object does not lose them.
        /// </summary>
        public class HeaderType : object, System.Runtime.Serialization.IExtensibleDataObject
        {

            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

            private string UsuarioField;

            private string PasswordField;

            private GalvoVanMessage.InputType.HeaderType.OperacionType OperacionField;

            private string WANField;

            private string CodigoField;

            private string MensajeField;

            /// <summary>
            /// Set by the serializer when reading; it stays null on a header built in code.
            /// </summary>
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData
            {
                get
                {
                    return this.extensionDataField;
                }
                set
                {
                    this.extensionDataField = value;
                }
            }
            public string Usuario
            {
                get
                {
                    return this.UsuarioField;
                }
                set
                {
                    this.UsuarioField = value;
                }
            }


            /// <summary>
            /// Separate from the request's own Password property; the two can hold different values
            /// at once.
            /// </summary>
            public string Password
            {
                get
                {
                    return this.PasswordField;
                }
                set
                {
                    this.PasswordField = value;
                }
            }


            public GalvoVanMessage.InputType.HeaderType.OperacionType Operacion
            {
                get
                {
                    return this.OperacionField;
                }
                set
                {
                    this.OperacionField = value;
                }
            }


            public string WAN
            {
                get
                {
                    return this.WANField;
                }
                set
                {
                    this.WANField = value;
                }
            }


            public string Codigo
            {
                get
                {
                    return this.CodigoField;
                }
                set
                {
                    this.CodigoField = value;
                }
            }


            public string Mensaje
            {
                get
                {
                    return this.MensajeField;
                }
                set
                {
                    this.MensajeField = value;
                }
            }
            /// <summary>
            /// The contract name is the literal dotted text with an empty namespace, not the enum's
            /// own name. Members are written by name because none sets a Value.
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

                /// <summary>
                /// Members above are 0 to 5, so this explicit 7 leaves 6 unused. A value of 6 cast
                /// into the enum has no name and cannot be serialized.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// Reply contract for the VIN lookup.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxVINResponse
    {
        /// <summary>
        /// Empty by default, so a reply built in code with no matches still sends a list, not null.
        /// </summary>
        private List<SoltarexAxVIN> _ListAxVIN = new List<SoltarexAxVIN>();
        [MessageBodyMember]
        public List<SoltarexAxVIN> ListAxVIN
        {
            get { return _ListAxVIN; }
            set { _ListAxVIN = value; }
        }

    }
}
