/*
 * Gathers the data of a new claim case and turns it into an XML message string whose header
 * carries MSGTYPE_MAIL_SYNC. Spanish-named auto properties hold the values, and English-named
 * properties read and write the same storage. Callers fill either set of names, then call
 * GetMessageXML or GetMessageXMLUTC. Each builds one MsgData tree with a Header and a
 * Body/Assessment section and returns it as text. Before building, both read an hour offset from
 * the TML row of GENERALCONFIGURATIONS through getDateTimeOffset, which opens and closes its own
 * database connection. An unset inspection date is filled in during the call, so serialising the
 * object also changes it.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Data;
using Garvidor.Enterprise.Database;
using Garvidor.Soltarex.Contracts.DataContracts;
using Garvidor.Soltarex.Contracts.ServiceContracts;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Entities;



namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    /// <summary>
    /// All state lives in the auto properties. The English-named properties have no storage of
    /// their own, so setting either name of a pair changes what both names return and what the XML
    /// carries.
    /// </summary>
    public class SoltarexNewCaseConverter
    {
        #region Gets And Sets for Email
        /// <summary>
        /// Not created on demand, unlike the address list behind AddressList. Both builders read
        /// AdminData.AdminData1 through AdminData4, so this must be assigned before a message is
        /// built, or a NullReferenceException is thrown while the tree is constructed.
        /// </summary>
        public SoltarexAdministrativeData datoAdministrativo { get; set; }
        /// <summary>
        /// Read directly this can still be null. The AddressList wrapper replaces null with an
        /// empty SoltarexAddresses, which produces an empty POCList element instead of an
        /// exception.
        /// </summary>
        public SoltarexAddresses listaDeDirecciones { get; set; }
        /// <summary>
        /// DateTime properties default to DateTime.MinValue when never set. The builders write that
        /// value into the XML as it is; the inspection date is the only one they replace.
        /// </summary>
        public DateTime FechaSiniestro { get; set; }
        /// <summary>
        /// Checked against DateTime.MinValue by both builders. When unset, it is overwritten with a
        /// generated time during the build and keeps that value afterwards.
        /// </summary>
        public DateTime FechaDeInspeccion { get; set; } 
        /// <summary>
        /// Backs ClaimReferenceNumber and is written as Claim/ClaimReferenceNumber.
        /// </summary>
        public string Valuacion { get; set; }
        /// <summary>
        /// Backs AssessmentNumber, the first element of the Assessment section in both messages.
        /// </summary>
        public string NumeroExpediente { get; set; }
        /// <summary>
        /// Backs CaseType. Neither builder writes CaseType or TipoExpediente; AssessmentType comes
        /// from TipoValuacion.
        /// </summary>
        public string TipoExpediente { get; set; }
        public string TipoValuacion { get; set; }
        /// <summary>
        /// Backs ClaimDescripcion, which becomes the inner Text of the single TextList/Text entry.
        /// </summary>
        public string DescripcionSiniestro { get; set; }
        public string Localidad { get; set; }
        public string Referencia { get; set; }
        public string CausaDelAccidente { get; set; }
        public string ReferenciaInterna { get; set; }
        /// <summary>
        /// Money and value fields are kept as strings and copied into the XML without parsing or
        /// formatting, so the receiver gets exactly the text the caller set.
        /// </summary>
        public string MontoAsegurado { get; set; }
        /// <summary>
        /// Backs DeductionAfterVAT, which GetMessageXML writes into the FIRNumber element. The UTC
        /// builder leaves it out.
        /// </summary>
        public string DeducibleDespuesIVA { get; set; }
        public string DeducibleFijo { get; set; }
        public string ValorDeCompraActual { get; set; }
        /// <summary>
        /// Backs SalvageValue, written under Vehicle/Salvage/SalvageValue.
        /// </summary>
        public string ValorRestos { get; set; }
        public string ValorAdquisicionVehiculo { get; set; }
        public string CreadoPor { get; set; }
        /// <summary>
        /// Backs AssignedToCompany and, together with UsuarioAsignado, fills the message Header.
        /// </summary>
        public string CompaniaAsignada { get; set; }
        public string UsuarioAsignado { get; set; }
        public string Poliza { get; set; }
        public DateTime FechaVigenciaPoliza { get; set; }
        public DateTime FechaEmisionPoliza { get; set; }
        /// <summary>
        /// Year fields are strings, so no numeric range is checked before they reach the XML.
        /// </summary>
        public string AnioFabricacion { get; set; }
        public string Marca { get; set; }
        public string Placas { get; set; }
        /// <summary>
        /// Setting VIN directly skips the zero padding that the Vin wrapper applies, so the two
        /// routes can store different text for the same input.
        /// </summary>
        public string VIN { get; set; }
        /// <summary>
        /// Private, so from outside it can only be set through the public Odometer wrapper.
        /// </summary>
        string Odometro { get; set; }
        /// <summary>
        /// Backs RepairEstimatedCost, which reaches the XML as Claim/RepairEstCost.
        /// </summary>
        public string ValorComercial { get; set; }
        public string NumeroSerie { get; set; }
        public string NumMotor { get; set; }
        public string AnioPoliza { get; set; }
        /// <summary>
        /// Backs EngineType, which is written to Vehicle/FuelType.
        /// </summary>
        public string TipoMotor { get; set; }
        public string TipoTransmision { get; set; }
        public string ApellidoAsegurado { get; set; }
        /// <summary>
        /// Backs Endorsement. GetMessageXML writes it as Claim/PartnerNumber; the UTC builder
        /// leaves it out.
        /// </summary>
        public string Endoso { get; set; }
        public string NombreAsegurado { get; set; }
        public string TelefonoContacto { get; set; }
        public string Tramitador { get; set; }
               
        #endregion

        /// <summary>
        /// From here the English-named properties pass values straight through to their
        /// Spanish-named partners, with no checks or conversion. Vin is the one exception: it pads
        /// on set.
        /// </summary>
        public string ManufacturingYear
        {
            get { return AnioFabricacion; }
            set { AnioFabricacion = value; }
        }
        public string InsurerSurname
        {
            get { return ApellidoAsegurado; }
            set { ApellidoAsegurado = value; }
        }
        public string AssignedToCompany
        {
            get { return CompaniaAsignada; }
            set { CompaniaAsignada = value; }
        }
        public string DeductionAfterVAT
        {
            get { return DeducibleDespuesIVA; }
            set { DeducibleDespuesIVA = value; }
        }
        public string FixedDeductible
        {
            get { return DeducibleFijo; }
            set { DeducibleFijo = value; }
        }
        /// <summary>
        /// These four deductible settings have no Spanish partner. Only GetMessageXML writes them,
        /// as DeducInPcnt, IsDeducBefVatInPcnt, DeducMinAmount and IsDeducBefVatInFixAmt. The "Is"
        /// values are strings, not bools, and are copied as given.
        /// </summary>
        public string DeductiblePcnt { get; set; }
        public string IsDeductibleBeforeVATPcnt { get; set; }
        public string DeductibleMinAmount { get; set; }
        public string IsDeductibleBeforeVATFixedAmt { get; set; }


        public string ClaimDescripcion
        {
            get { return DescripcionSiniestro; }
            set { DescripcionSiniestro = value; }
        }
        public string Endorsement
        {
            get { return Endoso; }
            set { Endoso = value; }
        }
        public string Brand
        {
            get { return Marca; }
            set { Marca = value; }
        }
        public string InsurerName
        {
            get { return NombreAsegurado; }
            set { NombreAsegurado = value; }
        }
        public string AssessmentNumber
        {
            get { return NumeroExpediente; }
            set { NumeroExpediente = value; }
        }
        public string SerialNumber
        {
            get { return NumeroSerie; }
            set { NumeroSerie = value; }
        }
        public string Registration
        {
            get { return Placas; }
            set { Placas = value; }
        }
        public string Policy
        {
            get { return Poliza; }
            set { Poliza = value; }
        }
        public string ContactPhone
        {
            get { return TelefonoContacto; }
            set { TelefonoContacto = value; }
        }
        public string CaseType
        {
            get { return TipoExpediente; }
            set { TipoExpediente = value; }
        }
        public string ValuationType
        {
            get { return TipoValuacion; }
            set { TipoValuacion = value; }
        }
        public string InsuranceProcessor
        {
            get { return Tramitador; }
            set { Tramitador = value; }
        }
        public string AssignedToUser
        {
            get { return UsuarioAsignado; }
            set { UsuarioAsignado = value; }
        }
        /// <summary>
        /// Shares storage with ValorComercial, so setting either name sets the RepairEstCost
        /// element.
        /// </summary>
        public string RepairEstimatedCost
        {
            get { return ValorComercial; }
            set { ValorComercial = value; }
        }
        /// <summary>
        /// Shares storage with Valuacion.
        /// </summary>
        public string ClaimReferenceNumber
        {
            get { return Valuacion; }
            set { Valuacion = value; }
        }
        /// <summary>
        /// The only wrapper that changes its value on the way in. Reads return the stored VIN
        /// unchanged.
        /// </summary>
        public string Vin
        {
            get { return VIN; }
            // PadLeft adds '0' characters on the left up to 17 characters. For example, "AB123"
            // becomes twelve zeros followed by "AB123", while a value already 17 or more
            // characters long is kept unchanged. A null value throws NullReferenceException,
            // because PadLeft is called on it.
            set { VIN = value.PadLeft( 17, '0' ); }
        }
        public string InspectionSite
        {
            get { return Localidad; }
            // Backs Localidad and is written as Claim/InspectionSite.
            set { Localidad = value; }
        }
        public string Reference
        {
            get { return Referencia; }
            // The same value is written to both ReferenceName and OtherReference in GetMessageXML,
            // and only to ReferenceName in the UTC builder.
            set { Referencia = value; }
        }
        
        public string InsuredAmount
        {
            get { return MontoAsegurado; }
            set { MontoAsegurado = value; }
        }


        /// <summary>
        /// Written as Vehicle/Salvage/ValueAgreed.
        /// </summary>
        public string VehicleAdquisitionValue
        {
            get { return ValorAdquisicionVehiculo; }
            set { ValorAdquisicionVehiculo = value; }
        }
        public string Odometer
        {
            get { return Odometro; }
            set { Odometro = value; }
        }
        public string CreatedBy
        {
            get { return CreadoPor; }
            set { CreadoPor = value; }
        }
        public string AccidentCause
        {
            get { return CausaDelAccidente; }
            set { CausaDelAccidente = value; }
        }
        public string InternalReference
        {
            get { return ReferenciaInterna; }
            set { ReferenciaInterna = value; }
        }
        /// <summary>
        /// Written as Vehicle/Salvage/PreAccidentValue.
        /// </summary>
        public string CurrentPurchaseValue
        {
            get { return ValorDeCompraActual; }
            set { ValorDeCompraActual = value; }
        }
        public string SalvageValue
        {
            get { return ValorRestos; }
            set { ValorRestos = value; }
        }
        
        
        public string EngineNumber
        {
            get { return NumMotor; }
            set { NumMotor = value; }
        }
        public string EngineType
        {
            get { return TipoMotor; }
            set { TipoMotor = value; }
        }
        public string GearBoxType
        {
            get { return TipoTransmision; }
            set { TipoTransmision = value; }
        }

        /// <summary>
        /// Written as Vehicle/YearReg.
        /// </summary>
        public string VehPolicyYear
        {
            get { return AnioPoliza; }
            set { AnioPoliza = value; }
        }


        /// <summary>
        /// Backing field for the lazily created additional-field collection. It starts null and is
        /// filled on first read of AssessmentAdditionalFields.
        /// </summary>
        SoltarexAdditionalFields m_AssAdditionalFields = null;
        public SoltarexAdditionalFields AssessmentAdditionalFields
        {
            // The first read creates an empty collection and stores it, so the builders can call
            // Select without a null check. Assigning null is allowed; the next read simply creates
            // a fresh empty collection again.
            get { return m_AssAdditionalFields == null ? m_AssAdditionalFields = new SoltarexAdditionalFields() : m_AssAdditionalFields; }
            set { m_AssAdditionalFields = value; }
        }

        /// <summary>
        /// Public backing storage. Read through this name it may be null; read through IdBlockCodes
        /// it never is.
        /// </summary>
        public SoltarexIdBlockCodes codigosOpcionales { get; set; }
        public SoltarexIdBlockCodes IdBlockCodes
        {
            // Same lazy rule as the additional fields. With no codes added, the XML still contains
            // an empty IDBlockCodeList under DamageEstimate/Rate.
            get { return codigosOpcionales == null ? codigosOpcionales = new SoltarexIdBlockCodes() : codigosOpcionales; }
            set { codigosOpcionales = value; }
        }
        
        /// <summary>
        /// No lazy creation here. Both builders read Rate.SheetmetalLabourPrice and
        /// Rate.PaintLabourPrice, so an unset rate throws NullReferenceException during the build.
        /// </summary>
        public SoltarexRate tarifa { get; set; }
        public SoltarexRate Rate
        {
            get { return tarifa; }
            set { tarifa = value; }
        }

        /// <summary>
        /// Plain alias of datoAdministrativo, with no null replacement. GetMessageXML also reads
        /// AdminData.Contrary for NonRepairReasonText.
        /// </summary>
        public SoltarexAdministrativeData AdminData
        {
            get { return datoAdministrativo; }
            set { datoAdministrativo = value; }
        }
        public SoltarexAddresses AddressList
        {
            // Replaces a null list with an empty SoltarexAddresses and keeps it. Each entry then
            // becomes one POC element with a ContactDetail block.
            get { return listaDeDirecciones == null ? listaDeDirecciones = new SoltarexAddresses() : listaDeDirecciones; }
            set { listaDeDirecciones = value; }
        }

        /// <summary>
        /// Written as Policy/PolicyExpiryDate. If never set, it is written as the minimum date
        /// rather than left out.
        /// </summary>
        public DateTime PolicyExpiryDate
        {
            get { return FechaVigenciaPoliza; }
            set { FechaVigenciaPoliza = value; }
        }
        public DateTime PolicyIssuedDate
        {
            get { return FechaEmisionPoliza; }
            set { FechaEmisionPoliza = value; }
        }


        public DateTime FechaIngreso { get; set; }
        public DateTime FechaPrimerContacto { get; set; }
        /// <summary>
        /// Reaches the XML through PromisedDeliveryDate as Claim/RepairCompleteDate.
        /// </summary>
        public DateTime FechaPromesaEntrega { get; set; }
        public DateTime DateEnteredToBodyshop
        {
            get { return FechaIngreso; }
            set { FechaIngreso = value; }
        }
        public DateTime FirstContactDate
        {
            get { return FechaPrimerContacto; }
            set { FechaPrimerContacto = value; }
        }
        public DateTime PromisedDeliveryDate
        {
            get { return FechaPromesaEntrega; }
            set { FechaPromesaEntrega = value; }
        }


        /// <summary>
        /// Backs DateOfDecision. It is written only when AddDateOfDecision is true.
        /// </summary>
        public DateTime FechaEnvio { get; set; }
        public DateTime ClaimDate
        {
            get { return FechaSiniestro; }
            set { FechaSiniestro = value; }
        }
        public DateTime DateOfDecision
        {
            get { return FechaEnvio; }
            set { FechaEnvio = value; }
        }


        public DateTime InspectionDate
        {
            get { return FechaDeInspeccion; }
            set { FechaDeInspeccion = value; }
        }


        /// <summary>
        /// Build-time switch. False, the default, leaves the DateOfDecision element out entirely
        /// rather than writing an empty or minimum date.
        /// </summary>
        public bool AgregarFechaEnvio { get; set; }
        public bool AddDateOfDecision
        {
            get { return AgregarFechaEnvio; }
            set { AgregarFechaEnvio = value; }
        }


        //codigoCobertura
        public string CodeReference1 { get; set; }
        /// <summary>
        /// Also set through CodigoFasecolda. GetMessageXML writes it as Claim/CodeReference2; the
        /// UTC builder leaves it out.
        /// </summary>
        public string CodeReference2 { get; set; }
        
        /// <summary>
        /// Alias of CodeReference1, which is written as Claim/CodeReference1 by GetMessageXML only.
        /// </summary>
        public string CodigoCobertura
        {
            get { return CodeReference1; }
            set { CodeReference1 = value; }
        }
        public string CodigoFasecolda
        {
            get { return CodeReference2; }
            set { CodeReference2 = value; }
        }


        /// <summary>
        /// Builds the full message: Header, then Assessment with texts, contacts, Claim, Vehicle,
        /// DamageEstimate, Policy and AssessmentFieldsList. The two branches below differ only in
        /// whether Claim carries DateOfDecision. AdminData and Rate must be set beforehand. The
        /// call reads the database once through getDateTimeOffset, and its exceptions propagate to
        /// the caller.
        /// </summary>
        public string GetMessageXML()
        {
            // Reads the configured hour offset first, because the inspection date default below
            // depends on it. A missing configuration row gives 0.
            double dateTimeOffset = getDateTimeOffset();

            // Only an unset inspection date is replaced, and the property itself is changed, so
            // later calls reuse this value. For example, with an offset of -5 and a machine clock
            // of 14:00, the stored inspection time is 09:00 on the same clock.
            if (InspectionDate == DateTime.MinValue) InspectionDate = DateTime.Now.AddHours(dateTimeOffset);


            // Assigned in exactly one of the two branches below, so it is never null at the
            // return.
            XElement messageXml;
            // Chooses between two nearly identical trees. Only the true branch adds DateOfDecision
            // after CreatedBy, so any other element added later must be added to both branches to
            // keep the messages alike.
            if (AddDateOfDecision)
            {
                // Null strings give empty elements such as <Subject />, never missing ones, so the
                // element layout is fixed whatever is set. DateTime values are written in XML
                // round-trip form with their Kind, and CreationDate uses DateTime.Now without the
                // TML offset. Inside Claim, RepairCompleteDate is added twice from
                // PromisedDeliveryDate. The IDBlockCodeList element is nested inside Rate, next to
                // LabourRate and PaintRate.
                messageXml = new XElement("MsgData",
              new XElement("Header",
                new XElement("MsgTypeIdentifier", "MSGTYPE_MAIL_SYNC"),
                new XElement("AssignToCompany", AssignedToCompany),
                new XElement("AssignToUser", AssignedToUser)),
              new XElement("Body",

                new XElement("Assessment",
                  new XElement("AssessmentNumber", AssessmentNumber)
                  , new XElement("AssessmentType", ValuationType)
                  , new XElement("State", "Partial"),
                  new XElement("CreationDate", DateTime.Now),
                  new XElement("MailHeader",
                    new XElement("MessageType", "InstructionForm"),
                    new XElement("Subject"),
                    new XElement("Status")
                    ),

                  new XElement("TextList", new XElement("Text",
                    new XElement("Text", ClaimDescripcion),
                    new XElement("TextType", "5")
                  )),
                  new XElement("POCList", AddressList.Select(contactDetail => new XElement("POC",
                    new XElement("ContactType", contactDetail.ContactType.ToString()),
                    new XElement("ContactDetail",
                      new XElement("Name", contactDetail.Name),
                      new XElement("Forename", contactDetail.Forename),
                      new XElement("Surname", contactDetail.Surname),
                      new XElement("Line01", contactDetail.Line01),
                      new XElement("Line02", contactDetail.Line02),
                      new XElement("Line03", contactDetail.Line03),
                      new XElement("Line04", contactDetail.Line04),
                      new XElement("PostCode", contactDetail.PostCode),
                      new XElement("EMailAddress", contactDetail.EMailAddress1),
                      new XElement("EMailAddress2", contactDetail.EMailAddress2),
                      new XElement("TelHome", contactDetail.TelHome),
                      new XElement("TelBusiness", contactDetail.TelBusiness),
                      new XElement("TelMobile", contactDetail.TelMobile),
                      new XElement("TelFax", contactDetail.TelFax),
                      new XElement("TelOther", contactDetail.TelOther),
                      new XElement("LegalCertificate", contactDetail.LegalCertificate),
                      new XElement("Comments", contactDetail.Comments)
                  )))),

                  new XElement("Claim",
        new XElement("AdminDataA", AdminData.AdminData1),
            new XElement("AdminDataB", AdminData.AdminData2),
            new XElement("AdminDataC", AdminData.AdminData3),
            new XElement("AdminDataD", AdminData.AdminData4),
                    new XElement("ClaimReferenceNumber", ClaimReferenceNumber),
                    new XElement("RepairEstCost", RepairEstimatedCost),
                    new XElement("InspectionSite", InspectionSite),
                    new XElement("DateOfIncident", ClaimDate),
                    new XElement("CreatedBy", CreatedBy),
                    new XElement("DateOfDecision", DateOfDecision),
                    new XElement("DateOfInspection", InspectionDate),
                    new XElement("ReferenceName", Reference),
                    new XElement("OtherReference", Reference),
                    new XElement("CauseOfAccident", AccidentCause),
                    new XElement("InternalReference", InternalReference),
                    new XElement("RepairCompleteDate", PromisedDeliveryDate),
                    new XElement("PartnerNumber", Endorsement),
                    new XElement("FIRNumber", DeductionAfterVAT),
                    new XElement("DeducInFixedAmount", FixedDeductible),
                    new XElement("DeducMinAmount", DeductibleMinAmount),
                    new XElement("DeducInPcnt", DeductiblePcnt),
                    new XElement("IsDeducBefVatInPcnt", IsDeductibleBeforeVATPcnt),
                    new XElement("IsDeducBefVatInFixAmt", IsDeductibleBeforeVATFixedAmt),
                                      new XElement("CodeReference1", CodigoCobertura),
                                                                            new XElement("CodeReference2", CodigoFasecolda),
                                      new XElement("NonRepairReasonText", AdminData.Contrary),
                    new XElement("InsuredAmount", InsuredAmount),
                    new XElement("RepairCompleteDate", PromisedDeliveryDate)
                  ),

                  new XElement("Vehicle",
        new XElement("Registration", Registration),
            new XElement("YearManufacture", ManufacturingYear),
                    new XElement("YearReg", VehPolicyYear),
                    new XElement("VIN", Vin),
                    new XElement("Odometer", Odometer),
                    new XElement("EngineNumber", EngineNumber),
                    new XElement("FuelType", EngineType),
                    new XElement("GearBox", GearBoxType),
                    new XElement("Salvage",
            new XElement("ValueAgreed", VehicleAdquisitionValue),
              new XElement("SalvageValue", SalvageValue),
              new XElement("PreAccidentValue", CurrentPurchaseValue)
                    )

                  ),

                  new XElement("DamageEstimate",
                    new XElement("Model",
              new XElement("ManufacturerName", Brand)),
                    new XElement("Rate", new XElement("LabourRate", Rate.SheetmetalLabourPrice),
                          new XElement("PaintRate", Rate.PaintLabourPrice),
                    new XElement("IDBlockCodeList", IdBlockCodes.Select(idbc => new XElement("IDBlockCode",
                      new XElement("BlockCode", idbc.Code),
                      new XElement("Value", idbc.Value)))
                    ))),
                  new XElement("Policy",
                    new XElement("PolicyNumber", Policy),
                    new XElement("PolicyExpiryDate", PolicyExpiryDate),
                    new XElement("PolicyIssuedDate", PolicyIssuedDate)
                  ),
                  new XElement("AssessmentFieldsList", AssessmentAdditionalFields.Select(field => new XElement("AssessmentFields",
                    new XElement("Code", field.Code),
                    new XElement("ControlType", field.ControlType),
                    new XElement("DataValue", field.DataValue),
                    new XElement("FieldDataType", field.FieldDataType),
                    new XElement("FieldName", field.FieldName),
                    new XElement("LabelText", field.LabelText),
                    new XElement("MetaData", field.MetaData),
                    new XElement("SequenceNumber", field.SequenceNumber)
                  )))
                )));
            }
            else
            {


                // Same tree as the true branch, minus the DateOfDecision element. The order of the
                // remaining Claim elements is unchanged.
                messageXml = new XElement("MsgData",
                  new XElement("Header",
                    new XElement("MsgTypeIdentifier", "MSGTYPE_MAIL_SYNC"),
                    new XElement("AssignToCompany", AssignedToCompany),
                    new XElement("AssignToUser", AssignedToUser)),
                  new XElement("Body",

                    new XElement("Assessment",
                      new XElement("AssessmentNumber", AssessmentNumber)
                      , new XElement("AssessmentType", ValuationType)
                      , new XElement("State", "Partial"),
                      new XElement("CreationDate", DateTime.Now),
                      new XElement("MailHeader",
                        new XElement("MessageType", "InstructionForm"),
                        new XElement("Subject"),
                        new XElement("Status")
                        ),

                      new XElement("TextList", new XElement("Text",
                        new XElement("Text", ClaimDescripcion),
                        new XElement("TextType", "5")
                      )),
                      new XElement("POCList", AddressList.Select(contactDetail => new XElement("POC",
                        new XElement("ContactType", contactDetail.ContactType.ToString()),
                        new XElement("ContactDetail",
                          new XElement("Name", contactDetail.Name),
                          new XElement("Forename", contactDetail.Forename),
                          new XElement("Surname", contactDetail.Surname),
                          new XElement("Line01", contactDetail.Line01),
                          new XElement("Line02", contactDetail.Line02),
                          new XElement("Line03", contactDetail.Line03),
                          new XElement("Line04", contactDetail.Line04),
                          new XElement("PostCode", contactDetail.PostCode),
                          new XElement("EMailAddress", contactDetail.EMailAddress1),
                          new XElement("EMailAddress2", contactDetail.EMailAddress2),
                          new XElement("TelHome", contactDetail.TelHome),
                          new XElement("TelBusiness", contactDetail.TelBusiness),
                          new XElement("TelMobile", contactDetail.TelMobile),
                          new XElement("TelFax", contactDetail.TelFax),
                          new XElement("TelOther", contactDetail.TelOther),
                          new XElement("LegalCertificate", contactDetail.LegalCertificate),
                          new XElement("Comments", contactDetail.Comments)
                      )))),

                      new XElement("Claim",
          new XElement("AdminDataA", AdminData.AdminData1),
            new XElement("AdminDataB", AdminData.AdminData2),
            new XElement("AdminDataC", AdminData.AdminData3),
            new XElement("AdminDataD", AdminData.AdminData4),
                        new XElement("ClaimReferenceNumber", ClaimReferenceNumber),
                        new XElement("RepairEstCost", RepairEstimatedCost),
                        new XElement("InspectionSite", InspectionSite),
                        new XElement("DateOfIncident", ClaimDate),
                        new XElement("CreatedBy", CreatedBy),
                        new XElement("DateOfInspection", InspectionDate),
                        new XElement("ReferenceName", Reference),
                        new XElement("OtherReference", Reference),
                        new XElement("CauseOfAccident", AccidentCause),
                        new XElement("InternalReference", InternalReference),
                        new XElement("RepairCompleteDate", PromisedDeliveryDate),
                        new XElement("PartnerNumber", Endorsement),
                        new XElement("FIRNumber", DeductionAfterVAT),
                        new XElement("DeducInFixedAmount", FixedDeductible),
                        new XElement("DeducMinAmount", DeductibleMinAmount),
                        new XElement("DeducInPcnt", DeductiblePcnt),
                        new XElement("IsDeducBefVatInPcnt", IsDeductibleBeforeVATPcnt),
                        new XElement("IsDeducBefVatInFixAmt", IsDeductibleBeforeVATFixedAmt),
                        new XElement("CodeReference1", CodigoCobertura),
                        new XElement("CodeReference2", CodigoFasecolda),
                        new XElement("NonRepairReasonText", AdminData.Contrary),
                        new XElement("InsuredAmount", InsuredAmount),
                        new XElement("RepairCompleteDate", PromisedDeliveryDate)
                      ),

                      new XElement("Vehicle",
            new XElement("Registration", Registration),
            new XElement("YearManufacture", ManufacturingYear),
                        new XElement("YearReg", VehPolicyYear),
                        new XElement("VIN", Vin),
                        new XElement("Odometer", Odometer),
                        new XElement("EngineNumber", EngineNumber),
                        new XElement("FuelType", EngineType),
                        new XElement("GearBox", GearBoxType),
                        new XElement("Salvage",
                new XElement("ValueAgreed", VehicleAdquisitionValue),
              new XElement("SalvageValue", SalvageValue),
              new XElement("PreAccidentValue", CurrentPurchaseValue)
                        )

                      ),

                      new XElement("DamageEstimate",
                        new XElement("Model",
                  new XElement("ManufacturerName", Brand)),
                        new XElement("Rate", new XElement("LabourRate", Rate.SheetmetalLabourPrice),
                              new XElement("PaintRate", Rate.PaintLabourPrice),
                        new XElement("IDBlockCodeList", IdBlockCodes.Select(idbc => new XElement("IDBlockCode",
                          new XElement("BlockCode", idbc.Code),
                          new XElement("Value", idbc.Value)))
                        ))),
                      new XElement("Policy",
                        new XElement("PolicyNumber", Policy),
                        new XElement("PolicyExpiryDate", PolicyExpiryDate),
                        new XElement("PolicyIssuedDate", PolicyIssuedDate)
                      ),
                      new XElement("AssessmentFieldsList", AssessmentAdditionalFields.Select(field => new XElement("AssessmentFields",
                        new XElement("Code", field.Code),
                        new XElement("ControlType", field.ControlType),
                        new XElement("DataValue", field.DataValue),
                        new XElement("FieldDataType", field.FieldDataType),
                        new XElement("FieldName", field.FieldName),
                        new XElement("LabelText", field.LabelText),
                        new XElement("MetaData", field.MetaData),
                        new XElement("SequenceNumber", field.SequenceNumber)
                      )))
                    )));
                
            }
           
            // XElement.ToString returns indented text without an XML declaration.
            return messageXml.ToString();
        }

        /// <summary>
        /// Builds a shorter variant of the message. Claim has only the common fields (no
        /// OtherReference, PartnerNumber, FIRNumber, deductible, CodeReference or
        /// NonRepairReasonText elements), there is no AssessmentFieldsList, and the creation and
        /// default inspection times come from DateTime.UtcNow. The same AdminData and Rate
        /// preconditions apply.
        /// </summary>
        public string GetMessageXMLUTC()
        {
            // Calls the same configuration read as GetMessageXML, so this method also needs a
            // working database connection and can throw from it.
            double dateTimeOffset = getDateTimeOffset();

            // UtcNow is relabelled as Local, so the clock reading stays UTC while the round-trip
            // serialisation of a Local value appends the machine's current offset. As in
            // GetMessageXML, the property keeps this value after the call.
            if (InspectionDate == DateTime.MinValue) InspectionDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

            XElement messageXml;
            // As in GetMessageXML, the flag only controls whether Claim carries DateOfDecision.
            if (AddDateOfDecision)
            {
                // CreationDate uses the same UtcNow-relabelled-as-Local value as the inspection
                // default. In this variant RepairCompleteDate appears once, at the end of Claim.
                messageXml = new XElement("MsgData",
              new XElement("Header",
                new XElement("MsgTypeIdentifier", "MSGTYPE_MAIL_SYNC"),
                new XElement("AssignToCompany", AssignedToCompany),
                new XElement("AssignToUser", AssignedToUser)),
              new XElement("Body",

                new XElement("Assessment",
                  new XElement("AssessmentNumber", AssessmentNumber)
                  , new XElement("AssessmentType", ValuationType)
                  , new XElement("State", "Partial"),
                  new XElement("CreationDate", DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local)),
                  new XElement("MailHeader",
                    new XElement("MessageType", "InstructionForm"),
                    new XElement("Subject"),
                    new XElement("Status")
                    ),

                  new XElement("TextList", new XElement("Text",
                    new XElement("Text", ClaimDescripcion),
                    new XElement("TextType", "5")
                  )),
                  new XElement("POCList", AddressList.Select(contactDetail => new XElement("POC",
                    new XElement("ContactType", contactDetail.ContactType.ToString()),
                    new XElement("ContactDetail",
                      new XElement("Name", contactDetail.Name),
                      new XElement("Forename", contactDetail.Forename),
                      new XElement("Surname", contactDetail.Surname),
                      new XElement("Line01", contactDetail.Line01),
                      new XElement("Line02", contactDetail.Line02),
                      new XElement("Line03", contactDetail.Line03),
                      new XElement("Line04", contactDetail.Line04),
                      new XElement("PostCode", contactDetail.PostCode),
                      new XElement("EMailAddress", contactDetail.EMailAddress1),
                      new XElement("EMailAddress2", contactDetail.EMailAddress2),
                      new XElement("TelHome", contactDetail.TelHome),
                      new XElement("TelBusiness", contactDetail.TelBusiness),
                      new XElement("TelMobile", contactDetail.TelMobile),
                      new XElement("TelFax", contactDetail.TelFax),
                      new XElement("TelOther", contactDetail.TelOther),
                      new XElement("LegalCertificate", contactDetail.LegalCertificate),
                      new XElement("Comments", contactDetail.Comments)
                  )))),

                  new XElement("Claim",
        new XElement("AdminDataA", AdminData.AdminData1),
            new XElement("AdminDataB", AdminData.AdminData2),
            new XElement("AdminDataC", AdminData.AdminData3),
            new XElement("AdminDataD", AdminData.AdminData4),
                    new XElement("ClaimReferenceNumber", ClaimReferenceNumber),
                    new XElement("RepairEstCost", RepairEstimatedCost),
                    new XElement("InspectionSite", InspectionSite),
                    new XElement("DateOfIncident", ClaimDate),
                    new XElement("CreatedBy", CreatedBy),
                    new XElement("DateOfDecision", DateOfDecision),
                    new XElement("DateOfInspection", InspectionDate),
                    new XElement("ReferenceName", Reference),
                    new XElement("CauseOfAccident", AccidentCause),
                    new XElement("InternalReference", InternalReference),
                    new XElement("InsuredAmount", InsuredAmount),
                    new XElement("RepairCompleteDate", PromisedDeliveryDate)
                  ),

                  new XElement("Vehicle",
        new XElement("Registration", Registration),
            new XElement("YearManufacture", ManufacturingYear),
                    new XElement("YearReg", VehPolicyYear),
                    new XElement("VIN", Vin),
                    new XElement("Odometer", Odometer),
                    new XElement("EngineNumber", EngineNumber),
                    new XElement("FuelType", EngineType),
                    new XElement("GearBox", GearBoxType),
                    new XElement("Salvage",
            new XElement("ValueAgreed", VehicleAdquisitionValue),
              new XElement("SalvageValue", SalvageValue),
              new XElement("PreAccidentValue", CurrentPurchaseValue)
                    )

                  ),

                  new XElement("DamageEstimate",
                    new XElement("Model",
              new XElement("ManufacturerName", Brand)),
                    new XElement("Rate", new XElement("LabourRate", Rate.SheetmetalLabourPrice),
                          new XElement("PaintRate", Rate.PaintLabourPrice),
                    new XElement("IDBlockCodeList", IdBlockCodes.Select(idbc => new XElement("IDBlockCode",
                      new XElement("BlockCode", idbc.Code),
                      new XElement("Value", idbc.Value)))
                    ))),
                  new XElement("Policy",
                    new XElement("PolicyNumber", Policy),
                    new XElement("PolicyExpiryDate", PolicyExpiryDate),
                    new XElement("PolicyIssuedDate", PolicyIssuedDate)
                  )
                )));
            }
            else
            {
                // Same as the branch above without DateOfDecision.
                messageXml = new XElement("MsgData",
                  new XElement("Header",
                    new XElement("MsgTypeIdentifier", "MSGTYPE_MAIL_SYNC"),
                    new XElement("AssignToCompany", AssignedToCompany),
                    new XElement("AssignToUser", AssignedToUser)),
                  new XElement("Body",

                    new XElement("Assessment",
                      new XElement("AssessmentNumber", AssessmentNumber)
                      , new XElement("AssessmentType", ValuationType)
                      , new XElement("State", "Partial"),
                      new XElement("CreationDate", DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local)),
                      new XElement("MailHeader",
                        new XElement("MessageType", "InstructionForm"),
                        new XElement("Subject"),
                        new XElement("Status")
                        ),

                      new XElement("TextList", new XElement("Text",
                        new XElement("Text", ClaimDescripcion),
                        new XElement("TextType", "5")
                      )),
                      new XElement("POCList", AddressList.Select(contactDetail => new XElement("POC",
                        new XElement("ContactType", contactDetail.ContactType.ToString()),
                        new XElement("ContactDetail",
                          new XElement("Name", contactDetail.Name),
                          new XElement("Forename", contactDetail.Forename),
                          new XElement("Surname", contactDetail.Surname),
                          new XElement("Line01", contactDetail.Line01),
                          new XElement("Line02", contactDetail.Line02),
                          new XElement("Line03", contactDetail.Line03),
                          new XElement("Line04", contactDetail.Line04),
                          new XElement("PostCode", contactDetail.PostCode),
                          new XElement("EMailAddress", contactDetail.EMailAddress1),
                          new XElement("EMailAddress2", contactDetail.EMailAddress2),
                          new XElement("TelHome", contactDetail.TelHome),
                          new XElement("TelBusiness", contactDetail.TelBusiness),
                          new XElement("TelMobile", contactDetail.TelMobile),
                          new XElement("TelFax", contactDetail.TelFax),
                          new XElement("TelOther", contactDetail.TelOther),
                          new XElement("LegalCertificate", contactDetail.LegalCertificate),
                          new XElement("Comments", contactDetail.Comments)
                      )))),

                      new XElement("Claim",
          new XElement("AdminDataA", AdminData.AdminData1),
            new XElement("AdminDataB", AdminData.AdminData2),
            new XElement("AdminDataC", AdminData.AdminData3),
            new XElement("AdminDataD", AdminData.AdminData4),
                        new XElement("ClaimReferenceNumber", ClaimReferenceNumber),
                        new XElement("RepairEstCost", RepairEstimatedCost),
                        new XElement("InspectionSite", InspectionSite),
                        new XElement("DateOfIncident", ClaimDate),
                        new XElement("CreatedBy", CreatedBy),
                        new XElement("DateOfInspection", InspectionDate),
                        new XElement("ReferenceName", Reference),
                        new XElement("CauseOfAccident", AccidentCause),
                        new XElement("InternalReference", InternalReference),
                        new XElement("InsuredAmount", InsuredAmount),
                        new XElement("RepairCompleteDate", PromisedDeliveryDate)
                      ),

                      new XElement("Vehicle",
            new XElement("Registration", Registration),
            new XElement("YearManufacture", ManufacturingYear),
                        new XElement("YearReg", VehPolicyYear),
                        new XElement("VIN", Vin),
                        new XElement("Odometer", Odometer),
                        new XElement("EngineNumber", EngineNumber),
                        new XElement("FuelType", EngineType),
                        new XElement("GearBox", GearBoxType),
                        new XElement("Salvage",
                new XElement("ValueAgreed", VehicleAdquisitionValue),
              new XElement("SalvageValue", SalvageValue),
              new XElement("PreAccidentValue", CurrentPurchaseValue)
                        )

                      ),

                      new XElement("DamageEstimate",
                        new XElement("Model",
                  new XElement("ManufacturerName", Brand)),
                        new XElement("Rate", new XElement("LabourRate", Rate.SheetmetalLabourPrice),
                              new XElement("PaintRate", Rate.PaintLabourPrice),
                        new XElement("IDBlockCodeList", IdBlockCodes.Select(idbc => new XElement("IDBlockCode",
                          new XElement("BlockCode", idbc.Code),
                          new XElement("Value", idbc.Value)))
                        ))),
                      new XElement("Policy",
                        new XElement("PolicyNumber", Policy),
                        new XElement("PolicyExpiryDate", PolicyExpiryDate),
                        new XElement("PolicyIssuedDate", PolicyIssuedDate)
                      )
                    )));
            }

            // Indented text without an XML declaration, as in GetMessageXML.
            return messageXml.ToString();
        }

        /// <summary>
        /// Writer-based helper that adds a simple text element, keyed on null rather than on empty
        /// text.
        /// </summary>
        private void WriteElement(XmlWriter xw, string name, string value)
        {
            // A null value writes nothing at all, while an empty string still writes an empty
            // element. Unlike the XElement builders, missing values are omitted here.
            if (value != null)
            {
                xw.WriteStartElement(name);
                xw.WriteValue(value);
                xw.WriteEndElement();
            }
        }
        /// <summary>
        /// DateTime overload. DateTime.MinValue counts as unset and is skipped.
        /// </summary>
        private void WriteElement(XmlWriter xw, string name, DateTime value)
        {
            if (value != DateTime.MinValue)
            {

                xw.WriteStartElement(name);
                // The "s" sortable format gives yyyy-MM-ddTHH:mm:ss with no fractions and no
                // offset, so the value's Kind is dropped.
                xw.WriteValue(value.ToString("s"));
                xw.WriteEndElement();
            }
        }
        /// <summary>
        /// Returns the hour offset stored under code TML, or 0 when no row exists. The value is
        /// read fresh on every call, with no caching, so each message build makes a database round
        /// trip.
        /// </summary>
        public double getDateTimeOffset()
        {
            // This initial table is replaced by the query result, and only the result is used.
            DataTable dt = new DataTable();
            // The condition is a fixed literal, so no parameters are passed to ExecuteQuery.
            string query = @"SELECT CURRENTVALUE FROM GENERALCONFIGURATIONS WHERE CODE='TML' ";
            // Stays 0 when the query returns no rows, which means "no shift" for GetMessageXML.
            double currentValue = 0;
            // The using block disposes the persistence object even when opening or querying
            // throws.
            using (AEPersistence persistence = new AEPersistence())
            {
                // Called outside the try block, so a connection failure reaches the caller wrapped
                // as "Failed to Open Connection", is not wrapped again by the catch below, and
                // CloseConnection in the finally is not reached; only Dispose runs.
                OpenConnection(persistence);
                try
                {
                    dt = persistence.ExecuteQuery(query, null, null);
                    // If several rows match, only the first is used.
                    if (dt.Rows.Count > 0)
                    {
                        // Invariant culture with only a leading sign and a decimal point allowed.
                        // "-5" gives -5 and "5.5" gives 5.5, but "5,5", surrounding spaces or a
                        // null column value (empty text) throw FormatException, which is wrapped
                        // by the catch below.
                        currentValue = double.Parse(dt.Rows[0]["CURRENTVALUE"].ToString(), System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
                catch (Exception ex)
                {
                    // Rewraps with the same message and keeps the original as InnerException, so
                    // callers see a plain Exception rather than the specific type.
                    throw new Exception(ex.Message, ex);
                }
                finally
                {
                    // Runs after a successful open whether or not the query or parse failed.
                    persistence.CloseConnection();
                }
            }
            return currentValue;
        }

        /// <summary>
        /// Takes the OraclePersistence type, and getDateTimeOffset passes its AEPersistence into
        /// it. It only turns any open failure into one exception with a fixed message.
        /// </summary>
        private void OpenConnection(OraclePersistence persistence)
        {
            try
            {
                persistence.OpenConnection();
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so the database error detail
                // is still available to callers.
                throw new Exception("Failed to Open Connection", ex);
            }
        }
    }
}
