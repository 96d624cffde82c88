using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "", Name = "Notificacion")]
    public class Notificacion : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string CompaniaField;

        [OptionalField]
        private string DescripcionCompaniaField;

        [OptionalField]
        private string NumeroExpedienteField;

        [OptionalField]
        private string WANField;

        [OptionalField]
        private string FechaField;

        [OptionalField]
        private string MensajeField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Compania
        {
            get { return CompaniaField; }
            set { CompaniaField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string DescripcionCompania
        {
            get { return DescripcionCompaniaField; }
            set { DescripcionCompaniaField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string NumeroExpediente
        {
            get { return NumeroExpedienteField; }
            set { NumeroExpedienteField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string WAN
        {
            get { return WANField; }
            set { WANField = value; }
        }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        public string Fecha
        {
            get { return FechaField; }
            set { FechaField = value; }
        }

        [DataMember(Order = 5, EmitDefaultValue = false)]
        public string Mensaje
        {
            get { return MensajeField; }
            set { MensajeField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "", Name = "Pool")]
    public class Pool : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string IDPoolField;

        [OptionalField]
        private string NombrePoolField;

        [OptionalField]
        private UsuariosType UsuariosField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string IDPool
        {
            get { return IDPoolField; }
            set { IDPoolField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string NombrePool
        {
            get { return NombrePoolField; }
            set { NombrePoolField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public UsuariosType Usuarios
        {
            get { return UsuariosField; }
            set { UsuariosField = value; }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [CollectionDataContract(Namespace = "", Name = "Pool.UsuariosType", ItemName = "Usuario")]
        public class UsuariosType : List<Garvidor.Soltarex.Contracts.MessageContracts.Usuario>
        {
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "", Name = "Usuario")]
    public class Usuario : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string LoginField;

        [OptionalField]
        private string NombreField;

        [OptionalField]
        private string ApellidoField;

        [OptionalField]
        private string DescripcionField;

        [OptionalField]
        private string EmailField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Login
        {
            get { return LoginField; }
            set { LoginField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Nombre
        {
            get { return NombreField; }
            set { NombreField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Apellido
        {
            get { return ApellidoField; }
            set { ApellidoField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string Descripcion
        {
            get { return DescripcionField; }
            set { DescripcionField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string Email
        {
            get { return EmailField; }
            set { EmailField = value; }
        }
    }
}
