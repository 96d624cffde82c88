/*
 * Defines the request and reply for a parts lookup by model. The request sends a country string, a
 * model Guid and a caller header as body members. The reply returns a list of part records. The
 * request has the same members as the version request; on the wire they differ only in the wrapper
 * element, which each takes from its class name.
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
    /// With no WrapperName, the wrapper is named after this class. Unordered body parts serialize
    /// alphabetically: Country, Header, Model.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxPartsRequest
    {
        private string _Country;
        [MessageBodyMember]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// A value type, so the Model element is always emitted; leaving it unassigned still sends
        /// a value rather than omitting the part.
        /// </summary>
        private Guid _Model;
        [MessageBodyMember]
        public Guid Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        /// <summary>
        /// No default instance is created; the caller must assign one before the request is sent.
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
        /// Caller block serialized inside the body. It implements IExtensibleDataObject so elements
        /// this class does not declare are kept in ExtensionData instead of being discarded.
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
            /// Populated by deserialization; code that builds a fresh header leaves it null, and
            /// then nothing extra is written.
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
            /// The contract name is the literal dotted string given here, in the empty namespace.
            /// Each member is written by its name, so renaming one breaks the exchange with
            /// anything expecting the old text.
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
                /// Fixed at 7, so 6 is left without a member, since the earlier members run 0
                /// through 5. Serializing a value of 6 cast into this enum fails, because it has no
                /// name to write.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// Reply contract for the parts lookup.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxPartsResponse
    {
        /// <summary>
        /// Begins empty, so a reply with no matches serializes as an empty list, not null, unless
        /// the setter is given null.
        /// </summary>
        private List<SoltarexAxParts> _ListAxParts = new List<SoltarexAxParts>();
        [MessageBodyMember]
        public List<SoltarexAxParts> ListAxParts
        {
            get { return _ListAxParts; }
            set { _ListAxParts = value; }
        }

    }
}
