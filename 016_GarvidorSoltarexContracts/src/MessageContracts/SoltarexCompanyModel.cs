/*
 * Defines the request and reply for a company model lookup by external code. The request sends the
 * code and a caller header as body members under default naming. The reply uses a fixed wrapper
 * name and empty namespaces, and starts with a new company model object. The header object is not
 * created here, so the caller assigns it before sending.
 */
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// The wrapper is named after this class. Unordered body parts go out alphabetically:
    /// ExternalCode, then Header.
    /// </summary>
    [MessageContract]
    public class SoltarexGetCompanyModelRequest
    {
        /// <summary>
        /// A plain string with no format check; null until the caller sets it.
        /// </summary>
        private string _externalCode;
        [MessageBodyMember]
        public string ExternalCode
        {
            get { return _externalCode; }
            set { _externalCode = value; }
        }

        /// <summary>
        /// Null until assigned; no header instance is built by the request.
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
        /// Caller block sent in the body, not as a SOAP header. IExtensibleDataObject lets unknown
        /// elements be kept in ExtensionData and written back.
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
            /// Filled by the serializer on read; it carries unrecognised elements forward when the
            /// same header is sent again.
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
            /// Serialized under the explicit dotted contract name in the empty namespace. Members
            /// have no EnumMember Value, so each is written as its name.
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
                /// Members above run 0 to 5, so the explicit 7 skips 6. Because names are written,
                /// not numbers, the skipped value never appears in XML, and a cast value of 6 fails
                /// to serialize.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// The wrapper name GetCompanyModel and the empty wrapper namespace mean this reply, unlike the
    /// case-detail replies, has no XML namespace. A peer must match that exactly for the body to
    /// bind.
    /// </summary>
    [MessageContract(WrapperName = "GetCompanyModel", WrapperNamespace = "")]
    public class SoltarexGetCompanyModelResponse
    {
        /// <summary>
        /// Starts as a new SoltarexCompanyModel, so a reply built in code always has an object to
        /// fill, unless the setter is given null.
        /// </summary>
        private SoltarexCompanyModel _companyModel = new SoltarexCompanyModel();
        [MessageBodyMember(Namespace = "", Name = "CompanyModel")]
        public SoltarexCompanyModel CompanyModel
        {
            get { return _companyModel; }
            set { _companyModel = value; }
        }
    }
}
