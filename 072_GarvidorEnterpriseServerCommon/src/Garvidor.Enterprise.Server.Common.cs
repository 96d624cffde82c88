namespace Garvidor.Enterprise.Server.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class TicketDataDDetail {
        
        private string assessmentNumberField;
        
        private string claimReferenceNumberField;
        
        private string assessmentCreationDateField;
        
        private string assessmentLastUpdatedDateField;
        
        private string wANField;
        
        private string originatorField;
        
        private string creatorSiteIdField;
        
        private string customerNumberField;
        
        private string workProviderField;
        
        private string workProviderDescriptionField;
        
        private string companyCodeField;
        
        private string externalCodeField;
        
        private string vehicleRegistrationField;
        
        private string vINField;

        private string manufacturerCodeField;

        private string modelCodeField;

        private string submodelCodeField;

        private string dateCodeField;

        private string doorsCodeField;

        private string engineCodeField;

        private string manufacturerField;

        private string modelField;

        private string originalManufacturerNameField;

        private string originalModelNameField;

        private string assessmentTypeField;

        private string networkFromField;

        private string networkToField;

        private string grandTotalExcludingVATField;

        private string grandTotalIncludingVATField;

        private string MatchTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssessmentNumber {
            get {
                return this.assessmentNumberField;
            }
            set {
                this.assessmentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ClaimReferenceNumber {
            get {
                return this.claimReferenceNumberField;
            }
            set {
                this.claimReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssessmentCreationDate {
            get {
                return this.assessmentCreationDateField;
            }
            set {
                this.assessmentCreationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssessmentLastUpdatedDate {
            get {
                return this.assessmentLastUpdatedDateField;
            }
            set {
                this.assessmentLastUpdatedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAN {
            get {
                return this.wANField;
            }
            set {
                this.wANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Originator {
            get {
                return this.originatorField;
            }
            set {
                this.originatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CreatorSiteId {
            get {
                return this.creatorSiteIdField;
            }
            set {
                this.creatorSiteIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WorkProvider {
            get {
                return this.workProviderField;
            }
            set {
                this.workProviderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WorkProviderDescription {
            get {
                return this.workProviderDescriptionField;
            }
            set {
                this.workProviderDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CompanyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ExternalCode {
            get {
                return this.externalCodeField;
            }
            set {
                this.externalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ManufacturerCode {
            get {
                return this.manufacturerCodeField;
            }
            set {
                this.manufacturerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SubmodelCode {
            get {
                return this.submodelCodeField;
            }
            set {
                this.submodelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DateCode {
            get {
                return this.dateCodeField;
            }
            set {
                this.dateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DoorsCode {
            get {
                return this.doorsCodeField;
            }
            set {
                this.doorsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EngineCode {
            get {
                return this.engineCodeField;
            }
            set {
                this.engineCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginalManufacturerName {
            get {
                return this.originalManufacturerNameField;
            }
            set {
                this.originalManufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginalModelName {
            get {
                return this.originalModelNameField;
            }
            set {
                this.originalModelNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssessmentType {
            get {
                return this.assessmentTypeField;
            }
            set {
                this.assessmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NetworkFrom {
            get {
                return this.networkFromField;
            }
            set {
                this.networkFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NetworkTo {
            get {
                return this.networkToField;
            }
            set {
                this.networkToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GrandTotalExcludingVAT {
            get {
                return this.grandTotalExcludingVATField;
            }
            set {
                this.grandTotalExcludingVATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GrandTotalIncludingVAT {
            get {
                return this.grandTotalIncludingVATField;
            }
            set {
                this.grandTotalIncludingVATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MatchType {
            get {
                return this.MatchTypeField;
            }
            set {
                this.MatchTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class NewDataSet {
        
        private TicketDataDDetail[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("TicketDataDDetail")]
        public TicketDataDDetail[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}namespace Garvidor.Enterprise.Server.Common
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Xml;
	using System.Xml.Serialization;
    using Garvidor.Architectural.Services.Ticketing.TicketingProviders;
    using Oracle.DataAccess.Client;
    using Garvidor.Common.XMLManager;
	using Garvidor.Enterprise.Database;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseContracts;
    using Garvidor.Enterprise.Business;

    public class TicketInsert
    {
        private static string TICKET_FORMAT_VERSION = "1.0";

        private static void DisposeCommand(OracleCommand command)
        {
            foreach (OracleParameter parameter in command.Parameters)
                parameter.Dispose();
            command.Dispose();
        }
        Guid m_SessionId = Guid.Empty;

        public static TicketServiceReturn WriteTicket(Ticket newTicket)
        {
            TicketServiceReturn ticketServiceReturn = new TicketServiceReturn();
            ticketServiceReturn.ReturnCode = TicketServiceResult.Success;

            try
            {
                Guid OBIDTICKET;
                ticketServiceReturn = InsertTicket(newTicket, out OBIDTICKET);

                if (ticketServiceReturn.ReturnCode == TicketServiceResult.Success)
                {
                    ticketServiceReturn = InsertTicketData(newTicket, OBIDTICKET);

                    if (ticketServiceReturn.ReturnCode == TicketServiceResult.Success && newTicket.TicketDataDetail != null)
                    {
                        ticketServiceReturn = InsertTicketDataDetail(newTicket, OBIDTICKET);
                    }
                }
            }
            catch (System.Exception)
            {
                ticketServiceReturn.ReturnCode = TicketServiceResult.UnknownError;
            }

            return ticketServiceReturn;
        }

        public static TicketServiceReturn InsertTicket(Ticket newTicket, out Guid OBIDTICKET)
        {
            TicketServiceReturn ticketServiceReturn = new TicketServiceReturn();
            ticketServiceReturn.ReturnCode = TicketServiceResult.Success;

            OBIDTICKET = Guid.NewGuid();

            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    newTicket.ServerTicketDate = persistence.DatabaseDateTime;

                    // Set some of the fields which the caller does not have access to
                    if (newTicket.TicketData != null)
                        newTicket.TicketData.TicketDate = newTicket.ServerTicketDate;
                    newTicket.LoggingMachine = Environment.MachineName;
                    if (newTicket.CreationMachine == null)
                        newTicket.CreationMachine = newTicket.LoggingMachine;

                    if ((newTicket.Attributes["LocalTicketDate"].Value == null) || (newTicket.LocalTicketDate == DateTime.MinValue))
                        newTicket.LocalTicketDate = newTicket.ServerTicketDate;
                    newTicket.Attributes["DateBilled"].Value = null;
                    newTicket.Status = TicketStatusEnum.New;

                    newTicket.TicketServiceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    newTicket.TicketFormatVersion = TICKET_FORMAT_VERSION;

                    OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.InsertTicket", persistence.OpenConnection().OracleConnection);
                    try
                    {
                    command.CommandType = CommandType.StoredProcedure;

                    OracleParameter pOBID = command.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw, ParameterDirection.Input));
                    OracleParameter pACCOUNTCODE = command.Parameters.Add(new OracleParameter("inACCOUNTCODE", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pACTION = command.Parameters.Add(new OracleParameter("inACTION", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pAPPLICATION = command.Parameters.Add(new OracleParameter("inAPPLICATION", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pCOMPANYDESCRIPTION = command.Parameters.Add(new OracleParameter("inCOMPANYDESCRIPTION", OracleDbType.NVarchar2));
                    OracleParameter pCOMPANYID = command.Parameters.Add(new OracleParameter("inCOMPANYID", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pCOUNTRYCODE = command.Parameters.Add(new OracleParameter("inCOUNTRYCODE", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pCREATIONMACHINE = command.Parameters.Add(new OracleParameter("inCREATIONMACHINE", OracleDbType.NVarchar2));
                    OracleParameter pDATEBILLED = command.Parameters.Add(new OracleParameter("inDATEBILLED", OracleDbType.Date, ParameterDirection.Input));
                    OracleParameter pGROUPID = command.Parameters.Add(new OracleParameter("inGROUPID", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pLOCALTICKETDATE = command.Parameters.Add(new OracleParameter("inLOCALTICKETDATE", OracleDbType.Date, ParameterDirection.Input));
                    OracleParameter pLOGGINGMACHINE = command.Parameters.Add(new OracleParameter("inLOGGINGMACHINE", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pSERVERTICKETDATE = command.Parameters.Add(new OracleParameter("inSERVERTICKETDATE", OracleDbType.Date, ParameterDirection.Input));
                    OracleParameter pSTATUS_FK = command.Parameters.Add(new OracleParameter("inSTATUS_FK", OracleDbType.Int32, ParameterDirection.Input));
                    OracleParameter pTICKETFORMATVERSION = command.Parameters.Add(new OracleParameter("inTICKETFORMATVERSION", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pTICKETSERVICEVERSION = command.Parameters.Add(new OracleParameter("inTICKETSERVICEVERSION", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pUSERDESCRIPTION = command.Parameters.Add(new OracleParameter("inUSERDESCRIPTION", OracleDbType.NVarchar2, ParameterDirection.Input));
                    OracleParameter pUSERID = command.Parameters.Add(new OracleParameter("inUSERID", OracleDbType.NVarchar2, ParameterDirection.Input));

                    pOBID.Value = OBIDTICKET.ToByteArray();
                    pACCOUNTCODE.Value = newTicket.AccountCode;
                    pACTION.Value = newTicket.Action;
                    pAPPLICATION.Value = newTicket.Application;
                    pCOMPANYDESCRIPTION.Value = newTicket.CompanyDescription;
                    pCOMPANYID.Value = newTicket.CompanyId;
                    pCOUNTRYCODE.Value = newTicket.CountryCode;
                    pCREATIONMACHINE.Value = newTicket.CreationMachine;
                    pDATEBILLED.Value = null;
                    pGROUPID.Value = newTicket.GroupID;
                    pLOCALTICKETDATE.Value = newTicket.LocalTicketDate;
                    pLOGGINGMACHINE.Value = newTicket.LoggingMachine;
                    pSERVERTICKETDATE.Value = newTicket.ServerTicketDate;
                    pSTATUS_FK.Value = newTicket.Status;
                    pTICKETFORMATVERSION.Value = newTicket.TicketFormatVersion;
                    pTICKETSERVICEVERSION.Value = newTicket.TicketServiceVersion;
                    pUSERDESCRIPTION.Value = newTicket.UserDescription;
                    pUSERID.Value = newTicket.UserId;

                    command.ExecuteNonQuery();
                    }
                    finally
                    {
                        DisposeCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                ticketServiceReturn.ReturnCode = TicketServiceResult.UnknownError;
                ticketServiceReturn.ReturnMessage = e.ToString();
            }

            return ticketServiceReturn;
        }

        public static TicketServiceReturn InsertTicketData(Ticket newTicket, Guid OBIDTICKET)
        {
            TicketServiceReturn ticketServiceReturn = new TicketServiceReturn();
            ticketServiceReturn.ReturnCode = TicketServiceResult.Success;

            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    // We need to have a server TicketDate for the TicketData entity.
                    //  The client may not have this accessible, so set it to our server date.
                    newTicket.ServerTicketDate = persistence.DatabaseDateTime;

                    if (newTicket.TicketData != null)
                        newTicket.TicketData.TicketDate = newTicket.ServerTicketDate;
                    newTicket.LoggingMachine = Environment.MachineName;
                    if (newTicket.CreationMachine == null)
                        newTicket.CreationMachine = newTicket.LoggingMachine;

                    if ((newTicket.Attributes["LocalTicketDate"].Value == null) || (newTicket.LocalTicketDate == DateTime.MinValue))
                        newTicket.LocalTicketDate = newTicket.ServerTicketDate;
                    newTicket.Attributes["DateBilled"].Value = null;
                    newTicket.Status = TicketStatusEnum.New;

                    newTicket.TicketServiceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    newTicket.TicketFormatVersion = TICKET_FORMAT_VERSION;

                    OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.InsertTicketData", persistence.OpenConnection().OracleConnection);
                    try
                    {
                    command.CommandType = CommandType.StoredProcedure;

                    OracleParameter pOBID = command.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw));
                    OracleParameter pTICKET_FK = command.Parameters.Add(new OracleParameter("inTICKET_FK", OracleDbType.Raw));
                    OracleParameter pDATA = command.Parameters.Add(new OracleParameter("inDATA", OracleDbType.Clob));
                    OracleParameter pTICKETDATE = command.Parameters.Add(new OracleParameter("inTICKETDATE", OracleDbType.Date));

                    System.Guid TicketDataOBID = Guid.NewGuid();

                    pOBID.Value = TicketDataOBID.ToByteArray();
                    pTICKET_FK.Value = OBIDTICKET.ToByteArray();
                    pDATA.Value = newTicket.TicketData != null ? (object)newTicket.TicketData.Data : null;
                    pTICKETDATE.Value = newTicket.TicketData != null ? (object)newTicket.TicketData.TicketDate : null;

                    command.ExecuteNonQuery();
                    }
                    finally
                    {
                        DisposeCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                ticketServiceReturn.ReturnCode = TicketServiceResult.UnknownError;
                ticketServiceReturn.ReturnMessage = e.ToString();
            }

            return ticketServiceReturn;
        }

        public static TicketServiceReturn InsertTicketDataDetail(Ticket newTicket, Guid OBIDTICKET)
        {
            TicketServiceReturn ticketServiceReturn = new TicketServiceReturn();
            ticketServiceReturn.ReturnCode = TicketServiceResult.Success;

            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    newTicket.ServerTicketDate = persistence.DatabaseDateTime;

                    // Set some of the fields which the caller does not have access to
                    if (newTicket.TicketData != null)
                        newTicket.TicketData.TicketDate = newTicket.ServerTicketDate;
                    newTicket.LoggingMachine = Environment.MachineName;
                    if (newTicket.CreationMachine == null)
                        newTicket.CreationMachine = newTicket.LoggingMachine;

                    if ((newTicket.Attributes["LocalTicketDate"].Value == null) || (newTicket.LocalTicketDate == DateTime.MinValue))
                        newTicket.LocalTicketDate = newTicket.ServerTicketDate;
                    newTicket.Attributes["DateBilled"].Value = null;
                    newTicket.Status = TicketStatusEnum.New;

                    newTicket.TicketServiceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    newTicket.TicketFormatVersion = TICKET_FORMAT_VERSION;

                    OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.InsertTicketDataDetail", persistence.OpenConnection().OracleConnection);
                    try
                    {
                    command.CommandType = CommandType.StoredProcedure;

                    OracleParameter pTICKET_FK = command.Parameters.Add(new OracleParameter("inTICKET_FK", OracleDbType.Raw));
                    OracleParameter pASSESSMENTNUMBER = command.Parameters.Add(new OracleParameter("inASSESSMENTNUMBER", OracleDbType.NVarchar2));
                    OracleParameter pASSMNTCREATIONDATE = command.Parameters.Add(new OracleParameter("inASSMNTCREATIONDATE", OracleDbType.Date));
                    OracleParameter pASSMNTLASTUPDATEDDATE = command.Parameters.Add(new OracleParameter("inASSMNTLASTUPDATEDDATE", OracleDbType.Date));
                    OracleParameter pATXCODE = command.Parameters.Add(new OracleParameter("inATXCODE", OracleDbType.NVarchar2));
                    OracleParameter pCLAIMREFERENCENUMBER = command.Parameters.Add(new OracleParameter("inCLAIMREFERENCENUMBER", OracleDbType.NVarchar2));
                    OracleParameter pCOMPANYCODE = command.Parameters.Add(new OracleParameter("inCOMPANYCODE", OracleDbType.NVarchar2));
                    OracleParameter pGRANDTOTALEXCLUDINGVAT = command.Parameters.Add(new OracleParameter("inGRANDTOTALEXCLUDINGVAT", OracleDbType.Int32));
                    OracleParameter pGRANDTOTALINCLUDINGVAT = command.Parameters.Add(new OracleParameter("inGRANDTOTALINCLUDINGVAT", OracleDbType.Int32));
                    OracleParameter pMANUFACTURERNAME = command.Parameters.Add(new OracleParameter("inMANUFACTURERNAME", OracleDbType.NVarchar2));
                    OracleParameter pMODELNAME = command.Parameters.Add(new OracleParameter("inMODELNAME", OracleDbType.NVarchar2));
                    OracleParameter pMXORACLECODE = command.Parameters.Add(new OracleParameter("inMXORACLECODE", OracleDbType.NVarchar2));
                    OracleParameter pOGMANUFACTURERNAME = command.Parameters.Add(new OracleParameter("inOGMANUFACTURERNAME", OracleDbType.NVarchar2));
                    OracleParameter pOGMODELNAME = command.Parameters.Add(new OracleParameter("inOGMODELNAME", OracleDbType.NVarchar2));
                    OracleParameter pREGISTRATION = command.Parameters.Add(new OracleParameter("inREGISTRATION", OracleDbType.NVarchar2));
                    OracleParameter pVEHICLETYPE = command.Parameters.Add(new OracleParameter("inVEHICLETYPE", OracleDbType.NVarchar2));
                    OracleParameter pVIN = command.Parameters.Add(new OracleParameter("inVIN", OracleDbType.NVarchar2));
                    OracleParameter pWAN = command.Parameters.Add(new OracleParameter("inWAN", OracleDbType.NVarchar2));
                    OracleParameter pWORKPROVIDERCODE = command.Parameters.Add(new OracleParameter("inWORKPROVIDERCODE", OracleDbType.Int32));
                    OracleParameter pWORKPROVIDERDESC = command.Parameters.Add(new OracleParameter("inWORKPROVIDERDESC", OracleDbType.NVarchar2));
                    OracleParameter pMATCHTYPE = command.Parameters.Add(new OracleParameter("inMATCHTYPE", OracleDbType.NVarchar2));

                    pTICKET_FK.Value = OBIDTICKET.ToByteArray();
                    pASSESSMENTNUMBER.Value = newTicket.TicketDataDetail.AssessmentNumber;
                    pASSMNTCREATIONDATE.Value = newTicket.TicketDataDetail.AssmntCreationDate;
                    pASSMNTLASTUPDATEDDATE.Value = newTicket.TicketDataDetail.AssmntLastUpdatedDate;
                    pATXCODE.Value = newTicket.TicketDataDetail.ATXCode;
                    pCLAIMREFERENCENUMBER.Value = newTicket.TicketDataDetail.ClaimReferenceNumber;
                    pCOMPANYCODE.Value = newTicket.TicketDataDetail.CompanyCode;
                    pGRANDTOTALEXCLUDINGVAT.Value = newTicket.TicketDataDetail.GrandTotalExcludingVAT;
                    pGRANDTOTALINCLUDINGVAT.Value = newTicket.TicketDataDetail.GrandTotalIncludingVAT;
                    pMANUFACTURERNAME.Value = newTicket.TicketDataDetail.ManufacturerName;
                    pMODELNAME.Value = newTicket.TicketDataDetail.ModelName;
                    pMXORACLECODE.Value = newTicket.TicketDataDetail.MxOracleCode;
                    pOGMANUFACTURERNAME.Value = newTicket.TicketDataDetail.OGManufacturerName;
                    pOGMODELNAME.Value = newTicket.TicketDataDetail.OGModelName;
                    pREGISTRATION.Value = newTicket.TicketDataDetail.Registration;
                    pVEHICLETYPE.Value = newTicket.TicketDataDetail.VehicleType;
                    pVIN.Value = newTicket.TicketDataDetail.VIN;
                    pWAN.Value = newTicket.TicketDataDetail.WAN;
                    pWORKPROVIDERCODE.Value = newTicket.TicketDataDetail.WorkProviderCode;
                    pWORKPROVIDERDESC.Value = newTicket.TicketDataDetail.WorkProviderDesc;
                    pMATCHTYPE.Value = newTicket.TicketDataDetail.MatchType;

                    command.ExecuteNonQuery();
                    }
                    finally
                    {
                        DisposeCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                ticketServiceReturn.ReturnCode = TicketServiceResult.UnknownError;
                ticketServiceReturn.ReturnMessage = e.ToString();
            }

            return ticketServiceReturn;
        }
    }
}
