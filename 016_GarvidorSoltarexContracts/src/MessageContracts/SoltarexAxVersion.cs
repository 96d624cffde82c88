/*
 * Defines the request and reply for a version lookup by model. The request sends a country string,
 * a model Guid and a caller header as body members, and the reply returns a list of version
 * records. The request matches the parts request member for member. Only the wrapper element,
 * named after the class, tells the two apart, so renaming either class changes its message.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// Wrapped with the default wrapper name, which is this class name. Body parts follow
    /// alphabetical order: Country, Header, Model.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxVersionRequest
    {
        private string _Country;
        [MessageBodyMember]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// A value type that cannot be null: the part is always sent, assigned or not.
        /// </summary>
        private Guid _Model;
        [MessageBodyMember]
        public Guid Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        /// <summary>
        /// Stays null until assigned; the header is not created by the request itself.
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
        /// The caller block travels in the SOAP body because it is a body member, not a header.
        /// IExtensibleDataObject lets unknown elements round-trip through ExtensionData.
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
            /// Filled only when this object was read from a message; it carries those unknown
            /// elements into the next send.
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
            /// Serializes under the given dotted contract name with an empty namespace. With no
            /// Value on any EnumMember, each member is written as its own name.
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
                /// An explicit value after members 0 to 5 leaves 6 unassigned. The name, not the
                /// number, is what the serializer writes, so the gap does not show on the wire.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// Reply contract whose single body member is the version list.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxVersionResponse
    {
        /// <summary>
        /// Initialized empty so a reply built in code has a list to add to and never sends null
        /// unless the setter is given null.
        /// </summary>
        private List<SoltarexAxVersion> _ListAxVersion = new List<SoltarexAxVersion>();
        [MessageBodyMember]
        public List<SoltarexAxVersion> ListAxVersion
        {
            get { return _ListAxVersion; }
            set { _ListAxVersion = value; }
        }

    }
}
