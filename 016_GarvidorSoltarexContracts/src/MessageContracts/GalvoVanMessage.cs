using Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush;
namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage", Namespace="")]
    public class GalvoVanMessage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private GalvoVanMessage.InputType InputField;
        
        private GalvoVanMessage.OutputType OutputField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMember(IsRequired=true, EmitDefaultValue=false)]
        public GalvoVanMessage.InputType Input {
            get {
                return this.InputField;
            }
            set {
                this.InputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember(IsRequired=true, EmitDefaultValue=false)]
        public GalvoVanMessage.OutputType Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.InputType", Namespace="")]
        public class InputType : object, System.Runtime.Serialization.IExtensibleDataObject {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

            [System.Runtime.Serialization.OptionalField()]
            private InputType.HeaderType HeaderField;
            
            [System.Runtime.Serialization.OptionalField()]
            private InputType.BodyType BodyField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }

            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
            public InputType.HeaderType Header {
                get {
                    return this.HeaderField;
                }
                set {
                    this.HeaderField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
            public InputType.BodyType Body {
                get {
                    return this.BodyField;
                }
                set {
                    this.BodyField = value;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.InputType.HeaderType", Namespace="")]
            public class HeaderType : object, System.Runtime.Serialization.IExtensibleDataObject {
                
                [System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                [System.Runtime.Serialization.OptionalField()]
                private string UsuarioField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PasswordField;
                
                [System.Runtime.Serialization.OptionalField()]
                private HeaderType.OperacionType OperacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string WANField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroOrdenServicioField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string MensajeField;

                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }

                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public string Usuario {
                    get {
                        return this.UsuarioField;
                    }
                    set {
                        this.UsuarioField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                public string Password {
                    get {
                        return this.PasswordField;
                    }
                    set {
                        this.PasswordField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=2)]
                public InputType.HeaderType.OperacionType Operacion {
                    get {
                        return this.OperacionField;
                    }
                    set {
                        this.OperacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                public string WAN {
                    get {
                        return this.WANField;
                    }
                    set {
                        this.WANField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                public string NumeroOrdenServicio {
                    get {
                        return this.NumeroOrdenServicioField;
                    }
                    set {
                        this.NumeroOrdenServicioField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                public string Codigo {
                    get {
                        return this.CodigoField;
                    }
                    set {
                        this.CodigoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                public string Mensaje {
                    get {
                        return this.MensajeField;
                    }
                    set {
                        this.MensajeField = value;
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.InputType.HeaderType.OperacionType", Namespace="")]
                public enum OperacionType {
                    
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
                    ReasignarTaller,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    EliminarCaso,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    AgregarImagen,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    CrearOrdenServicio,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    HabilitarExpediente,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    CreacionSimple,
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.InputType.BodyType", Namespace="")]
            public class BodyType : object, System.Runtime.Serialization.IExtensibleDataObject {
                
                [System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                [System.Runtime.Serialization.OptionalField()]
                private string NumeroExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroCasoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PolizaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string EndosoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NombreAseguradoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ApellidoAseguradoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaAccidenteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DescripcionAccidenteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PlacasField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string FabricanteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroSerialField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string AdministradorExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TelefonoContactoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string AnioFabricacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaAsignacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaPromesaEntregaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaPrimerContactoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TipoCasoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ValorComercialField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DeducibleField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DeduciblePorcentajeField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DeducibleMinimoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string VINField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.CodigosOpcionalesType CodigosOpcionalesField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TarifaCarroceriaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TarifaPinturaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TarifaMecanicaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TarifaTiempoBasePinturaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string OdometroField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ReferenciaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CantidadAseguradaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ValorAdquisicionVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CompaniaOrigenField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CompaniaAsignadaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoCompaniaAsignadaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string UsuarioAsignadoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoUsuarioAsignadoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PoolAsignadoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ContrarioField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TallerField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CondicionesGeneralesField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DatosAdministrativos1Field;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DatosAdministrativos2Field;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DatosAdministrativos3Field;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DatosAdministrativos4Field;
                
                [System.Runtime.Serialization.OptionalField()]
                private string LocalidadField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaExpiracionPolizaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaEmisionPolizaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CreadoPorField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.DireccionesType DireccionesField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaInspeccionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TipoExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CausaAccidenteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ReferenciaInternaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ValorActualCompraField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ValorSalvamentoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroMotorVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string AnioPolizaVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TipoMotorVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CajaVelocidadesVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaReparacionAsignadaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaCreacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string WANField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaReparacionCompletadaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CostoEstimadoReparacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string RegistroField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string SegundoApellidoAseguradoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime FechaInicioReparacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CoberturaGarantiaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoFasecoldaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ImagenType ImagenField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TipoVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroPuertasField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoPinturaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ColorVehiculoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.TextosType TextosField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.CamposDinamicosType CamposDinamicosField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string ContenidoMensajeField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string GarantiaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TipoVisitaField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroSolicitudField;
                
                [System.Runtime.Serialization.OptionalField()]
                private bool PolizaPorRenovarField;
                
                [System.Runtime.Serialization.OptionalField()]
                private bool VIPField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string DepreciacionField;

                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }

                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public string NumeroExpediente {
                    get {
                        return this.NumeroExpedienteField;
                    }
                    set {
                        this.NumeroExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                public string NumeroCaso {
                    get {
                        return this.NumeroCasoField;
                    }
                    set {
                        this.NumeroCasoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                public string Poliza {
                    get {
                        return this.PolizaField;
                    }
                    set {
                        this.PolizaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                public string Endoso {
                    get {
                        return this.EndosoField;
                    }
                    set {
                        this.EndosoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                public string NombreAsegurado {
                    get {
                        return this.NombreAseguradoField;
                    }
                    set {
                        this.NombreAseguradoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                public string ApellidoAsegurado {
                    get {
                        return this.ApellidoAseguradoField;
                    }
                    set {
                        this.ApellidoAseguradoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=6)]
                public System.DateTime FechaAccidente {
                    get {
                        return this.FechaAccidenteField;
                    }
                    set {
                        this.FechaAccidenteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                public string DescripcionAccidente {
                    get {
                        return this.DescripcionAccidenteField;
                    }
                    set {
                        this.DescripcionAccidenteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                public string Placas {
                    get {
                        return this.PlacasField;
                    }
                    set {
                        this.PlacasField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                public string Fabricante {
                    get {
                        return this.FabricanteField;
                    }
                    set {
                        this.FabricanteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                public string NumeroSerial {
                    get {
                        return this.NumeroSerialField;
                    }
                    set {
                        this.NumeroSerialField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                public string AdministradorExpediente {
                    get {
                        return this.AdministradorExpedienteField;
                    }
                    set {
                        this.AdministradorExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                public string TelefonoContacto {
                    get {
                        return this.TelefonoContactoField;
                    }
                    set {
                        this.TelefonoContactoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                public string AnioFabricacion {
                    get {
                        return this.AnioFabricacionField;
                    }
                    set {
                        this.AnioFabricacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=14)]
                public System.DateTime FechaAsignacion {
                    get {
                        return this.FechaAsignacionField;
                    }
                    set {
                        this.FechaAsignacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=15)]
                public System.DateTime FechaPromesaEntrega {
                    get {
                        return this.FechaPromesaEntregaField;
                    }
                    set {
                        this.FechaPromesaEntregaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=16)]
                public System.DateTime FechaPrimerContacto {
                    get {
                        return this.FechaPrimerContactoField;
                    }
                    set {
                        this.FechaPrimerContactoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=17)]
                public string TipoCaso {
                    get {
                        return this.TipoCasoField;
                    }
                    set {
                        this.TipoCasoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=18)]
                public string ValorComercial {
                    get {
                        return this.ValorComercialField;
                    }
                    set {
                        this.ValorComercialField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=19)]
                public string Deducible {
                    get {
                        return this.DeducibleField;
                    }
                    set {
                        this.DeducibleField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=20)]
                public string DeduciblePorcentaje {
                    get {
                        return this.DeduciblePorcentajeField;
                    }
                    set {
                        this.DeduciblePorcentajeField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=21)]
                public string DeducibleMinimo {
                    get {
                        return this.DeducibleMinimoField;
                    }
                    set {
                        this.DeducibleMinimoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=22)]
                public string VIN {
                    get {
                        return this.VINField;
                    }
                    set {
                        this.VINField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=23)]
                public BodyType.CodigosOpcionalesType CodigosOpcionales {
                    get {
                        return this.CodigosOpcionalesField;
                    }
                    set {
                        this.CodigosOpcionalesField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=24)]
                public string TarifaCarroceria {
                    get {
                        return this.TarifaCarroceriaField;
                    }
                    set {
                        this.TarifaCarroceriaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=25)]
                public string TarifaPintura {
                    get {
                        return this.TarifaPinturaField;
                    }
                    set {
                        this.TarifaPinturaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=26)]
                public string TarifaMecanica {
                    get {
                        return this.TarifaMecanicaField;
                    }
                    set {
                        this.TarifaMecanicaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=27)]
                public string TarifaTiempoBasePintura {
                    get {
                        return this.TarifaTiempoBasePinturaField;
                    }
                    set {
                        this.TarifaTiempoBasePinturaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=28)]
                public string Odometro {
                    get {
                        return this.OdometroField;
                    }
                    set {
                        this.OdometroField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=29)]
                public string Referencia {
                    get {
                        return this.ReferenciaField;
                    }
                    set {
                        this.ReferenciaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=30)]
                public string CantidadAsegurada {
                    get {
                        return this.CantidadAseguradaField;
                    }
                    set {
                        this.CantidadAseguradaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=31)]
                public string ValorAdquisicionVehiculo {
                    get {
                        return this.ValorAdquisicionVehiculoField;
                    }
                    set {
                        this.ValorAdquisicionVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=32)]
                public string CompaniaOrigen {
                    get {
                        return this.CompaniaOrigenField;
                    }
                    set {
                        this.CompaniaOrigenField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=33)]
                public string CompaniaAsignada {
                    get {
                        return this.CompaniaAsignadaField;
                    }
                    set {
                        this.CompaniaAsignadaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=34)]
                public string CodigoCompaniaAsignada {
                    get {
                        return this.CodigoCompaniaAsignadaField;
                    }
                    set {
                        this.CodigoCompaniaAsignadaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=35)]
                public string UsuarioAsignado {
                    get {
                        return this.UsuarioAsignadoField;
                    }
                    set {
                        this.UsuarioAsignadoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=36)]
                public string CodigoUsuarioAsignado {
                    get {
                        return this.CodigoUsuarioAsignadoField;
                    }
                    set {
                        this.CodigoUsuarioAsignadoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=37)]
                public string PoolAsignado {
                    get {
                        return this.PoolAsignadoField;
                    }
                    set {
                        this.PoolAsignadoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=38)]
                public string Contrario {
                    get {
                        return this.ContrarioField;
                    }
                    set {
                        this.ContrarioField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=39)]
                public string Taller {
                    get {
                        return this.TallerField;
                    }
                    set {
                        this.TallerField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=40)]
                public string CondicionesGenerales {
                    get {
                        return this.CondicionesGeneralesField;
                    }
                    set {
                        this.CondicionesGeneralesField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=41)]
                public string DatosAdministrativos1 {
                    get {
                        return this.DatosAdministrativos1Field;
                    }
                    set {
                        this.DatosAdministrativos1Field = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=42)]
                public string DatosAdministrativos2 {
                    get {
                        return this.DatosAdministrativos2Field;
                    }
                    set {
                        this.DatosAdministrativos2Field = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=43)]
                public string DatosAdministrativos3 {
                    get {
                        return this.DatosAdministrativos3Field;
                    }
                    set {
                        this.DatosAdministrativos3Field = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=44)]
                public string DatosAdministrativos4 {
                    get {
                        return this.DatosAdministrativos4Field;
                    }
                    set {
                        this.DatosAdministrativos4Field = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=45)]
                public string Localidad {
                    get {
                        return this.LocalidadField;
                    }
                    set {
                        this.LocalidadField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=46)]
                public System.DateTime FechaExpiracionPoliza {
                    get {
                        return this.FechaExpiracionPolizaField;
                    }
                    set {
                        this.FechaExpiracionPolizaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=47)]
                public System.DateTime FechaEmisionPoliza {
                    get {
                        return this.FechaEmisionPolizaField;
                    }
                    set {
                        this.FechaEmisionPolizaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=48)]
                public string CreadoPor {
                    get {
                        return this.CreadoPorField;
                    }
                    set {
                        this.CreadoPorField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=49)]
                public BodyType.DireccionesType Direcciones {
                    get {
                        return this.DireccionesField;
                    }
                    set {
                        this.DireccionesField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=50)]
                public System.DateTime FechaInspeccion {
                    get {
                        return this.FechaInspeccionField;
                    }
                    set {
                        this.FechaInspeccionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=51)]
                public string TipoExpediente {
                    get {
                        return this.TipoExpedienteField;
                    }
                    set {
                        this.TipoExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=52)]
                public string CausaAccidente {
                    get {
                        return this.CausaAccidenteField;
                    }
                    set {
                        this.CausaAccidenteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=53)]
                public string ReferenciaInterna {
                    get {
                        return this.ReferenciaInternaField;
                    }
                    set {
                        this.ReferenciaInternaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=54)]
                public string ValorActualCompra {
                    get {
                        return this.ValorActualCompraField;
                    }
                    set {
                        this.ValorActualCompraField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=55)]
                public string ValorSalvamento {
                    get {
                        return this.ValorSalvamentoField;
                    }
                    set {
                        this.ValorSalvamentoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=56)]
                public string NumeroMotorVehiculo {
                    get {
                        return this.NumeroMotorVehiculoField;
                    }
                    set {
                        this.NumeroMotorVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=57)]
                public string AnioPolizaVehiculo {
                    get {
                        return this.AnioPolizaVehiculoField;
                    }
                    set {
                        this.AnioPolizaVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=58)]
                public string TipoMotorVehiculo {
                    get {
                        return this.TipoMotorVehiculoField;
                    }
                    set {
                        this.TipoMotorVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=59)]
                public string CajaVelocidadesVehiculo {
                    get {
                        return this.CajaVelocidadesVehiculoField;
                    }
                    set {
                        this.CajaVelocidadesVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=60)]
                public System.DateTime FechaReparacionAsignada {
                    get {
                        return this.FechaReparacionAsignadaField;
                    }
                    set {
                        this.FechaReparacionAsignadaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=61)]
                public System.DateTime FechaCreacion {
                    get {
                        return this.FechaCreacionField;
                    }
                    set {
                        this.FechaCreacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=62)]
                public string WAN {
                    get {
                        return this.WANField;
                    }
                    set {
                        this.WANField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=63)]
                public System.DateTime FechaReparacionCompletada {
                    get {
                        return this.FechaReparacionCompletadaField;
                    }
                    set {
                        this.FechaReparacionCompletadaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=64)]
                public string CostoEstimadoReparacion {
                    get {
                        return this.CostoEstimadoReparacionField;
                    }
                    set {
                        this.CostoEstimadoReparacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=65)]
                public string Registro {
                    get {
                        return this.RegistroField;
                    }
                    set {
                        this.RegistroField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=66)]
                public string SegundoApellidoAsegurado {
                    get {
                        return this.SegundoApellidoAseguradoField;
                    }
                    set {
                        this.SegundoApellidoAseguradoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=67)]
                public System.DateTime FechaInicioReparacion {
                    get {
                        return this.FechaInicioReparacionField;
                    }
                    set {
                        this.FechaInicioReparacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=68)]
                public string CoberturaGarantia {
                    get {
                        return this.CoberturaGarantiaField;
                    }
                    set {
                        this.CoberturaGarantiaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=69)]
                public string CodigoFasecolda {
                    get {
                        return this.CodigoFasecoldaField;
                    }
                    set {
                        this.CodigoFasecoldaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=70)]
                public BodyType.ImagenType Imagen {
                    get {
                        return this.ImagenField;
                    }
                    set {
                        this.ImagenField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=71)]
                public string TipoVehiculo {
                    get {
                        return this.TipoVehiculoField;
                    }
                    set {
                        this.TipoVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=72)]
                public string NumeroPuertas {
                    get {
                        return this.NumeroPuertasField;
                    }
                    set {
                        this.NumeroPuertasField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=73)]
                public string CodigoPintura {
                    get {
                        return this.CodigoPinturaField;
                    }
                    set {
                        this.CodigoPinturaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=74)]
                public string ColorVehiculo {
                    get {
                        return this.ColorVehiculoField;
                    }
                    set {
                        this.ColorVehiculoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=75)]
                public BodyType.TextosType Textos {
                    get {
                        return this.TextosField;
                    }
                    set {
                        this.TextosField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=76)]
                public BodyType.CamposDinamicosType CamposDinamicos {
                    get {
                        return this.CamposDinamicosField;
                    }
                    set {
                        this.CamposDinamicosField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=77)]
                public string ContenidoMensaje {
                    get {
                        return this.ContenidoMensajeField;
                    }
                    set {
                        this.ContenidoMensajeField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=78)]
                public string Garantia {
                    get {
                        return this.GarantiaField;
                    }
                    set {
                        this.GarantiaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=79)]
                public string TipoVisita {
                    get {
                        return this.TipoVisitaField;
                    }
                    set {
                        this.TipoVisitaField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=80)]
                public string NumeroSolicitud {
                    get {
                        return this.NumeroSolicitudField;
                    }
                    set {
                        this.NumeroSolicitudField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=81)]
                public bool PolizaPorRenovar {
                    get {
                        return this.PolizaPorRenovarField;
                    }
                    set {
                        this.PolizaPorRenovarField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=82)]
                public bool VIP {
                    get {
                        return this.VIPField;
                    }
                    set {
                        this.VIPField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=83)]
                public string Depreciacion {
                    get {
                        return this.DepreciacionField;
                    }
                    set {
                        this.DepreciacionField = value;
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.InputType.BodyType.ImagenType", Namespace="")]
                public class ImagenType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private string NombreArchivoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ComentarioField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string TamanoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private byte[] ContenidoField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string NombreArchivo {
                        get {
                            return this.NombreArchivoField;
                        }
                        set {
                            this.NombreArchivoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                    public string Comentario {
                        get {
                            return this.ComentarioField;
                        }
                        set {
                            this.ComentarioField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                    public string Tamano {
                        get {
                            return this.TamanoField;
                        }
                        set {
                            this.TamanoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                    public byte[] Contenido {
                        get {
                            return this.ContenidoField;
                        }
                        set {
                            this.ContenidoField = value;
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.InputType.BodyType.CodigosOpcionalesType", Namespace="", ItemName="CodigoOpcional")]
                public class CodigosOpcionalesType : System.Collections.Generic.List<OutputType.BodyType.DetalleExpedienteType.CodigosOpcionalesType.CodigoOpcionalType> {
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.InputType.BodyType.DireccionesType", Namespace="", ItemName="Direccion")]
                public class DireccionesType : System.Collections.Generic.List<OutputType.BodyType.DetalleExpedienteType.DireccionesType.DireccionType> {
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.InputType.BodyType.TextosType", Namespace="", ItemName="Texto")]
                public class TextosType : System.Collections.Generic.List<OutputType.BodyType.DetalleExpedienteType.TextosType.TextoType> {
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.InputType.BodyType.CamposDinamicosType", Namespace="", ItemName="CampoDinamico")]
                public class CamposDinamicosType : System.Collections.Generic.List<OutputType.BodyType.DetalleExpedienteType.CamposDinamicosType.CampoDinamicoType> {
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType", Namespace="")]
        public class OutputType : object, System.Runtime.Serialization.IExtensibleDataObject {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

            [System.Runtime.Serialization.OptionalField()]
            private OutputType.HeaderType HeaderField;
            
            [System.Runtime.Serialization.OptionalField()]
            private OutputType.BodyType BodyField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }

            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
            public OutputType.HeaderType Header {
                get {
                    return this.HeaderField;
                }
                set {
                    this.HeaderField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
            public OutputType.BodyType Body {
                get {
                    return this.BodyField;
                }
                set {
                    this.BodyField = value;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.HeaderType", Namespace="")]
            public class HeaderType : object, System.Runtime.Serialization.IExtensibleDataObject {
                
                [System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                [System.Runtime.Serialization.OptionalField()]
                private string UsuarioField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PasswordField;
                
                [System.Runtime.Serialization.OptionalField()]
                private HeaderType.OperacionType OperacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroCasoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string NumeroExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PlacasField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string VINField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string VIN2Field;
                
                [System.Runtime.Serialization.OptionalField()]
                private string EventoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string TransaccionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string WANField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string IDExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string IDAttachmentField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string FechaInicioField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string FechaFinalField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string CodigoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string MensajeField;

                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }

                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public string Usuario {
                    get {
                        return this.UsuarioField;
                    }
                    set {
                        this.UsuarioField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                public string Password {
                    get {
                        return this.PasswordField;
                    }
                    set {
                        this.PasswordField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(Order=2)]
                public OutputType.HeaderType.OperacionType Operacion {
                    get {
                        return this.OperacionField;
                    }
                    set {
                        this.OperacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                public string NumeroCaso {
                    get {
                        return this.NumeroCasoField;
                    }
                    set {
                        this.NumeroCasoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                public string NumeroExpediente {
                    get {
                        return this.NumeroExpedienteField;
                    }
                    set {
                        this.NumeroExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                public string Placas {
                    get {
                        return this.PlacasField;
                    }
                    set {
                        this.PlacasField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                public string VIN {
                    get {
                        return this.VINField;
                    }
                    set {
                        this.VINField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                public string VIN2 {
                    get {
                        return this.VIN2Field;
                    }
                    set {
                        this.VIN2Field = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                public string Evento {
                    get {
                        return this.EventoField;
                    }
                    set {
                        this.EventoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                public string Transaccion {
                    get {
                        return this.TransaccionField;
                    }
                    set {
                        this.TransaccionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                public string WAN {
                    get {
                        return this.WANField;
                    }
                    set {
                        this.WANField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                public string IDExpediente {
                    get {
                        return this.IDExpedienteField;
                    }
                    set {
                        this.IDExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                public string IDAttachment {
                    get {
                        return this.IDAttachmentField;
                    }
                    set {
                        this.IDAttachmentField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                public string FechaInicio {
                    get {
                        return this.FechaInicioField;
                    }
                    set {
                        this.FechaInicioField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=14)]
                public string FechaFinal {
                    get {
                        return this.FechaFinalField;
                    }
                    set {
                        this.FechaFinalField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=15)]
                public string Codigo {
                    get {
                        return this.CodigoField;
                    }
                    set {
                        this.CodigoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=16)]
                public string Mensaje {
                    get {
                        return this.MensajeField;
                    }
                    set {
                        this.MensajeField = value;
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.HeaderType.OperacionType", Namespace="")]
                public enum OperacionType {
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    BusquedaExpediente,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DetalleExpediente,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ListadoAttachment,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DetalleAttachment,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DetalleInpart,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ListadoEventos,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DetalleValuacion,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    EstatusInpart,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ResumenProveedorInpart,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ConsultaTalleres,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    NotificacionesErroneas,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    SalvamentoChecklist,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DescargaReporte,
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType", Namespace="")]
            public class BodyType : object, System.Runtime.Serialization.IExtensibleDataObject {
                
                [System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                [System.Runtime.Serialization.OptionalField()]
                private BodyType.BusquedaExpedienteType BusquedaExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.DetalleExpedienteType DetalleExpedienteField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ListadoAttachmentType ListadoAttachmentField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.DetalleAttachmentType DetalleAttachmentField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.DetalleInpartType DetalleInpartField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ListadoEventosType ListadoEventosField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ValuacionType ValuacionField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.EstatusInpartType EstatusInpartField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ResumenProveedorInpartType ResumenProveedorInpartField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ConsultaTalleresType ConsultaTalleresField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.NotificacionesType NotificacionesField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.SalvamentoType SalvamentoField;
                
                [System.Runtime.Serialization.OptionalField()]
                private BodyType.ReporteType ReporteField;

                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }

                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public BodyType.BusquedaExpedienteType BusquedaExpediente {
                    get {
                        return this.BusquedaExpedienteField;
                    }
                    set {
                        this.BusquedaExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public BodyType.DetalleExpedienteType DetalleExpediente {
                    get {
                        return this.DetalleExpedienteField;
                    }
                    set {
                        this.DetalleExpedienteField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                public BodyType.ListadoAttachmentType ListadoAttachment {
                    get {
                        return this.ListadoAttachmentField;
                    }
                    set {
                        this.ListadoAttachmentField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                public BodyType.DetalleAttachmentType DetalleAttachment {
                    get {
                        return this.DetalleAttachmentField;
                    }
                    set {
                        this.DetalleAttachmentField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                public BodyType.DetalleInpartType DetalleInpart {
                    get {
                        return this.DetalleInpartField;
                    }
                    set {
                        this.DetalleInpartField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                public BodyType.ListadoEventosType ListadoEventos {
                    get {
                        return this.ListadoEventosField;
                    }
                    set {
                        this.ListadoEventosField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                public BodyType.ValuacionType Valuacion {
                    get {
                        return this.ValuacionField;
                    }
                    set {
                        this.ValuacionField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                public BodyType.EstatusInpartType EstatusInpart {
                    get {
                        return this.EstatusInpartField;
                    }
                    set {
                        this.EstatusInpartField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                public BodyType.ResumenProveedorInpartType ResumenProveedorInpart {
                    get {
                        return this.ResumenProveedorInpartField;
                    }
                    set {
                        this.ResumenProveedorInpartField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                public BodyType.ConsultaTalleresType ConsultaTalleres {
                    get {
                        return this.ConsultaTalleresField;
                    }
                    set {
                        this.ConsultaTalleresField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                public BodyType.NotificacionesType Notificaciones {
                    get {
                        return this.NotificacionesField;
                    }
                    set {
                        this.NotificacionesField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                public BodyType.SalvamentoType Salvamento {
                    get {
                        return this.SalvamentoField;
                    }
                    set {
                        this.SalvamentoField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                public BodyType.ReporteType Reporte {
                    get {
                        return this.ReporteField;
                    }
                    set {
                        this.ReporteField = value;
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.BusquedaExpedienteType", Namespace="")]
                public class BusquedaExpedienteType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private BusquedaExpedienteType.ExpedientesType ExpedientesField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public BusquedaExpedienteType.ExpedientesType Expedientes {
                        get {
                            return this.ExpedientesField;
                        }
                        set {
                            this.ExpedientesField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.BusquedaExpedienteType.ExpedientesType", Namespace="", ItemName="Expediente")]
                    public class ExpedientesType : System.Collections.Generic.List<ListadoEventosType.ExpedientesType.ExpedienteType> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType", Namespace="")]
                public class DetalleExpedienteType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.DatosGeneralesType DatosGeneralesField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.DireccionesType DireccionesField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.DatosVehiculoType DatosVehiculoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.OpcionesCalculoType OpcionesCalculoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.OperacionesPinturaType OperacionesPinturaField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.OperacionesManoObraType OperacionesManoObraField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.PiezasType PiezasField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.CodigosOpcionalesType CodigosOpcionalesField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.CodigosEquipoType CodigosEquipoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.TotalesPinturaType TotalesPinturaField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.TotalesType TotalesField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.CalmeZasType CalmeZasField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.TextosType TextosField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleExpedienteType.CamposDinamicosType CamposDinamicosField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public DetalleExpedienteType.DatosGeneralesType DatosGenerales {
                        get {
                            return this.DatosGeneralesField;
                        }
                        set {
                            this.DatosGeneralesField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public DetalleExpedienteType.DireccionesType Direcciones {
                        get {
                            return this.DireccionesField;
                        }
                        set {
                            this.DireccionesField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                    public DetalleExpedienteType.DatosVehiculoType DatosVehiculo {
                        get {
                            return this.DatosVehiculoField;
                        }
                        set {
                            this.DatosVehiculoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                    public DetalleExpedienteType.OpcionesCalculoType OpcionesCalculo {
                        get {
                            return this.OpcionesCalculoField;
                        }
                        set {
                            this.OpcionesCalculoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                    public DetalleExpedienteType.OperacionesPinturaType OperacionesPintura {
                        get {
                            return this.OperacionesPinturaField;
                        }
                        set {
                            this.OperacionesPinturaField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                    public DetalleExpedienteType.OperacionesManoObraType OperacionesManoObra {
                        get {
                            return this.OperacionesManoObraField;
                        }
                        set {
                            this.OperacionesManoObraField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                    public DetalleExpedienteType.PiezasType Piezas {
                        get {
                            return this.PiezasField;
                        }
                        set {
                            this.PiezasField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                    public DetalleExpedienteType.CodigosOpcionalesType CodigosOpcionales {
                        get {
                            return this.CodigosOpcionalesField;
                        }
                        set {
                            this.CodigosOpcionalesField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                    public DetalleExpedienteType.CodigosEquipoType CodigosEquipo {
                        get {
                            return this.CodigosEquipoField;
                        }
                        set {
                            this.CodigosEquipoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                    public DetalleExpedienteType.TotalesPinturaType TotalesPintura {
                        get {
                            return this.TotalesPinturaField;
                        }
                        set {
                            this.TotalesPinturaField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                    public DetalleExpedienteType.TotalesType Totales {
                        get {
                            return this.TotalesField;
                        }
                        set {
                            this.TotalesField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                    public DetalleExpedienteType.CalmeZasType CalmeZas {
                        get {
                            return this.CalmeZasField;
                        }
                        set {
                            this.CalmeZasField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                    public DetalleExpedienteType.TextosType Textos {
                        get {
                            return this.TextosField;
                        }
                        set {
                            this.TextosField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                    public DetalleExpedienteType.CamposDinamicosType CamposDinamicos {
                        get {
                            return this.CamposDinamicosField;
                        }
                        set {
                            this.CamposDinamicosField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.DatosGeneralesType" +
                        "", Namespace="")]
                    public class DatosGeneralesType : object, System.Runtime.Serialization.IExtensibleDataObject {
                        
                        [System.NonSerializedAttribute()]
                        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                        [System.Runtime.Serialization.OptionalField()]
                        private string IDExpedienteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NumeroCasoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NumeroExpedienteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string WANField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaCreacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaUltimaActualizacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaAccidenteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaIngresoTallerField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaEvaluacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaEnvioAutorizacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaAutorizacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string EstatusAutorizacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string AutorizadoPorField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoUsuarioAutorizacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaRechazoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaPromesaEntregaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string Admin1Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string Admin2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string Admin3Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string Admin4Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PolizaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string EndosoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NombreAseguradoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ApellidoAseguradoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string DescripcionAccidenteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NumeroSerialField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string AdministradorExpedienteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TelefonoContactoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string AnioFabricacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaAsignacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaPrimerContactoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TipoCasoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ValorComercialField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string DeducibleField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string DeduciblePorcentajeField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string DeducibleMinimoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string OdometroField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ReferenciaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CantidadAseguradaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ValorAdquisicionVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ContrarioField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TallerField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CondicionesGeneralesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string LocalidadField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaExpiracionPolizaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaEmisionPolizaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CreadoPorField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaInspeccionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TipoExpedienteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CausaAccidenteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ValorActualCompraField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ValorSalvamentoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NumeroMotorVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string AnioPolizaVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TipoMotorVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CajaVelocidadesVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaReparacionAsignadaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private System.DateTime FechaReparacionCompletadaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CostoEstimadoReparacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string RegistroField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string SegundoApellidoAseguradoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaInicioReparacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoTallerField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CoberturaGarantiaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoFasecoldaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string DanosPreviosField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MotivoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string JustificativaField;

                        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                            get {
                                return this.extensionDataField;
                            }
                            set {
                                this.extensionDataField = value;
                            }
                        }

                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string IDExpediente {
                            get {
                                return this.IDExpedienteField;
                            }
                            set {
                                this.IDExpedienteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string NumeroCaso {
                            get {
                                return this.NumeroCasoField;
                            }
                            set {
                                this.NumeroCasoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string NumeroExpediente {
                            get {
                                return this.NumeroExpedienteField;
                            }
                            set {
                                this.NumeroExpedienteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string WAN {
                            get {
                                return this.WANField;
                            }
                            set {
                                this.WANField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                        public string FechaCreacion {
                            get {
                                return this.FechaCreacionField;
                            }
                            set {
                                this.FechaCreacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                        public string FechaUltimaActualizacion {
                            get {
                                return this.FechaUltimaActualizacionField;
                            }
                            set {
                                this.FechaUltimaActualizacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                        public string FechaAccidente {
                            get {
                                return this.FechaAccidenteField;
                            }
                            set {
                                this.FechaAccidenteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                        public string FechaIngresoTaller {
                            get {
                                return this.FechaIngresoTallerField;
                            }
                            set {
                                this.FechaIngresoTallerField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                        public string FechaEvaluacion {
                            get {
                                return this.FechaEvaluacionField;
                            }
                            set {
                                this.FechaEvaluacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                        public string FechaEnvioAutorizacion {
                            get {
                                return this.FechaEnvioAutorizacionField;
                            }
                            set {
                                this.FechaEnvioAutorizacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                        public string FechaAutorizacion {
                            get {
                                return this.FechaAutorizacionField;
                            }
                            set {
                                this.FechaAutorizacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                        public string EstatusAutorizacion {
                            get {
                                return this.EstatusAutorizacionField;
                            }
                            set {
                                this.EstatusAutorizacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                        public string AutorizadoPor {
                            get {
                                return this.AutorizadoPorField;
                            }
                            set {
                                this.AutorizadoPorField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                        public string CodigoUsuarioAutorizacion {
                            get {
                                return this.CodigoUsuarioAutorizacionField;
                            }
                            set {
                                this.CodigoUsuarioAutorizacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=14)]
                        public string FechaRechazo {
                            get {
                                return this.FechaRechazoField;
                            }
                            set {
                                this.FechaRechazoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=15)]
                        public string FechaPromesaEntrega {
                            get {
                                return this.FechaPromesaEntregaField;
                            }
                            set {
                                this.FechaPromesaEntregaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=16)]
                        public string Admin1 {
                            get {
                                return this.Admin1Field;
                            }
                            set {
                                this.Admin1Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=17)]
                        public string Admin2 {
                            get {
                                return this.Admin2Field;
                            }
                            set {
                                this.Admin2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=18)]
                        public string Admin3 {
                            get {
                                return this.Admin3Field;
                            }
                            set {
                                this.Admin3Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=19)]
                        public string Admin4 {
                            get {
                                return this.Admin4Field;
                            }
                            set {
                                this.Admin4Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=20)]
                        public string Poliza {
                            get {
                                return this.PolizaField;
                            }
                            set {
                                this.PolizaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=21)]
                        public string Endoso {
                            get {
                                return this.EndosoField;
                            }
                            set {
                                this.EndosoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=22)]
                        public string NombreAsegurado {
                            get {
                                return this.NombreAseguradoField;
                            }
                            set {
                                this.NombreAseguradoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=23)]
                        public string ApellidoAsegurado {
                            get {
                                return this.ApellidoAseguradoField;
                            }
                            set {
                                this.ApellidoAseguradoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=24)]
                        public string DescripcionAccidente {
                            get {
                                return this.DescripcionAccidenteField;
                            }
                            set {
                                this.DescripcionAccidenteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=25)]
                        public string NumeroSerial {
                            get {
                                return this.NumeroSerialField;
                            }
                            set {
                                this.NumeroSerialField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=26)]
                        public string AdministradorExpediente {
                            get {
                                return this.AdministradorExpedienteField;
                            }
                            set {
                                this.AdministradorExpedienteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=27)]
                        public string TelefonoContacto {
                            get {
                                return this.TelefonoContactoField;
                            }
                            set {
                                this.TelefonoContactoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=28)]
                        public string AnioFabricacion {
                            get {
                                return this.AnioFabricacionField;
                            }
                            set {
                                this.AnioFabricacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=29)]
                        public System.DateTime FechaAsignacion {
                            get {
                                return this.FechaAsignacionField;
                            }
                            set {
                                this.FechaAsignacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=30)]
                        public System.DateTime FechaPrimerContacto {
                            get {
                                return this.FechaPrimerContactoField;
                            }
                            set {
                                this.FechaPrimerContactoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=31)]
                        public string TipoCaso {
                            get {
                                return this.TipoCasoField;
                            }
                            set {
                                this.TipoCasoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=32)]
                        public string ValorComercial {
                            get {
                                return this.ValorComercialField;
                            }
                            set {
                                this.ValorComercialField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=33)]
                        public string Deducible {
                            get {
                                return this.DeducibleField;
                            }
                            set {
                                this.DeducibleField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=34)]
                        public string DeduciblePorcentaje {
                            get {
                                return this.DeduciblePorcentajeField;
                            }
                            set {
                                this.DeduciblePorcentajeField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=35)]
                        public string DeducibleMinimo {
                            get {
                                return this.DeducibleMinimoField;
                            }
                            set {
                                this.DeducibleMinimoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=36)]
                        public string Odometro {
                            get {
                                return this.OdometroField;
                            }
                            set {
                                this.OdometroField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=37)]
                        public string Referencia {
                            get {
                                return this.ReferenciaField;
                            }
                            set {
                                this.ReferenciaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=38)]
                        public string CantidadAsegurada {
                            get {
                                return this.CantidadAseguradaField;
                            }
                            set {
                                this.CantidadAseguradaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=39)]
                        public string ValorAdquisicionVehiculo {
                            get {
                                return this.ValorAdquisicionVehiculoField;
                            }
                            set {
                                this.ValorAdquisicionVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=40)]
                        public string Contrario {
                            get {
                                return this.ContrarioField;
                            }
                            set {
                                this.ContrarioField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=41)]
                        public string Taller {
                            get {
                                return this.TallerField;
                            }
                            set {
                                this.TallerField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=42)]
                        public string CondicionesGenerales {
                            get {
                                return this.CondicionesGeneralesField;
                            }
                            set {
                                this.CondicionesGeneralesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=43)]
                        public string Localidad {
                            get {
                                return this.LocalidadField;
                            }
                            set {
                                this.LocalidadField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=44)]
                        public System.DateTime FechaExpiracionPoliza {
                            get {
                                return this.FechaExpiracionPolizaField;
                            }
                            set {
                                this.FechaExpiracionPolizaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=45)]
                        public System.DateTime FechaEmisionPoliza {
                            get {
                                return this.FechaEmisionPolizaField;
                            }
                            set {
                                this.FechaEmisionPolizaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=46)]
                        public string CreadoPor {
                            get {
                                return this.CreadoPorField;
                            }
                            set {
                                this.CreadoPorField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=47)]
                        public System.DateTime FechaInspeccion {
                            get {
                                return this.FechaInspeccionField;
                            }
                            set {
                                this.FechaInspeccionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=48)]
                        public string TipoExpediente {
                            get {
                                return this.TipoExpedienteField;
                            }
                            set {
                                this.TipoExpedienteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=49)]
                        public string CausaAccidente {
                            get {
                                return this.CausaAccidenteField;
                            }
                            set {
                                this.CausaAccidenteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=50)]
                        public string ValorActualCompra {
                            get {
                                return this.ValorActualCompraField;
                            }
                            set {
                                this.ValorActualCompraField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=51)]
                        public string ValorSalvamento {
                            get {
                                return this.ValorSalvamentoField;
                            }
                            set {
                                this.ValorSalvamentoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=52)]
                        public string NumeroMotorVehiculo {
                            get {
                                return this.NumeroMotorVehiculoField;
                            }
                            set {
                                this.NumeroMotorVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=53)]
                        public string AnioPolizaVehiculo {
                            get {
                                return this.AnioPolizaVehiculoField;
                            }
                            set {
                                this.AnioPolizaVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=54)]
                        public string TipoMotorVehiculo {
                            get {
                                return this.TipoMotorVehiculoField;
                            }
                            set {
                                this.TipoMotorVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=55)]
                        public string CajaVelocidadesVehiculo {
                            get {
                                return this.CajaVelocidadesVehiculoField;
                            }
                            set {
                                this.CajaVelocidadesVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=56)]
                        public System.DateTime FechaReparacionAsignada {
                            get {
                                return this.FechaReparacionAsignadaField;
                            }
                            set {
                                this.FechaReparacionAsignadaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(Order=57)]
                        public System.DateTime FechaReparacionCompletada {
                            get {
                                return this.FechaReparacionCompletadaField;
                            }
                            set {
                                this.FechaReparacionCompletadaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=58)]
                        public string CostoEstimadoReparacion {
                            get {
                                return this.CostoEstimadoReparacionField;
                            }
                            set {
                                this.CostoEstimadoReparacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=59)]
                        public string Registro {
                            get {
                                return this.RegistroField;
                            }
                            set {
                                this.RegistroField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=60)]
                        public string SegundoApellidoAsegurado {
                            get {
                                return this.SegundoApellidoAseguradoField;
                            }
                            set {
                                this.SegundoApellidoAseguradoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=61)]
                        public string FechaInicioReparacion {
                            get {
                                return this.FechaInicioReparacionField;
                            }
                            set {
                                this.FechaInicioReparacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=62)]
                        public string CodigoTaller {
                            get {
                                return this.CodigoTallerField;
                            }
                            set {
                                this.CodigoTallerField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=63)]
                        public string CoberturaGarantia {
                            get {
                                return this.CoberturaGarantiaField;
                            }
                            set {
                                this.CoberturaGarantiaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=64)]
                        public string CodigoFasecolda {
                            get {
                                return this.CodigoFasecoldaField;
                            }
                            set {
                                this.CodigoFasecoldaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=65)]
                        public string DanosPrevios {
                            get {
                                return this.DanosPreviosField;
                            }
                            set {
                                this.DanosPreviosField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=66)]
                        public string Motivo {
                            get {
                                return this.MotivoField;
                            }
                            set {
                                this.MotivoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=67)]
                        public string Justificativa {
                            get {
                                return this.JustificativaField;
                            }
                            set {
                                this.JustificativaField = value;
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.DatosVehiculoType" +
                        "", Namespace="")]
                    public class DatosVehiculoType : object, System.Runtime.Serialization.IExtensibleDataObject {
                        
                        [System.NonSerializedAttribute()]
                        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoFabricanteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoVersionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FabricanteField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ModeloField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string VersionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigosEquipoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TipoVehiculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string NumeroPuertasField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CodigoPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string ColorVehiculoField;

                        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                            get {
                                return this.extensionDataField;
                            }
                            set {
                                this.extensionDataField = value;
                            }
                        }

                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string CodigoFabricante {
                            get {
                                return this.CodigoFabricanteField;
                            }
                            set {
                                this.CodigoFabricanteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string CodigoVersion {
                            get {
                                return this.CodigoVersionField;
                            }
                            set {
                                this.CodigoVersionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string Fabricante {
                            get {
                                return this.FabricanteField;
                            }
                            set {
                                this.FabricanteField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string Modelo {
                            get {
                                return this.ModeloField;
                            }
                            set {
                                this.ModeloField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string Version {
                            get {
                                return this.VersionField;
                            }
                            set {
                                this.VersionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                        public string CodigosEquipo {
                            get {
                                return this.CodigosEquipoField;
                            }
                            set {
                                this.CodigosEquipoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                        public string TipoVehiculo {
                            get {
                                return this.TipoVehiculoField;
                            }
                            set {
                                this.TipoVehiculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                        public string NumeroPuertas {
                            get {
                                return this.NumeroPuertasField;
                            }
                            set {
                                this.NumeroPuertasField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                        public string CodigoPintura {
                            get {
                                return this.CodigoPinturaField;
                            }
                            set {
                                this.CodigoPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                        public string ColorVehiculo {
                            get {
                                return this.ColorVehiculoField;
                            }
                            set {
                                this.ColorVehiculoField = value;
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.OpcionesCalculoT" +
                        "ype", Namespace="")]
                    public class OpcionesCalculoType : object, System.Runtime.Serialization.IExtensibleDataObject {
                        
                        [System.NonSerializedAttribute()]
                        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                        [System.Runtime.Serialization.OptionalField()]
                        private string UTProteccionAnticorrosion1Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTProteccionAnticorrosion2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra1Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra3Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra4Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra5Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTAlineacionVisualField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TiempoBaseNoPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TiempoBasePinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TipoPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaListaPreciosField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string FechaCalculoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaTiempoBasePinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaMecanicaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaCarroceriaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaManoObra2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaManoObra3Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaManoObra4Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaManoObra5Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TarifaManoObra6Field;

                        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                            get {
                                return this.extensionDataField;
                            }
                            set {
                                this.extensionDataField = value;
                            }
                        }

                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string UTProteccionAnticorrosion1 {
                            get {
                                return this.UTProteccionAnticorrosion1Field;
                            }
                            set {
                                this.UTProteccionAnticorrosion1Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string UTProteccionAnticorrosion2 {
                            get {
                                return this.UTProteccionAnticorrosion2Field;
                            }
                            set {
                                this.UTProteccionAnticorrosion2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                        public string UTManoObra1 {
                            get {
                                return this.UTManoObra1Field;
                            }
                            set {
                                this.UTManoObra1Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                        public string UTManoObra2 {
                            get {
                                return this.UTManoObra2Field;
                            }
                            set {
                                this.UTManoObra2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                        public string UTManoObra3 {
                            get {
                                return this.UTManoObra3Field;
                            }
                            set {
                                this.UTManoObra3Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                        public string UTManoObra4 {
                            get {
                                return this.UTManoObra4Field;
                            }
                            set {
                                this.UTManoObra4Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                        public string UTManoObra5 {
                            get {
                                return this.UTManoObra5Field;
                            }
                            set {
                                this.UTManoObra5Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                        public string UTAlineacionVisual {
                            get {
                                return this.UTAlineacionVisualField;
                            }
                            set {
                                this.UTAlineacionVisualField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                        public string TiempoBaseNoPintura {
                            get {
                                return this.TiempoBaseNoPinturaField;
                            }
                            set {
                                this.TiempoBaseNoPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                        public string TiempoBasePintura {
                            get {
                                return this.TiempoBasePinturaField;
                            }
                            set {
                                this.TiempoBasePinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                        public string TipoPintura {
                            get {
                                return this.TipoPinturaField;
                            }
                            set {
                                this.TipoPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                        public string FechaListaPrecios {
                            get {
                                return this.FechaListaPreciosField;
                            }
                            set {
                                this.FechaListaPreciosField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                        public string FechaCalculo {
                            get {
                                return this.FechaCalculoField;
                            }
                            set {
                                this.FechaCalculoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                        public string TarifaTiempoBasePintura {
                            get {
                                return this.TarifaTiempoBasePinturaField;
                            }
                            set {
                                this.TarifaTiempoBasePinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=14)]
                        public string TarifaMecanica {
                            get {
                                return this.TarifaMecanicaField;
                            }
                            set {
                                this.TarifaMecanicaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=15)]
                        public string TarifaPintura {
                            get {
                                return this.TarifaPinturaField;
                            }
                            set {
                                this.TarifaPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=16)]
                        public string TarifaCarroceria {
                            get {
                                return this.TarifaCarroceriaField;
                            }
                            set {
                                this.TarifaCarroceriaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=17)]
                        public string TarifaManoObra2 {
                            get {
                                return this.TarifaManoObra2Field;
                            }
                            set {
                                this.TarifaManoObra2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=18)]
                        public string TarifaManoObra3 {
                            get {
                                return this.TarifaManoObra3Field;
                            }
                            set {
                                this.TarifaManoObra3Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=19)]
                        public string TarifaManoObra4 {
                            get {
                                return this.TarifaManoObra4Field;
                            }
                            set {
                                this.TarifaManoObra4Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=20)]
                        public string TarifaManoObra5 {
                            get {
                                return this.TarifaManoObra5Field;
                            }
                            set {
                                this.TarifaManoObra5Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=21)]
                        public string TarifaManoObra6 {
                            get {
                                return this.TarifaManoObra6Field;
                            }
                            set {
                                this.TarifaManoObra6Field = value;
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.TotalesPinturaTy" +
                        "pe", Namespace="")]
                    public class TotalesPinturaType : object, System.Runtime.Serialization.IExtensibleDataObject {
                        
                        [System.NonSerializedAttribute()]
                        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoFijoManoObraPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoConstanteMaterialMetalField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoConstanteMaterialPlasticoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoMaterialesPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObraPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTPartesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObraPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalManoObraPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalPinturaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string TotalUTPinturaField;

                        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                            get {
                                return this.extensionDataField;
                            }
                            set {
                                this.extensionDataField = value;
                            }
                        }

                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string MontoFijoManoObraPintura {
                            get {
                                return this.MontoFijoManoObraPinturaField;
                            }
                            set {
                                this.MontoFijoManoObraPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                        public string MontoConstanteMaterialMetal {
                            get {
                                return this.MontoConstanteMaterialMetalField;
                            }
                            set {
                                this.MontoConstanteMaterialMetalField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                        public string MontoConstanteMaterialPlastico {
                            get {
                                return this.MontoConstanteMaterialPlasticoField;
                            }
                            set {
                                this.MontoConstanteMaterialPlasticoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                        public string MontoMaterialesPintura {
                            get {
                                return this.MontoMaterialesPinturaField;
                            }
                            set {
                                this.MontoMaterialesPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                        public string UTPintura {
                            get {
                                return this.UTPinturaField;
                            }
                            set {
                                this.UTPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                        public string UTManoObraPintura {
                            get {
                                return this.UTManoObraPinturaField;
                            }
                            set {
                                this.UTManoObraPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                        public string UTPartes {
                            get {
                                return this.UTPartesField;
                            }
                            set {
                                this.UTPartesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                        public string MontoManoObraPintura {
                            get {
                                return this.MontoManoObraPinturaField;
                            }
                            set {
                                this.MontoManoObraPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                        public string MontoTotalManoObraPintura {
                            get {
                                return this.MontoTotalManoObraPinturaField;
                            }
                            set {
                                this.MontoTotalManoObraPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                        public string MontoTotalPintura {
                            get {
                                return this.MontoTotalPinturaField;
                            }
                            set {
                                this.MontoTotalPinturaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                        public string TotalUTPintura {
                            get {
                                return this.TotalUTPinturaField;
                            }
                            set {
                                this.TotalUTPinturaField = value;
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.TotalesType", Namespace="")]
                    public class TotalesType : object, System.Runtime.Serialization.IExtensibleDataObject {
                        
                        [System.NonSerializedAttribute()]
                        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoProteccionAnticorrosion1Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoProteccionAnticorrosion2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoDescuentoDespuesIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PorcentajeDescuentoDespuesIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoDescuentoAntesIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PorcentajeDescuentoAntesIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoDescuentoPrepagoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PorcentajeDescuentoPrepagoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoDescuentoPostpagoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PorcentajeDescuentoPostpagoField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CostoIntermedioReparacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MaterialIREField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObra2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObra3Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObra4Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObra5Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObra6Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoManoObraPanelMecanicaField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra1Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra2Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra3Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra4Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra5Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string UTManoObra6Field;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoDecrementoManoObraField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoIncrementoManoObraField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoPartesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string AhorroPartesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoCostoReparacionField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string CostoReparacionConIVAAntesDeduccionesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalAdicionalField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalExtraField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalManoObraField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoTotalPartesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoIVAAntesDeduccionesField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoAlineacionVisualField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string MontoIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string PorcentajeIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string GranTotalSinIVAField;
                        
                        [System.Runtime.Serialization.OptionalField()]
                        private string GranTotalConIVAField;

                        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                            get {
                                return this.extensionDataField;
                            }
                            set {
                                this.extensionDataField = value;
                            }
                        }

                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string MontoProteccionAnticorrosion1 {
                            get {
                                return this.MontoProteccionAnticorrosion1Field;
                            }
                            set {
                                this.MontoProteccionAnticorrosion1Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                        public string MontoProteccionAnticorrosion2 {
                            get {
                                return this.MontoProteccionAnticorrosion2Field;
                            }
                            set {
                                this.MontoProteccionAnticorrosion2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                        public string MontoDescuentoDespuesIVA {
                            get {
                                return this.MontoDescuentoDespuesIVAField;
                            }
                            set {
                                this.MontoDescuentoDespuesIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                        public string PorcentajeDescuentoDespuesIVA {
                            get {
                                return this.PorcentajeDescuentoDespuesIVAField;
                            }
                            set {
                                this.PorcentajeDescuentoDespuesIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                        public string MontoDescuentoAntesIVA {
                            get {
                                return this.MontoDescuentoAntesIVAField;
                            }
                            set {
                                this.MontoDescuentoAntesIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                        public string PorcentajeDescuentoAntesIVA {
                            get {
                                return this.PorcentajeDescuentoAntesIVAField;
                            }
                            set {
                                this.PorcentajeDescuentoAntesIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                        public string MontoDescuentoPrepago {
                            get {
                                return this.MontoDescuentoPrepagoField;
                            }
                            set {
                                this.MontoDescuentoPrepagoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                        public string PorcentajeDescuentoPrepago {
                            get {
                                return this.PorcentajeDescuentoPrepagoField;
                            }
                            set {
                                this.PorcentajeDescuentoPrepagoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                        public string MontoDescuentoPostpago {
                            get {
                                return this.MontoDescuentoPostpagoField;
                            }
                            set {
                                this.MontoDescuentoPostpagoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                        public string PorcentajeDescuentoPostpago {
                            get {
                                return this.PorcentajeDescuentoPostpagoField;
                            }
                            set {
                                this.PorcentajeDescuentoPostpagoField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                        public string CostoIntermedioReparacion {
                            get {
                                return this.CostoIntermedioReparacionField;
                            }
                            set {
                                this.CostoIntermedioReparacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                        public string MaterialIRE {
                            get {
                                return this.MaterialIREField;
                            }
                            set {
                                this.MaterialIREField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                        public string MontoManoObra2 {
                            get {
                                return this.MontoManoObra2Field;
                            }
                            set {
                                this.MontoManoObra2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                        public string MontoManoObra3 {
                            get {
                                return this.MontoManoObra3Field;
                            }
                            set {
                                this.MontoManoObra3Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=14)]
                        public string MontoManoObra4 {
                            get {
                                return this.MontoManoObra4Field;
                            }
                            set {
                                this.MontoManoObra4Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=15)]
                        public string MontoManoObra5 {
                            get {
                                return this.MontoManoObra5Field;
                            }
                            set {
                                this.MontoManoObra5Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=16)]
                        public string MontoManoObra6 {
                            get {
                                return this.MontoManoObra6Field;
                            }
                            set {
                                this.MontoManoObra6Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=17)]
                        public string MontoManoObraPanelMecanica {
                            get {
                                return this.MontoManoObraPanelMecanicaField;
                            }
                            set {
                                this.MontoManoObraPanelMecanicaField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=18)]
                        public string UTManoObra1 {
                            get {
                                return this.UTManoObra1Field;
                            }
                            set {
                                this.UTManoObra1Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=19)]
                        public string UTManoObra2 {
                            get {
                                return this.UTManoObra2Field;
                            }
                            set {
                                this.UTManoObra2Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=20)]
                        public string UTManoObra3 {
                            get {
                                return this.UTManoObra3Field;
                            }
                            set {
                                this.UTManoObra3Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=21)]
                        public string UTManoObra4 {
                            get {
                                return this.UTManoObra4Field;
                            }
                            set {
                                this.UTManoObra4Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=22)]
                        public string UTManoObra5 {
                            get {
                                return this.UTManoObra5Field;
                            }
                            set {
                                this.UTManoObra5Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=23)]
                        public string UTManoObra6 {
                            get {
                                return this.UTManoObra6Field;
                            }
                            set {
                                this.UTManoObra6Field = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=24)]
                        public string MontoDecrementoManoObra {
                            get {
                                return this.MontoDecrementoManoObraField;
                            }
                            set {
                                this.MontoDecrementoManoObraField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=25)]
                        public string MontoIncrementoManoObra {
                            get {
                                return this.MontoIncrementoManoObraField;
                            }
                            set {
                                this.MontoIncrementoManoObraField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=26)]
                        public string MontoPartes {
                            get {
                                return this.MontoPartesField;
                            }
                            set {
                                this.MontoPartesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=27)]
                        public string AhorroPartes {
                            get {
                                return this.AhorroPartesField;
                            }
                            set {
                                this.AhorroPartesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=28)]
                        public string MontoCostoReparacion {
                            get {
                                return this.MontoCostoReparacionField;
                            }
                            set {
                                this.MontoCostoReparacionField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=29)]
                        public string CostoReparacionConIVAAntesDeducciones {
                            get {
                                return this.CostoReparacionConIVAAntesDeduccionesField;
                            }
                            set {
                                this.CostoReparacionConIVAAntesDeduccionesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=30)]
                        public string MontoTotalAdicional {
                            get {
                                return this.MontoTotalAdicionalField;
                            }
                            set {
                                this.MontoTotalAdicionalField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=31)]
                        public string MontoTotalExtra {
                            get {
                                return this.MontoTotalExtraField;
                            }
                            set {
                                this.MontoTotalExtraField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=32)]
                        public string MontoTotalManoObra {
                            get {
                                return this.MontoTotalManoObraField;
                            }
                            set {
                                this.MontoTotalManoObraField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=33)]
                        public string MontoTotalPartes {
                            get {
                                return this.MontoTotalPartesField;
                            }
                            set {
                                this.MontoTotalPartesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=34)]
                        public string MontoIVAAntesDeducciones {
                            get {
                                return this.MontoIVAAntesDeduccionesField;
                            }
                            set {
                                this.MontoIVAAntesDeduccionesField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=35)]
                        public string MontoAlineacionVisual {
                            get {
                                return this.MontoAlineacionVisualField;
                            }
                            set {
                                this.MontoAlineacionVisualField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=36)]
                        public string MontoIVA {
                            get {
                                return this.MontoIVAField;
                            }
                            set {
                                this.MontoIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=37)]
                        public string PorcentajeIVA {
                            get {
                                return this.PorcentajeIVAField;
                            }
                            set {
                                this.PorcentajeIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=38)]
                        public string GranTotalSinIVA {
                            get {
                                return this.GranTotalSinIVAField;
                            }
                            set {
                                this.GranTotalSinIVAField = value;
                            }
                        }
                        
                        [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=39)]
                        public string GranTotalConIVA {
                            get {
                                return this.GranTotalConIVAField;
                            }
                            set {
                                this.GranTotalConIVAField = value;
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.DireccionesType" +
                        "", Namespace="", ItemName="Direccion")]
                    public class DireccionesType : System.Collections.Generic.List<DireccionesType.DireccionType> {
                        
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                        [System.SerializableAttribute()]
                        [System.Diagnostics.DebuggerStepThroughAttribute()]
                        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.DireccionesType.Di" +
                            "reccionType", Namespace="")]
                        public class DireccionType : object, System.Runtime.Serialization.IExtensibleDataObject {
                            
                            [System.NonSerializedAttribute()]
                            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                            [System.Runtime.Serialization.OptionalField()]
                            private string TituloField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string NombreField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string PrimerApellidoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string SegundoApellidoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string Linea1Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string Linea2Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string Linea3Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string Linea4Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string EMail1Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string EMail2Field;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string CodigoPostalField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TelefonoHogarField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string FaxField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TelefonoOficinaField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TelefonoMovilField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TelefonoOtroField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string CertificadoLegalField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string ComentariosField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TipoContactoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string CodigoIntegracionField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string FechaNacimientoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string SexoField;

                            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                                get {
                                    return this.extensionDataField;
                                }
                                set {
                                    this.extensionDataField = value;
                                }
                            }

                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Titulo {
                                get {
                                    return this.TituloField;
                                }
                                set {
                                    this.TituloField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                            public string Nombre {
                                get {
                                    return this.NombreField;
                                }
                                set {
                                    this.NombreField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                            public string PrimerApellido {
                                get {
                                    return this.PrimerApellidoField;
                                }
                                set {
                                    this.PrimerApellidoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                            public string SegundoApellido {
                                get {
                                    return this.SegundoApellidoField;
                                }
                                set {
                                    this.SegundoApellidoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                            public string Linea1 {
                                get {
                                    return this.Linea1Field;
                                }
                                set {
                                    this.Linea1Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                            public string Linea2 {
                                get {
                                    return this.Linea2Field;
                                }
                                set {
                                    this.Linea2Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                            public string Linea3 {
                                get {
                                    return this.Linea3Field;
                                }
                                set {
                                    this.Linea3Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                            public string Linea4 {
                                get {
                                    return this.Linea4Field;
                                }
                                set {
                                    this.Linea4Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                            public string EMail1 {
                                get {
                                    return this.EMail1Field;
                                }
                                set {
                                    this.EMail1Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                            public string EMail2 {
                                get {
                                    return this.EMail2Field;
                                }
                                set {
                                    this.EMail2Field = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=10)]
                            public string CodigoPostal {
                                get {
                                    return this.CodigoPostalField;
                                }
                                set {
                                    this.CodigoPostalField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=11)]
                            public string TelefonoHogar {
                                get {
                                    return this.TelefonoHogarField;
                                }
                                set {
                                    this.TelefonoHogarField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=12)]
                            public string Fax {
                                get {
                                    return this.FaxField;
                                }
                                set {
                                    this.FaxField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=13)]
                            public string TelefonoOficina {
                                get {
                                    return this.TelefonoOficinaField;
                                }
                                set {
                                    this.TelefonoOficinaField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=14)]
                            public string TelefonoMovil {
                                get {
                                    return this.TelefonoMovilField;
                                }
                                set {
                                    this.TelefonoMovilField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=15)]
                            public string TelefonoOtro {
                                get {
                                    return this.TelefonoOtroField;
                                }
                                set {
                                    this.TelefonoOtroField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=16)]
                            public string CertificadoLegal {
                                get {
                                    return this.CertificadoLegalField;
                                }
                                set {
                                    this.CertificadoLegalField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=17)]
                            public string Comentarios {
                                get {
                                    return this.ComentariosField;
                                }
                                set {
                                    this.ComentariosField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=18)]
                            public string TipoContacto {
                                get {
                                    return this.TipoContactoField;
                                }
                                set {
                                    this.TipoContactoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=19)]
                            public string CodigoIntegracion {
                                get {
                                    return this.CodigoIntegracionField;
                                }
                                set {
                                    this.CodigoIntegracionField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=20)]
                            public string FechaNacimiento {
                                get {
                                    return this.FechaNacimientoField;
                                }
                                set {
                                    this.FechaNacimientoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=21)]
                            public string Sexo {
                                get {
                                    return this.SexoField;
                                }
                                set {
                                    this.SexoField = value;
                                }
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.Operacione" +
                        "sPinturaType", Namespace="", ItemName="OperacionPintura")]
                    public class OperacionesPinturaType : System.Collections.Generic.List<OperacionPintura> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.Operacione" +
                        "sManoObraType", Namespace="", ItemName="OperacionManoObra")]
                    public class OperacionesManoObraType : System.Collections.Generic.List<OperacionManoObra> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.PiezasType" +
                        "", Namespace="", ItemName="Pieza")]
                    public class PiezasType : System.Collections.Generic.List<Pieza> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.Codigos" +
                        "OpcionalesType", Namespace="", ItemName="CodigoOpcional")]
                    public class CodigosOpcionalesType : System.Collections.Generic.List<CodigosOpcionalesType.CodigoOpcionalType> {
                        
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                        [System.SerializableAttribute()]
                        [System.Diagnostics.DebuggerStepThroughAttribute()]
                        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.CodigosOpcionale" +
                            "sType.CodigoOpcionalType", Namespace="")]
                        public class CodigoOpcionalType : object, System.Runtime.Serialization.IExtensibleDataObject {
                            
                            [System.NonSerializedAttribute()]
                            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                            [System.Runtime.Serialization.OptionalField()]
                            private string CodigoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string ValorField;

                            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                                get {
                                    return this.extensionDataField;
                                }
                                set {
                                    this.extensionDataField = value;
                                }
                            }

                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Codigo {
                                get {
                                    return this.CodigoField;
                                }
                                set {
                                    this.CodigoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Valor {
                                get {
                                    return this.ValorField;
                                }
                                set {
                                    this.ValorField = value;
                                }
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.Codigos" +
                        "EquipoType", Namespace="", ItemName="CodigoEquipo")]
                    public class CodigosEquipoType : System.Collections.Generic.List<CodigoEquipo> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.ZendarexVa" +
                        "lesType", Namespace="", ItemName="CalmeZa")]
                    public class CalmeZasType : System.Collections.Generic.List<CalmeZa> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.TextosT" +
                        "ype", Namespace="", ItemName="Texto")]
                    public class TextosType : System.Collections.Generic.List<TextosType.TextoType> {
                        
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                        [System.SerializableAttribute()]
                        [System.Diagnostics.DebuggerStepThroughAttribute()]
                        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.TextosType.Texto" +
                            "Type", Namespace="")]
                        public class TextoType : object, System.Runtime.Serialization.IExtensibleDataObject {
                            
                            [System.NonSerializedAttribute()]
                            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                            [System.Runtime.Serialization.OptionalField()]
                            private string AutorField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string ContenidoField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string TipoTextoField;

                            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                                get {
                                    return this.extensionDataField;
                                }
                                set {
                                    this.extensionDataField = value;
                                }
                            }

                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Autor {
                                get {
                                    return this.AutorField;
                                }
                                set {
                                    this.AutorField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Contenido {
                                get {
                                    return this.ContenidoField;
                                }
                                set {
                                    this.ContenidoField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string TipoTexto {
                                get {
                                    return this.TipoTextoField;
                                }
                                set {
                                    this.TipoTextoField = value;
                                }
                            }
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.CamposD" +
                        "inamicosType", Namespace="", ItemName="CampoDinamico")]
                    public class CamposDinamicosType : System.Collections.Generic.List<CamposDinamicosType.CampoDinamicoType> {
                        
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                        [System.SerializableAttribute()]
                        [System.Diagnostics.DebuggerStepThroughAttribute()]
                        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleExpedienteType.CamposDinamico" +
                            "sType.CampoDinamicoType", Namespace="")]
                        public class CampoDinamicoType : object, System.Runtime.Serialization.IExtensibleDataObject {
                            
                            [System.NonSerializedAttribute()]
                            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                            [System.Runtime.Serialization.OptionalField()]
                            private string SecuenciaField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string PadreField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string NivelField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string NombreField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private string ValorField;

                            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                                get {
                                    return this.extensionDataField;
                                }
                                set {
                                    this.extensionDataField = value;
                                }
                            }

                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string Secuencia {
                                get {
                                    return this.SecuenciaField;
                                }
                                set {
                                    this.SecuenciaField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                            public string Padre {
                                get {
                                    return this.PadreField;
                                }
                                set {
                                    this.PadreField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                            public string Nivel {
                                get {
                                    return this.NivelField;
                                }
                                set {
                                    this.NivelField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                            public string Nombre {
                                get {
                                    return this.NombreField;
                                }
                                set {
                                    this.NombreField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                            public string Valor {
                                get {
                                    return this.ValorField;
                                }
                                set {
                                    this.ValorField = value;
                                }
                            }
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoAttachmentType", Namespace="")]
                public class ListadoAttachmentType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private ListadoAttachmentType.ImagenesType ImagenesField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private ListadoAttachmentType.AttachmentsType AttachmentsField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public ListadoAttachmentType.ImagenesType Imagenes {
                        get {
                            return this.ImagenesField;
                        }
                        set {
                            this.ImagenesField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                    public ListadoAttachmentType.AttachmentsType Attachments {
                        get {
                            return this.AttachmentsField;
                        }
                        set {
                            this.AttachmentsField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoAttachmentType.Imagene" +
                        "sType", Namespace="", ItemName="Imagen")]
                    public class ImagenesType : System.Collections.Generic.List<InputType.BodyType.ImagenType> {
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoAttachmentType.Attach" +
                        "mentsType", Namespace="", ItemName="Attachment")]
                    public class AttachmentsType : System.Collections.Generic.List<DetalleAttachmentType> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleAttachmentType", Namespace="")]
                public class DetalleAttachmentType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private string IDAttachmentField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string FechaCreacionField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string NumeroSecuenciaField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ComentariosField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string TamanoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string NombreArchivoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ExtensionField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string TipoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string SubtipoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ContenidoField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string IDAttachment {
                        get {
                            return this.IDAttachmentField;
                        }
                        set {
                            this.IDAttachmentField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                    public string FechaCreacion {
                        get {
                            return this.FechaCreacionField;
                        }
                        set {
                            this.FechaCreacionField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                    public string NumeroSecuencia {
                        get {
                            return this.NumeroSecuenciaField;
                        }
                        set {
                            this.NumeroSecuenciaField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                    public string Comentarios {
                        get {
                            return this.ComentariosField;
                        }
                        set {
                            this.ComentariosField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                    public string Tamano {
                        get {
                            return this.TamanoField;
                        }
                        set {
                            this.TamanoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                    public string NombreArchivo {
                        get {
                            return this.NombreArchivoField;
                        }
                        set {
                            this.NombreArchivoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                    public string Extension {
                        get {
                            return this.ExtensionField;
                        }
                        set {
                            this.ExtensionField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=7)]
                    public string Tipo {
                        get {
                            return this.TipoField;
                        }
                        set {
                            this.TipoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=8)]
                    public string Subtipo {
                        get {
                            return this.SubtipoField;
                        }
                        set {
                            this.SubtipoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=9)]
                    public string Contenido {
                        get {
                            return this.ContenidoField;
                        }
                        set {
                            this.ContenidoField = value;
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleInpartType", Namespace="")]
                public class DetalleInpartType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private DetalleInpartType.ProveedoresType ProveedoresField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public DetalleInpartType.ProveedoresType Proveedores {
                        get {
                            return this.ProveedoresField;
                        }
                        set {
                            this.ProveedoresField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.DetalleInpartType.Proveedores" +
                        "Type", Namespace="", ItemName="Proveedor")]
                    public class ProveedoresType : System.Collections.Generic.List<Proveedor> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoEventosType", Namespace="")]
                public class ListadoEventosType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private ListadoEventosType.ExpedientesType ExpedientesField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public ListadoEventosType.ExpedientesType Expedientes {
                        get {
                            return this.ExpedientesField;
                        }
                        set {
                            this.ExpedientesField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoEventosType.Expedien" +
                        "tesType", Namespace="", ItemName="Expediente")]
                    public class ExpedientesType : System.Collections.Generic.List<ExpedientesType.ExpedienteType> {
                        
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                        [System.SerializableAttribute()]
                        [System.Diagnostics.DebuggerStepThroughAttribute()]
                        [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoEventosType.ExpedientesTy" +
                            "pe.ExpedienteType", Namespace="")]
                        public class ExpedienteType : object, System.Runtime.Serialization.IExtensibleDataObject {
                            
                            [System.NonSerializedAttribute()]
                            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                            [System.Runtime.Serialization.OptionalField()]
                            private string IDExpedienteField;
                            
                            [System.Runtime.Serialization.OptionalField()]
                            private ExpedienteType.EventosType EventosField;

                            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                                get {
                                    return this.extensionDataField;
                                }
                                set {
                                    this.extensionDataField = value;
                                }
                            }

                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                            public string IDExpediente {
                                get {
                                    return this.IDExpedienteField;
                                }
                                set {
                                    this.IDExpedienteField = value;
                                }
                            }
                            
                            [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                            public ExpedienteType.EventosType Eventos {
                                get {
                                    return this.EventosField;
                                }
                                set {
                                    this.EventosField = value;
                                }
                            }
                            
                            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                            [System.SerializableAttribute()]
                            [System.Diagnostics.DebuggerStepThroughAttribute()]
                            [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ListadoEventosType.Exped" +
                                "ientesType.ExpedienteType.EventosType", Namespace="", ItemName="Evento")]
                            public class EventosType : System.Collections.Generic.List<Evento> {
                            }
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ValuacionType", Namespace="")]
                public class ValuacionType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private string ContenidoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string FechaCreacionField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string Contenido {
                        get {
                            return this.ContenidoField;
                        }
                        set {
                            this.ContenidoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string FechaCreacion {
                        get {
                            return this.FechaCreacionField;
                        }
                        set {
                            this.FechaCreacionField = value;
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.EstatusInpartType", Namespace="")]
                public class EstatusInpartType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private EstatusInpartType.EstatusProveedoresType EstatusProveedoresField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public EstatusInpartType.EstatusProveedoresType EstatusProveedores {
                        get {
                            return this.EstatusProveedoresField;
                        }
                        set {
                            this.EstatusProveedoresField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.EstatusInpartType.Estatus" +
                        "ProveedoresType", Namespace="", ItemName="EstatusProveedor")]
                    public class EstatusProveedoresType : System.Collections.Generic.List<EstatusProveedor> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ResumenProveedorInpartType", Namespace="")]
                public class ResumenProveedorInpartType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private ResumenProveedorInpartType.ResumenProveedoresType ResumenProveedoresField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public ResumenProveedorInpartType.ResumenProveedoresType ResumenProveedores {
                        get {
                            return this.ResumenProveedoresField;
                        }
                        set {
                            this.ResumenProveedoresField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ResumenProveedorInpartTyp" +
                        "e.ResumenProveedoresType", Namespace="", ItemName="ResumenProveedor")]
                    public class ResumenProveedoresType : System.Collections.Generic.List<ResumenProveedor> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ConsultaTalleresType", Namespace="")]
                public class ConsultaTalleresType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private ConsultaTalleresType.TalleresType TalleresField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public ConsultaTalleresType.TalleresType Talleres {
                        get {
                            return this.TalleresField;
                        }
                        set {
                            this.TalleresField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ConsultaTalleresType.Talle" +
                        "resType", Namespace="", ItemName="Taller")]
                    public class TalleresType : System.Collections.Generic.List<Taller> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.SalvamentoType", Namespace="")]
                public class SalvamentoType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private string ValorComercialField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string MontoEstimadoReparacionField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string NotasRevisionField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string NotasField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private bool ReparableField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ValorMercadoVehiculoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private SalvamentoType.CheckListType CheckListField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string ValorComercial {
                        get {
                            return this.ValorComercialField;
                        }
                        set {
                            this.ValorComercialField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                    public string MontoEstimadoReparacion {
                        get {
                            return this.MontoEstimadoReparacionField;
                        }
                        set {
                            this.MontoEstimadoReparacionField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                    public string NotasRevision {
                        get {
                            return this.NotasRevisionField;
                        }
                        set {
                            this.NotasRevisionField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                    public string Notas {
                        get {
                            return this.NotasField;
                        }
                        set {
                            this.NotasField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(Order=4)]
                    public bool Reparable {
                        get {
                            return this.ReparableField;
                        }
                        set {
                            this.ReparableField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=5)]
                    public string ValorMercadoVehiculo {
                        get {
                            return this.ValorMercadoVehiculoField;
                        }
                        set {
                            this.ValorMercadoVehiculoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=6)]
                    public SalvamentoType.CheckListType CheckList {
                        get {
                            return this.CheckListField;
                        }
                        set {
                            this.CheckListField = value;
                        }
                    }
                    
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                    [System.SerializableAttribute()]
                    [System.Diagnostics.DebuggerStepThroughAttribute()]
                    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.SalvamentoType.CheckListTyp" +
                        "e", Namespace="", ItemName="CheckListItem")]
                    public class CheckListType : System.Collections.Generic.List<CheckListItem> {
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.DataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.ReporteType", Namespace="")]
                public class ReporteType : object, System.Runtime.Serialization.IExtensibleDataObject {
                    
                    [System.NonSerializedAttribute()]
                    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

                    [System.Runtime.Serialization.OptionalField()]
                    private string TipoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string FechaCreacionField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string NombreArchivoField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ComentariosField;
                    
                    [System.Runtime.Serialization.OptionalField()]
                    private string ContenidoField;

                    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                        get {
                            return this.extensionDataField;
                        }
                        set {
                            this.extensionDataField = value;
                        }
                    }

                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
                    public string Tipo {
                        get {
                            return this.TipoField;
                        }
                        set {
                            this.TipoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=1)]
                    public string FechaCreacion {
                        get {
                            return this.FechaCreacionField;
                        }
                        set {
                            this.FechaCreacionField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=2)]
                    public string NombreArchivo {
                        get {
                            return this.NombreArchivoField;
                        }
                        set {
                            this.NombreArchivoField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=3)]
                    public string Comentarios {
                        get {
                            return this.ComentariosField;
                        }
                        set {
                            this.ComentariosField = value;
                        }
                    }
                    
                    [System.Runtime.Serialization.DataMember(EmitDefaultValue=false, Order=4)]
                    public string Contenido {
                        get {
                            return this.ContenidoField;
                        }
                        set {
                            this.ContenidoField = value;
                        }
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.SerializableAttribute()]
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                [System.Runtime.Serialization.CollectionDataContractAttribute(Name="GalvoVanMessage.OutputType.BodyType.NotificacionesType", Namespace="", ItemName="Notificacion")]
                public class NotificacionesType : System.Collections.Generic.List<Notificacion> {
                }
            }
        }
    }
}
