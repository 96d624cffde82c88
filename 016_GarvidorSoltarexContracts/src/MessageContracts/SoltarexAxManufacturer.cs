/*
 * Defines the request and reply for a manufacturer lookup. The request sends a country string and
 * a caller header, both as body members, so the header travels inside the SOAP body rather than as
 * a SOAP header. The reply returns a list of manufacturer records. Nothing here checks either
 * request value; the caller must fill both before sending.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// This is a wrapped message with no WrapperName, so the body wrapper takes the class name.
    /// With no Order on any member, the parts go out alphabetically: Country, then Header.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxManufacturerRequest
    {
        private string _Country;
        [MessageBodyMember]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// Has no initializer, so it stays null until the caller assigns a HeaderType instance.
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
        /// Caller block sent with the request. Through IExtensibleDataObject it gives the
        /// serializer a place, ExtensionData, to keep elements it does not recognise, so they
        /// survive a read and re-send.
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
            /// The serializer fills this, not callers; clearing it drops any unrecognised elements
            /// held from an earlier read.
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
            /// The contract name is set to the dotted text
            /// GalvoVanMessage.InputType.HeaderType.OperacionType with an empty namespace, so the
            /// enum serializes under that name, not OperacionType. Each EnumMember has no Value, so
            /// a member is written as its name, and renaming a member changes the wire text.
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
                /// An explicit 7 is needed because the members above count 0 through 5, from
                /// Autoasignacion at 0 to ActualizarPreExpediente at 5, which leaves 6 with no
                /// member. A value cast from 6 has no name to write, so the serializer rejects it.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// Reply contract; its only body member is the manufacturer list.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxManufacturerResponse
    {
        /// <summary>
        /// Starts as an empty list so a reply built in code never serializes a null list, unless
        /// null is later passed to the setter.
        /// </summary>
        private List<SoltarexAxManufacturer> _ListAxManufacturer = new List<SoltarexAxManufacturer>();
        [MessageBodyMember]
        public List<SoltarexAxManufacturer> ListAxManufacturer
        {
            get { return _ListAxManufacturer; }
            set { _ListAxManufacturer = value; }
        }

    }
}
