/*
 * Defines the request and reply for a model lookup scoped to one manufacturer. The request sends a
 * country string, the manufacturer's Guid and a caller header as body members. The reply returns a
 * list of model records that starts empty. The header object is never created here, so the caller
 * builds it and assigns it before sending.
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
    /// The wrapper element takes the class name. Body parts without Order go out alphabetically,
    /// giving Country, Header, Manufacturer; giving any member an Order changes that sequence.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxModelRequest
    {
        private string _Country;
        [MessageBodyMember]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// Guid is a value type, so this part is written even when the caller never assigns it. The
        /// service cannot tell an unassigned manufacturer from an assigned one by whether the
        /// element is present.
        /// </summary>
        private Guid _Manufacturer;
        [MessageBodyMember]
        public Guid Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }

        /// <summary>
        /// Null until assigned; the serializer writes whatever instance, or lack of one, is here at
        /// send time.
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
        /// Credentials, operation, case number and two further strings, carried together. Despite
        /// the name, it is a body member, not a SOAP header. IExtensibleDataObject lets unknown
        /// elements be held and written back.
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
            /// Set only by the serializer during a read, and written back on the next send of the
            /// same object.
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
            /// Serialized under the explicit contract name and an empty namespace rather than its
            /// own type name. Members are written by name because no EnumMember sets a Value.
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
                /// Members above take 0 to 5, so an explicit 7 skips 6. On the wire only the name
                /// appears, so changing this number alters in-process values but not the XML.
                /// </summary>
                [System.Runtime.Serialization.EnumMemberAttribute()]
                ReasignarTaller = 7,
            }
        }

    }

    /// <summary>
    /// Reply contract holding the list of models.
    /// </summary>
    [MessageContract]
    public class SoltarexGetAxModelResponse
    {
        /// <summary>
        /// An empty list by default, so callers can add entries without a null check on a freshly
        /// built reply.
        /// </summary>
        private List<SoltarexAxModel> _ListAxModel = new List<SoltarexAxModel>();
        [MessageBodyMember]
        public List<SoltarexAxModel> ListAxModel
        {
            get { return _ListAxModel; }
            set { _ListAxModel = value; }
        }

    }
}
