using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "", Name = "CheckListItem")]
    public class CheckListItem : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DescripcionItemField;

        [OptionalField]
        private string NotasField;

        [OptionalField]
        private string OpcionPiezaVehiculoField;

        [OptionalField]
        private string CondicionPiezaField;

        [OptionalField]
        private string DescripcionCondicionPiezaField;

        [OptionalField]
        private bool ActivoField;

        [OptionalField]
        private string CodigoConfiguracionField;

        [OptionalField]
        private string DescripcionConfiguracionField;

        [OptionalField]
        private string CategoriaField;

        [OptionalField]
        private string TipoField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string DescripcionItem
        {
            get { return DescripcionItemField; }
            set { DescripcionItemField = value; }
        }
             
        [DataMember(EmitDefaultValue = false)]
        public string Notas
        {
            get { return NotasField; }
            set { NotasField = value; }
        }
             
        [DataMember(EmitDefaultValue = false)]
        public string OpcionPiezaVehiculo
        {
            get { return OpcionPiezaVehiculoField; }
            set { OpcionPiezaVehiculoField = value; }
        }

        [DataMember(Order = 3, EmitDefaultValue = false)]
        public string CondicionPieza
        {
            get { return CondicionPiezaField; }
            set { CondicionPiezaField = value; }
        }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        public string DescripcionCondicionPieza
        {
            get { return DescripcionCondicionPiezaField; }
            set { DescripcionCondicionPiezaField = value; }
        }

        [DataMember(Order = 5)]
        public bool Activo
        {
            get { return ActivoField; }
            set { ActivoField = value; }
        }
    
        [DataMember(Order = 6, EmitDefaultValue = false)]
        public string CodigoConfiguracion
        {
            get { return CodigoConfiguracionField; }
            set { CodigoConfiguracionField = value; }
        }
    
        [DataMember(Order = 7, EmitDefaultValue = false)]
        public string DescripcionConfiguracion
        {
            get { return DescripcionConfiguracionField; }
            set { DescripcionConfiguracionField = value; }
        }

        [DataMember(Order = 8, EmitDefaultValue = false)]
        public string Categoria
        {
            get { return CategoriaField; }
            set { CategoriaField = value; }
        }

        [DataMember(Order = 9, EmitDefaultValue = false)]
        public string Tipo
        {
            get { return TipoField; }
            set { TipoField = value; }
        }

    }
}
