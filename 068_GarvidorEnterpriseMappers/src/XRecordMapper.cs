using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// The mapper class from XRecords to Enterprise entities and back.
    /// </summary>
    public class XRecordMapper
	{
        // The max no. of x-records to write
        internal const int MAX_NUMBER_OF_XRECORDS = 450;

        // The max no. of X2 sections per line
        internal const int MAX_X2_SECTIONS_PER_LINE = 9;

        #region Constants

        private const string X1_PRINTVARIATIONCODE_UK = "30";   // Printed on 1-line cab doublecrew request forms (derived from x-records)
        private const string X1_PRINTVARIATIONCODE_SA = "06";   // ZendarexGraphics stream from South Africa

        #endregion Constants

        /// <summary>
        /// Creates the mapper using the supplied lookup persistence and the configured settings
        /// </summary>
        /// <param name="lookupPersistence">the lookup persistence</param>
        public XRecordMapper(IPersistence lookupPersistence)
        {
            AxTrace.TraceEnter();

            m_LookupPersistence = lookupPersistence;
            XRec20Index = 0;
            XRec3Index = 0;
            AdditionalOutput90 = false;

            string countryCode;
            if (ConfigManager.TryGet<string>("CountryCode", out countryCode) && !string.IsNullOrEmpty(countryCode))
                CountryCode = countryCode;

            string customerNumber;
            if (ConfigManager.TryGet<string>("CustomerNumber", out customerNumber) && !string.IsNullOrEmpty(customerNumber))
                CustomerNumber = customerNumber;

            _NumberOfRateDecimalPlaces = ConfigManager.Get<int>("NumberOfRateDecimalPlaces", _NumberOfRateDecimalPlaces);
            UseDefaultSubModelCode = ConfigManager.GetBoolean("UseDefaultSubModelCode", true);
            UseSimplePaintLogic = !ConfigManager.GetBoolean("UseFullPaintLogic", true);
            UseBMSModelOptions = ConfigManager.GetBoolean("UseBMSModelOptions", false);
            m_mappedBlockCodes = new List<int>();

            if (UseBMSModelOptions)
                mapOptions = XRecordMapOptionsEnum.UseBMSModelOptions;

            AxTrace.TraceExit();
        }
		
        #region Properties

        private XRecordMapTypeEnum mapType = XRecordMapTypeEnum.LanteTro;
        /// <summary>
        /// The map type for requests or received messages
        /// </summary>
        public XRecordMapTypeEnum MapType
        {
            get { return mapType; }
            set { mapType = value; }
        }

        private XRecordMapOptionsEnum mapOptions = XRecordMapOptionsEnum.UseUKModelOptions;
		/// <summary>
        /// The map options used by the lookups
		/// </summary>
		public XRecordMapOptionsEnum MapOptions
		{
			get { return mapOptions; }
			set { mapOptions = value; }
		}

        private string m_CountryCode = "G";
        /// <summary>
        /// Assessment country code
        /// </summary>
        public string CountryCode
        {
            get { return m_CountryCode; }
            set { m_CountryCode = value; }
        }

        /// <summary>
        /// Customer number
        /// </summary>
        private string m_CustomerNumber = string.Empty;

        /// <summary>
        /// Always set customer number
        /// </summary>
        private bool m_AlwaysSetCustomerNumber = false;

        /// <summary>
        /// Use default submodel code
        /// </summary>
        private bool m_UseDefaultSubModelCode = true;

        /// <summary>
        /// Use simple paint logic
        /// </summary>
        private bool m_UseSimplePaintLogic = false;

        /// <summary>
        /// Use BMS Model Options
        /// </summary>
        private bool m_UseBMSModelOptions = false;

        /// <summary>
        /// Print variation code for X1
        /// </summary>
        private string m_PrintVariationCode = null;

        /// <summary>
        /// The mapped mutations
        /// </summary>
        public List<string> mappedMutations;

        public bool UseDefaultSubModelCode
        {
            get { return m_UseDefaultSubModelCode; }
            set { m_UseDefaultSubModelCode = value; }
        }

        public bool UseSimplePaintLogic
        {
            get { return m_UseSimplePaintLogic; }
            set { m_UseSimplePaintLogic = value; }
        }

        public bool UseBMSModelOptions
        {
            get { return m_UseBMSModelOptions; }
            set { m_UseBMSModelOptions = value; }
        }

        private bool m_IsLastX7;
        /// <summary>
        /// bool set to true once x7 records have been processed
        /// </summary>
        public bool IsLastX7
        {
            get { return m_IsLastX7; }
        }

        private int m_X7Index;
        public int X7Index
        {
            get { return m_X7Index; }
        }

        /// <summary>
        /// Customer number
        /// </summary>
        public string CustomerNumber
        {
            get { return m_CustomerNumber; }
            set { m_CustomerNumber = value; }
        }

        /// <summary>
        /// Always set customer number
        /// </summary>
        public bool AlwaysSetCustomerNumber
        {
            get { return m_AlwaysSetCustomerNumber; }
            set { m_AlwaysSetCustomerNumber = value; }
        }

        /// <summary>
        /// Print Variation Code - defaults to UK 30.
        /// </summary>
        public string PrintVariationCode
        {
            get
            {
                if (string.IsNullOrEmpty(m_PrintVariationCode))
                {
                    //If mapType is ZendarexGraphics and PrintVariationCode is null then getting it from static variable X1_PRINTVARIATIONCODE_SA
                    if (MapType == XRecordMapTypeEnum.ZendarexGraphics)
                        return X1_PRINTVARIATIONCODE_SA;
                    else
                        return X1_PRINTVARIATIONCODE_UK; 
                }
                else
                    return m_PrintVariationCode;
            }
            set
            {
                m_PrintVariationCode = value;
            }
        }

        /// <summary>
        /// For the moment set the print variation code for report based purely on countrycode. If country is SA then use 'SA' else 'UK' which is default.
        /// </summary>
        public void SetPrintVariationCodeForReport()
        {
            var variationCode = X1_PRINTVARIATIONCODE_UK;
            switch (CountryCode)
            {
                case "K": variationCode = X1_PRINTVARIATIONCODE_SA; break;
            }
            PrintVariationCode = ConfigManager.Get<string>("PrintVariationCode", variationCode);
        }

        /// <summary>
        /// The assessment document root entity
        /// </summary>
        internal Assessment Assessment
        {
            get { return (Assessment)m_Document.Root; }
        }

        /// <summary>
        /// The assessment document Authorisation entity
        /// </summary>
        internal Authorisation Authorisation
        {
            get { return (Authorisation)GetOrCreateAssociated(m_Document, Assessment, "Authorisation", IsReading); }
        }

		/// <summary>
		/// The assessment document NetworkOrigin entity
		/// </summary>
        internal NetworkOrigin NetworkOrigin
		{
            get { return (NetworkOrigin)GetOrCreateAssociated(m_Document, Assessment, "NetworkOrigin", IsReading); }
        }

        private bool m_IsFullVehicle = true;
        /// <summary>
        /// The assessment document FullVehicle based on Calc_Method being 1 or 2
        /// </summary>
        public bool IsFullVehicle
        {
            get { return m_IsFullVehicle; }
        }

		/// <summary>
		/// True if this is a phantom calculation
		/// </summary>
        public bool IsPhantomCalculation
        {
            get { return XRecordX3.IsPhantomCalculation(Model); }
        }

        private POC m_POC = null;
        /// <summary>
        /// The POC
        /// </summary>
        internal POC POC
        {
            get { return m_POC; }
            set { m_POC = value; }
        }

        private string m_ModelCodesRead;
        internal string ModelCodesRead
        {
            get { return m_ModelCodesRead; }
        }

        private string m_NetworkFromUserID;
        internal string NetworkFromUserID
        {
            get { return m_NetworkFromUserID; }
            set { m_NetworkFromUserID = value; }
        }

        private bool m_CVTyres = false;
        /// <summary>
        /// True if the vehicle has commercial vehicle type tyres fitted
        /// </summary>
        public bool CVTyres
        {
            get { return m_CVTyres; }
        }

		/// <summary>
		/// The lookup persistence
		/// </summary>
		private IPersistence m_LookupPersistence = null;
        public IPersistence LookupPersistence
        {
            get { return m_LookupPersistence; }
        }

        private int m_ExportedImageCount = 0;
		/// <summary>
		/// The number of images exported
		/// </summary>
		public int ExportedImageCount
		{
			get{ return m_ExportedImageCount; }
			set{ m_ExportedImageCount = value; }
		}

        private VehicleTypeEnum m_VehicleType;
		/// <summary>
		/// The enum for the type of vehicle (models only)
		/// </summary>
        public VehicleTypeEnum VehicleType
		{
			get{ return m_VehicleType; }
			set{ m_VehicleType = value; }
		}

        /// <summary>
        /// The assessment document DamageEstimate entity
        /// </summary>
        internal DamageEstimate DamageEstimate
        {
            get { return (DamageEstimate)GetOrCreateAssociated(m_Document, Assessment, "DamageEstimate", IsReading); }
        }

        /// <summary>
		/// The assessment document Calculation entity
		/// </summary>
        internal Calculation Calculation
        {
            get { return m_Calculation; }
            set { m_Calculation = value; }
        }

		/// <summary>
		/// The document's CalculationCheck entities (SA only)
		/// </summary>
        internal EntityList CalculationCheck_List
        {
            get { return m_CalculationCheck_List; }
            set { m_CalculationCheck_List = value; }
        }

		/// <summary>
		/// The document's Model Option entities
		/// </summary>
        internal EntityList ModelOption_List
        {
            get { return m_ModelOption_List; }
        }

		/// <summary>
		/// The document's NetworkDestination entities
		/// </summary>
        internal EntityList NetworkDestination_List
        {
            get { return GetAssociatedList(Document, Assessment, "NetworkDestination"); }
        }

		/// <summary>
		/// The document's Invalid Part entities
		/// </summary>
        internal EntityList InvalidPart_List
        {
            get { return m_InValidPart_List; }
            set { m_InValidPart_List = value; }
        }

		/// <summary>
		/// The document's Labour entities
		/// </summary>
        internal EntityList Labour_List
        {
            get { return m_Labour_List; }
            set { m_Labour_List = value; }
        }
        /// <summary>
        /// The document's Paint entities
        /// </summary>
        internal EntityList Paint_List
        {
            get { return m_Paint_List; }
            set { m_Paint_List = value; }
        }
        /// <summary>
        /// The document's Impact Area entities
        /// </summary>
        internal EntityList ImpactArea_List
        {
            get { return GetAssociatedList(m_Document, Vehicle, "ImpactArea"); }
        }
        /// <summary>
        /// The document's Valuation entities
        /// </summary>
        internal EntityList Valuation_List
        {
            get { return GetAssociatedList(m_Document, Vehicle, "Valuation"); }
        }

        /// <summary>
        /// The document's Impact Direction entities
        /// </summary>
        internal EntityList ImpactDirection_List
        {
            get { return GetAssociatedList(m_Document, Vehicle, "ImpactDirection"); }
        }

        private Valuation m_CurrentValuation;
        /// <summary>
        /// The current valuation
        /// </summary>
        internal Valuation CurrentValuation
        {
            get { return m_CurrentValuation; }
            set { m_CurrentValuation = value; }
        }

		/// <summary>
		/// The document's Part (Authorised or Manual) entities
		/// </summary>
        internal EntityList ValidPart_List
        {
            get { return m_ValidPart_List; }
			set { m_ValidPart_List = value; }
        }

		/// <summary>
		/// The document's Extra (Calculation Item) entities
		/// </summary>
        internal EntityList Extra_List
        {
            get { return m_Extra_List; }
			set { m_Extra_List = value; }
        }

		/// <summary>
		/// The document's Model Option entities
		/// </summary>
        internal EntityList ModelOption_list
        {
            get { return m_ModelOption_List; }
            set { m_ModelOption_List = value; }
        }

		/// <summary>
		/// The document's Repair entities
		/// </summary>
        internal EntityList Repair_List
        {
            get { return m_Repair_List; }
            set { m_Repair_List = value; }
        }

        /// <summary>
        /// The document's IRE entities
        /// </summary>
        internal EntityList IREInfo_List
        {
            get { return m_IREInfo_List; }
            set { m_IREInfo_List = value; }
        }

        
        /// <summary>
        /// The document's Hail entities
        /// </summary>
        internal EntityList ZendarexHailList
        {
            get { return m_Hail_List; }
            set { m_Hail_List = value; }
        }

        private EntityList<AddModelOpts> m_AdditionalModelOption_List = null;

        /// <summary>
        /// The additional model options
        /// </summary>
        internal EntityList<AddModelOpts> AdditionalModelOption_List
        {
            get 
            {
                if (m_AdditionalModelOption_List == null)
                {
                    m_AdditionalModelOption_List = new EntityList<AddModelOpts>(0);
                }
                return m_AdditionalModelOption_List;
            }
            set { m_AdditionalModelOption_List = value; }
        }

        /// <summary>
        /// The assessment document Vehicle entity - gets the model type dependent upon calculation mode
        /// </summary>
        internal Model Model
        {
            get 
            {
                Model model = null;
                if (IsReading)
                {
                    if (IsFullVehicle)
                        model = (Model)GetOrCreateAssociated(Document, DamageEstimate, "Model", typeof(FullModel), IsReading);
                    else
                        model = (Model)GetOrCreateAssociated(Document, DamageEstimate, "Model", typeof(MACEModel), IsReading);
                }
                else{
                    model = (Model)GetOrCreateAssociated(Document, DamageEstimate, "Model", IsReading);
                }

                return model;
            }
        }

		/// <summary>
		/// The document's General Costs entities
		/// </summary>
        internal GeneralCosts GeneralCosts
        {
            get { return m_GeneralCosts; }
            set { m_GeneralCosts = value; }
        }

		/// <summary>
		/// The document's Paint Costs entities
		/// </summary>
        internal PaintCosts PaintCosts
        {
            get { return m_PaintCosts; }
            set { m_PaintCosts = value; }
        }

        /// <summary>
        /// The assessment document Headers entity
        /// </summary>
        internal Headers Headers
        {
            get { return (Headers)GetOrCreateAssociated(Document, DamageEstimate, "Headers", m_IsReading); }
        }

        /// <summary>
        /// The document's Text entities
        /// </summary>
        internal EntityList Text_List
        {
            get { return GetAssociatedList(Document, Assessment, "Text"); }
        }

        /// <summary>
        /// The assessment document Rate entity
        /// </summary>
        internal Rate Rate
        {
            get { return (Rate)GetOrCreateAssociated(Document, DamageEstimate, "Rate", IsReading); }
        }

        private ContactDetail m_ContactDetail = null;
        /// <summary>
        /// The contact detail
        /// </summary>
        internal ContactDetail ContactDetail
        {
            get { return m_ContactDetail; }
            set { m_ContactDetail = value; }
        }

        private int _NumberOfRateDecimalPlaces = 2;
        public int NumberOfRateDecimalPlaces
        {
            get { return _NumberOfRateDecimalPlaces; }
            set { _NumberOfRateDecimalPlaces = value; }
        }

		#region IO Control Variables

        private Repair m_Repair = null;
        internal Repair Repair
        {
            get { return m_Repair; }
            set { m_Repair = value; }
        }

        private IRECalcInfo m_IRECalcInfo = null;
        internal IRECalcInfo IreCalcInfo
        {
            get { return m_IRECalcInfo; }
            set { m_IRECalcInfo = value; }
        }


        private ZendarexHailRepair m_HailRepair = null;
        internal ZendarexHailRepair ZendarexHailRepair
        {
            get { return m_HailRepair; }
            set { m_HailRepair = value; }
        }

		/// <summary>
		/// True if this mapper is reading to entities, False if this mapper is writing from entities
		/// </summary>
		private bool m_IsReading = true;

		/// <summary>
		/// Hook to the mappers read/write status
		/// </summary>
		public bool IsReading
		{
			get{ return m_IsReading; }
			set{ m_IsReading = value; }
		}

		/// <summary>
		/// If true additional ouput is being written i.e. ZONE, TOTAL LABOUR, TOTAL MATERIALS, TOTAL PAINT, EXCESS, DISCOUNT, VAT, TOTAL, DAMAGE
		/// </summary>
		private bool m_AdditionalOutput90 = false;
		public bool AdditionalOutput90
		{
			get{ return m_AdditionalOutput90; }
			set{ m_AdditionalOutput90 = value; }
		}
		
		/// <summary>
		/// The panel units from lookup data
		/// </summary>
		private int m_LKP_PanelUnits = 0;
		internal int LKP_PanelUnits
		{
			get{ return m_LKP_PanelUnits; }
		}

		/// <summary>
		/// The paint units from lookup data
		/// </summary>
		private int m_LKP_PaintUnits = 0;
		internal int LKP_PaintUnits
		{
			get{ return m_LKP_PaintUnits; }
		}

        private int m_XRec20Index = 0;

	    internal int XRec20Index
	    {
	        get { return m_XRec20Index; }
            set { m_XRec20Index = value; }
	    }

        private int m_XRec3Index = 0;
        internal int XRec3Index
        {
            get { return m_XRec3Index; }
            set { m_XRec3Index = value; }
        }

        private bool m_WUConversionRequired = false;

        internal bool WUConversionRequired
        {
            get { return m_WUConversionRequired; }
            set { m_WUConversionRequired = value; }
        }

        /// <summary>
        /// Controls indexing thru the document's repairs
        /// </summary>
        private int m_Repair_List_Index = 0;

        internal int Repair_List_Index
        {
            get { return m_Repair_List_Index; }
            set { m_Repair_List_Index = value; }
        }

        /// <summary>
        /// controls indexing thru the document's IREInfo entities
        /// </summary>
        private int m_IreCalcInfo_List_Index = 0;

        internal int IreCalcInfo_List_Index
        {
            get { return m_IreCalcInfo_List_Index; }
            set { m_IreCalcInfo_List_Index = value; }
        }

        private int m_Zone_List_Index = 0;

        /// <summary>
        /// This List Index required for Zone collisions
        /// </summary>
        internal int Zone_List_Index
        {
            get { return m_Zone_List_Index; }
            set { m_Zone_List_Index = value; }
        }

        /// <summary>
        /// controls indexing thru the document's hail repair entities
        /// </summary>
        private int m_Hail_List_Index = 0;

        internal int Hail_List_Index
        {
            get { return m_Hail_List_Index; }
            set { m_Hail_List_Index = value; }
        }

        /// <summary>
        /// Flagging when mutation type repairs are processed and
        /// we need to output another X4 again (outside normal X4 processing)
        /// </summary>
        private bool m_Repair_List_Mutation_Ready = false;

        internal bool Repair_List_Mutation_Ready
        {
            get { return m_Repair_List_Mutation_Ready; }
            set { m_Repair_List_Mutation_Ready = value; }
        }

		#endregion

        #endregion

        #region Active Entities

        /// <summary>
		/// The assessment document claim entity
		/// </summary>
		internal Claim Claim
		{
			get{ return (Claim)GetOrCreateAssociated(m_Document, Assessment, "Claim", IsReading); }
		}

		/// <summary>
		/// The assessment document itself
		/// </summary>
		private AssessmentDocument m_Document = null;
		internal AssessmentDocument Document
		{
			get{ return m_Document; }
		}

        private WorkProvider m_WorkProvider;

	    internal WorkProvider WorkProvider
	    {
	        get { return m_WorkProvider; }
            set { m_WorkProvider = value; }
	    }

		/// <summary>
		/// The assessment document policy entity
		/// </summary>
		internal Policy Policy
		{
			get{ return (Policy)GetOrCreateAssociated(m_Document, Assessment, "Policy", IsReading); }
		}

		/// <summary>
		/// The assessment document salvage entity
		/// </summary>
        internal DocumentEntity Salvage
		{
            get { return GetOrCreateAssociated(m_Document, Vehicle, "Salvage", IsReading); }
        }

		/// <summary>
		/// The assessment document vehicle entity
		/// </summary>
		internal Vehicle Vehicle
		{
			get{ return (Vehicle)GetOrCreateAssociated(m_Document, Assessment, "Vehicle", IsReading); }
		}

        public VehicleCheck GetOrCreateVehicleType(VehicleCheckEnum vehicleType, bool canAllowCreate)
        {
            AxTrace.TraceEnter();
			
            VehicleCheck result = null;

            foreach (VehicleCheck vehicleCheckEntity in m_VehicleCheck_List)
            {
                if (vehicleCheckEntity.Attributes["VCType"].Value != null)
                {
                    if (vehicleCheckEntity.VCType == vehicleType)
                    {
                        result = vehicleCheckEntity;
                        break;
                    }
                }
            }

            if (result == null & canAllowCreate)
            {
                switch (vehicleType)
                {
                    case VehicleCheckEnum.AirConditioning:          // Basic boolean
                    case VehicleCheckEnum.BootType:                 // Basic boolean
                    case VehicleCheckEnum.Roof:                     // Basic boolean
                        result = new VC_Lookup();
                        break;
                    case VehicleCheckEnum.Tyre:                     // Entity for storing tyre position
                        result = new VC_Tyre();
                        break;
                    case VehicleCheckEnum.FrontWheelAlloys:         // Normal boolean
                    case VehicleCheckEnum.RearWheelAlloys:          // Normal boolean
                    case VehicleCheckEnum.ProLock:                  // Normal boolean
                    case VehicleCheckEnum.WheelTrims:
                    case VehicleCheckEnum.FullSideSkirts:           // Normal boolean
                        result = new VC_StringDesc();
                        break;
                    default: throw new XRecordMapperException("Unmapped Vehicle Type " + vehicleType.ToString());
                }

                // Ensure the vehicle check type is set
                result.VCType = vehicleType;
                result.Name = LookupMapWS.GetVehicleCheckName(vehicleType);
                m_VehicleCheck_List.Add(result);
            }

            AxTrace.TraceExit();
            return result;
        }

        public IDBlockCode GetOrCreateBoxCode(int BlockCode, bool canAllowCreate)
        {
            AxTrace.TraceEnter();
			
            IDBlockCode result = null;

            // Find the requested box code
            foreach (IDBlockCode idBlockCode in Rate.IDBlockCode)
            {
                if (idBlockCode.BlockCode == BlockCode)
                {
                    result = idBlockCode;
                    break;
                }
            }

            if (result == null & canAllowCreate)
            {
                result = (IDBlockCode)Rate.AddAssociated("IDBlockCode");
                result.BlockCode = BlockCode;
            }

            AxTrace.TraceExit();
            return result;
        }

		/// <summary>
        /// The damage estimate's calculation entities
		/// </summary>
		private EntityList m_CalculationList = null;

		/// <summary>
		/// The current calculation
		/// </summary>
        private Calculation m_Calculation = null;

		/// <summary>
		/// The Calculation GeneralCosts entity
		/// </summary>
        private GeneralCosts m_GeneralCosts = null;

		/// <summary>
		/// The Calculation PaintCosts entity
		/// </summary>
        private PaintCosts m_PaintCosts = null;

		/// <summary>
		/// The document ModelOption entities
		/// </summary>
		private EntityList m_ModelOption_List = null;

		/// <summary>
		/// The document part entities
		/// </summary>
        private EntityList m_ValidPart_List = null;
        private EntityList m_Extra_List = null;

		/// <summary>
		/// The calculation's CalculationCheck entities
		/// </summary>
        private EntityList m_CalculationCheck_List = null;

		/// <summary>
		/// The calculation's labour entities or labour
		/// </summary>
		private EntityList m_Labour_List = null;

		/// <summary>
		/// The calculation's Paint entities
		/// </summary>
		private EntityList m_Paint_List = null;

		/// <summary>
		/// The calculation's invalid part entities
		/// </summary>
		private EntityList m_InValidPart_List = null;

		/// <summary>
		/// The assessment's POC entities
		/// </summary>
		private EntityList m_POC_List = null;

		/// <summary>
		/// The vehicle's vehicle check entities
		/// </summary>
		private EntityList m_VehicleCheck_List = null;

		/// <summary>
		/// The ireCalcInfo list entity
		/// </summary>
		private EntityList m_IREInfo_List = null;

		/// <summary>
		/// The document's Repair entities
		/// </summary>
		private EntityList m_Repair_List = null;

		/// <summary>
		/// The hail repair list entity
		/// </summary>
		private EntityList m_Hail_List = null;

		#endregion

		#region Main map functions

        /// <summary>
		/// Reads the xrecords from a stream into an assessment document's entities
		/// </summary>
        /// <param name="document">the entity document to write to</param>
        /// <param name="inStream">the stream to read from</param>
		/// <returns>the result of Read</returns>
        public int ReadFull(AssessmentDocument document, Stream inStream)
        {
            return Read(document, inStream);
        }

		/// <summary>
		/// Reads the xrecords from a stream into an assessment document's entities 
		/// </summary>
		/// <param name="document">the entity document to write to</param>
		/// <param name="inStream">the stream to read string format from</param>
		/// <returns>0</returns>
        public int Read(AssessmentDocument document, Stream inStream)
        {
            AxTrace.TraceEnter();
			
            int xRecsRead = 0;

			// Make sure parameters supplied okay
			if (document == null)
				throw new XRecordMapperException("XRecordMapper read: Document cannot be null");
			
			// Prepare for reading
			m_IsReading = true;
			m_Document = document;
			m_XRec3Index = 0;
			m_XRec20Index = 0;

            XRecTransform xrt = new XRecTransform(mapType, mapOptions);
            xrt.LoadFromStream(inStream);
			
			// Determine internal mapping control flags
			DetermineVehicle(xrt);
			DetermineCVTyres(xrt);
			DetermineModelCodes_Read(xrt);

			// Establish new input entities
            Establish_Inputside_Entities();
            Establish_Outputside_Entities();
            EstablishNew_Calculation_Entities();

            if (ConfigManager.GetBoolean("EnableHubCommunications", true))
                UpdateAssessmentReceiveItems();

			// Get xrecords to create and map to entities
            bool isFirstX7 = true;
            bool isFirstX4 = true;
            bool isFirstX6 = true;
            bool isFirstB7 = true;
            foreach (XRecordBase xr in xrt.XRecords)
            {
                AxTrace.Trace("Mapping xrecord type " + xr.GetType().Name);
                if (xr is XRecord20)
                {
                    m_XRec20Index++;
                }
                else if (xr is XRecordX3_UK || xr is XRecordX3)
                {
                    m_XRec3Index++;
                }
                else if (xr is XRecordX7)
                {
                    if (isFirstX7)
                        isFirstX7 = false;
                    else
                        continue;
                }
                else if (xr is XRecordXG_A7)
                {
                    // Create a NEW valuation entity and child entities for EACH XRecord (if paralleling
                    // the ixm1 xml)
                    CurrentValuation = new Valuation();
                    xr.MapDoc(this);
                    Valuation_List.Add(CurrentValuation);
                    continue;
                }
                else if (xr is XRecordXG_X4)
                {
                    if (isFirstX4)
                    {
                        isFirstX4 = false;
                        Repair_List_Index = 0;
                    }
                }
                else if (xr is XRecordXG_O8)
                {
                    // Reset here for this range of xrecords
                    if (isFirstB7)
                    {
                        isFirstB7 = false;
                        Repair_List_Index = 0;
                    }
                }
                else if (xr is XRecord10)
                {
                    // Create a NEW calculation entity and child entities for EACH XRecord10
                    // (required to implement 90 element table) - skip for the first one as it has
                    // already been processed above
                    if (xr is XRecord10)
                    {
                        if (isFirstX6)
                            isFirstX6 = false;
                        else
                            EstablishNew_Calculation_Entities();
                    }
                }
                else if (xr is XRecord99)
                {
                    AxTrace.TraceInformation("Adding final Calculation (triggered by XRecord99)");
                    m_CalculationList.Add(Calculation);
                }

                xr.MapDoc(this);
                if (xr is XRecordX1)
                {
                    GetWUConversionRate();
                }
            }
			
            AxTrace.TraceExit();
            return xRecsRead;
        }

        protected void UpdateAssessmentReceiveItems()
        {
            try
            {
                Assessment.UnRead = true;
                Assessment.LastUpdatedBy = "External Receive";
                Assessment.LastUpdatedDate = DateTime.Now;
                Assessment.State = AssessmentStateEnum.Received;
            }

            catch (Exception ex)
            {
                throw new XRecordMapperException("Error updating assessment receive items", ex);
            }
        }

		/// <summary>
		/// Establishes temporary calculation entities to work with when reading
		/// </summary>
        protected void EstablishNew_Calculation_Entities()
        {
            AxTrace.TraceEnter();
			
            // Write any existing stuff to permanent store
            if ((Calculation != null) && (! (Calculation.PersistState == Entity.EntityState.New))) 		// If this is a new calculation exclude it
            {
                m_CalculationList.Add(Calculation);
                
				// Clear existing stuff
                Calculation = null;
                PaintCosts = null;
                GeneralCosts = null;
                m_ModelOption_List = null;
				ValidPart_List = null;
				InvalidPart_List = null;
				Labour_List = null;
				Paint_List = null;
				CalculationCheck_List = null;
				Extra_List = null;
            }

            // Create a new calculation in preparation for a new CMD, or reset
            // the state for the first CMD
            Calculation = new Calculation();
            PaintCosts = (PaintCosts)GetOrCreateAssociated(Document, Calculation, "PaintCosts", IsReading);
            GeneralCosts = (GeneralCosts)GetOrCreateAssociated(Document, Calculation, "GeneralCosts",  IsReading);

			// Establish derived entities
			m_ModelOption_List = GetAssociatedList(Document, Calculation, "ModelOption");
			m_ValidPart_List = GetAssociatedList(Document, Calculation, "Part");
			m_InValidPart_List = GetAssociatedList(Document, Calculation, "Part");
			m_Labour_List = GetAssociatedList(Document, Calculation, "CalculationItem");
			m_Paint_List = GetAssociatedList(Document, Calculation, "CalculationItem");
			m_CalculationCheck_List = GetAssociatedList(Document, Calculation, "CalculationCheck");
			m_Extra_List = GetAssociatedList(Document, Calculation, "CalculationItem");

            AxTrace.TraceExit();
        }

        public void ReadNewGraphics(AssessmentDocument document, Stream inStream)
        {
            ReadNewGraphics(document, inStream, Encoding.UTF8);
        }

		/// <summary>
        /// Reads the new ZendarexGraphics format xrecords from a stream into an assessment document's entities
		/// </summary>
		/// <param name="document">the entity document to write to</param>
        /// <param name="inStream">the stream to read string format from</param>
        /// <param name="encoding">the encoding of the stream</param>
        public void ReadNewGraphics(AssessmentDocument document, Stream inStream, Encoding encoding)
        {
            AxTrace.TraceEnter();
			
			// Prepare for reading
			m_IsReading = true;
			m_Document = document;

            XRecTransform xrt = new XRecTransform(mapType, mapOptions);
            xrt.LoadFromStream(inStream, encoding);

			// Determine internal mapping control flags
			DetermineVehicle(xrt);

			string SModelCode = "";
			if (IsFullVehicle && Model != null)
				SModelCode = ((FullModel)Model).SModelCode;
			
			// Establish new entities
			Establish_Inputside_Entities();

            if (Repair_List != null)
                Repair_List.Clear();

            if (ZendarexHailList != null)
                ZendarexHailList.Clear();

            if (IREInfo_List != null)
                IREInfo_List.Clear();

            if (Model is FullModel)
            {
                ClearModelOptions();
            }

            if (ConfigManager.GetBoolean("EnablePhantomCalculation", false) 
				&& xrt.GetXRecordByType(typeof(XRecordX3)) != null)
            {
                if (Model is FullModel)
                {
                    ((Model)(FullModel)Model).ManufacturerName = null;
                    ((Model)(FullModel)Model).ModelName = null;
                    ((Model)(FullModel)Model).SubModelName = null;
                }
            }
            else
            {
                if (Model is FullModel)
                {
                    if (Model.ManufacturerName == null || Model.ManufacturerName.StartsWith("*"))
                    {
                        ((Model)(FullModel)Model).ManufacturerName = Model.OriginalManufacturerName;
                        ((Model)(FullModel)Model).SubModelName = null;
                    }
                    if (Model.ModelName == null || Model.ModelName.StartsWith("*"))
                    {
                        ((Model)(FullModel)Model).ModelName = Model.OriginalModelName;
                        ((Model)(FullModel)Model).SubModelName = null;
                    }
                }
            }

			// Get xrecords to create and map to entities
            int xrecX2Count = 0;
            foreach (XRecordBase xr in xrt.XRecords)
            {
                if (xr is XRecord_PadX2)
                {
                    xrecX2Count++;
                }
            }

            if (xrecX2Count == 0 && xrt.XRecords.Count > 0)
            {//we need to add a pad X2 as it is not present in Graphics xrecords
                XRecordContainer temXRecordContainer = null;

                string padX2 = null;
                //get an empty X2 record
                padX2 = "X2    3                  ";

                temXRecordContainer = new XRecordContainer(padX2, mapType, mapOptions);

                XRecordBase tempXRecordPadX2 = (XRecordBase)Activator.CreateInstance(temXRecordContainer.XRecType);

                //add the empty X2 record to the list
                xrt.XRecords.Add(tempXRecordPadX2);

            }

            var countryCode = Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetCountryCode();
            
			foreach (XRecordBase xr in xrt.XRecords)
            {
                if (xr is XRecordX1 || xr is XRecord_PadX2 || xr is XRecordX3 || xr is XRecord_PadX4 || xr is XRecordX5 ||
                    xr is XRecord_PadX6 || xr is XRecord_PadX7 || xr is XRecord_FullModelSelectionX7 || xr is XRecord_PadG4 ||
                    xr is XRecord_PadXG_G4 || xr is XRecord_PadGI  || xr is XRecord_PadGD || 
                    xr is XRecord_PadXT_15 || xr is XRec_XT_16 || xr is XRecord_PadG0)
                {
                    xr.MapDoc(this);
                }

                // HACK - for lossadjuster safe when issued as a SMR
                if (xr is XRecord_XDollar && ((XRecord_XDollar)xr).isSMR)
                {
                    // If this SMR was issued before then the Assessment Type will be something else, so change it here based on the same code as the xr_$

					var assessment = m_Document.Root as Garvidor.Enterprise.Entities.Assessment;

                    if (assessment != null && !(assessment.AssessmentType == AssessmentTypeEnum.ServiceMaintenanceRepair))
                        assessment.AssessmentType = AssessmentTypeEnum.ServiceMaintenanceRepair;
                }
            }

            if (UseDefaultSubModelCode)
            {
                // Restore the original sub model code
                if (IsFullVehicle && Model != null)
                    ((FullModel)Model).SModelCode = SModelCode;
			}

			// Update assessment with additional model options
			UpdateAssesmentWithAdditionalModelOptions();

            AxTrace.TraceExit();
        }

		/// <summary>
        /// Clears the model options so that the existing mode options are not added
        /// back into the damage estimate after being updated
		/// </summary>
        private void ClearModelOptions()
        {
                ((FullModel)Model).ModelOptions = null;
                ((FullModel)Model).AZTAddScratchResist = false;
                ((FullModel)Model).AZTPrepColours = false;
                ((FullModel)Model).AZTPrepColoursWU = 0;
                ((FullModel)Model).AZTPrepDegrease = false;
                ((FullModel)Model).AZTPrepDegreaseWU = 0;
                ((FullModel)Model).AZTPrepIDManuf = false;
                ((FullModel)Model).AZTPrepIDManufWU = 0;
                ((FullModel)Model).AZTPrepMaskGlass = false;
                ((FullModel)Model).AZTPrepMaskGlassWU = 0;
                ((FullModel)Model).AZTPrepMasking = false;
                ((FullModel)Model).AZTPrepMaskingWU = 0;
                ((FullModel)Model).AZTPrepMixing = false;
                ((FullModel)Model).AZTPrepMixingWU = 0;
                ((FullModel)Model).AZTPrepSample = false;
                ((FullModel)Model).AZTPrepSampleWU = 0;
        }

		/// <summary>
        /// Updates the assessment with additional model options.
		/// </summary>
        private void UpdateAssesmentWithAdditionalModelOptions()
        {
            if (ConfigManager.GetBoolean("EnableAddModelOptions", false))
            {
                if (AdditionalModelOption_List.Count > 0 && Model is FullModel)
                {
					Garvidor.Enterprise.Entities.AssessmentDocument doc = this.m_Document;
					Garvidor.Enterprise.Entities.Assessment assessment = doc.Root as Assessment;
                    FullModel model = assessment.DamageEstimate.Model as FullModel;
                    model.AddModelOpts.Clear();

                    foreach (AddModelOpts opts in AdditionalModelOption_List)
                    {
                        model.AddModelOpts.Add(opts);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the assessment document to ZendarexGraphics writer as x-record streams
        /// </summary>
        /// <param name="document">the entity document to read from</param>
        /// <param name="sw">the writer to write string format to</param>
        public void WriteNewGraphics(AssessmentDocument document, StreamWriter sw)
        {
            AxTrace.TraceEnter();

			// Prepare for writing
			m_IsReading = false;
			m_Document = document;
  
            bool additionalAddModelOpts = PopulateAdditionalModelOptionsAndCheckForMultipleRows();

			// Establish new input side entities
			Establish_Inputside_Entities();

			// Are we trying to write records for an assessment that doesn't meet the required
			// input workflow state requirements 
            CheckForRequiredEntities();
			
			// Determine mapping paradigms
			DetermineVehicle(null);
			DetermineCVTyres(null);

            var XRecords = new ArrayList();
            bool SMR = false;
            if (document != null){
				Garvidor.Enterprise.Entities.Assessment asssessment = document.Root as Garvidor.Enterprise.Entities.Assessment;
                SMR = (!asssessment.IsNull.AssessmentType) && (asssessment.AssessmentType == AssessmentTypeEnum.ServiceMaintenanceRepair);
            }

            string fullSubModel = "";
            if (UseDefaultSubModelCode)
            {
                if (IsFullVehicle && Model != null)
                {
                    fullSubModel = ((FullModel)Model).SModelCode;
                    ((FullModel)Model).SModelCode = "01";
                }

            }

            XRecords.Add(new XRecordX1());
            ((XRecordX1)XRecords[XRecords.Count - 1]).isSMR = SMR;
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            if (UseDefaultSubModelCode && mapType != XRecordMapTypeEnum.ModelOptions)
            {
                if (IsFullVehicle && Model != null)
                    ((FullModel)Model).SModelCode = fullSubModel;
            }

			GetWUConversionRate();

            XRecords.Add(new XRecord_PadXT_03());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            XRecords.Add(new XRecord_PadG0());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            if (Repair_List.Count > 0 && CoordinateStylePresent("GXCoordinates"))
            {
                Repair_List_Index = 0;
                while (Repair_List_Index < Repair_List.Count)
                {
                    XRecords.Add(new XRecord_PadG4());
                    ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                }

            }
            XRecords.Add(new XRecord_PadX2());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // X3
            if(ConfigManager.GetBoolean("EnablePhantomCalculation", false) || ConfigManager.GetBoolean("EnableAddModelOptions", false))
            {
                var isPhantomCalculation = XRecordX3.IsPhantomCalculation(Model);
                if (isPhantomCalculation || AdditionalModelOption_List.Count > 0)
                {
                    if (additionalAddModelOpts)
                    {
                        XRecords.Add(new XRecordX3(isPhantomCalculation, 1));
                        ((XRecordBase) XRecords[XRecords.Count - 1]).MapDoc(this);
                        XRecords.Add(new XRecordX3(isPhantomCalculation, 2));
                        ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                    }
                    else
                    {
                    XRecords.Add(new XRecordX3(isPhantomCalculation));
                    ((XRecordBase) XRecords[XRecords.Count - 1]).MapDoc(this);
                    }
                }
            }

            #region X5 and X6 records

            XRecords.Add(new XRecordX5());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            XRecords.Add(new XRecord_PadXT_15());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            XRecords.Add(new XRec_XT_16());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            Repair_List_Index = 0;
            Repair_List_Mutation_Ready = false;
            while (X4_Required(Repair_List_Index) || Repair_List_Mutation_Ready)
            {
                XRecords.Add(new XRecord_PadX4());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            }

            IreCalcInfo_List_Index = 0;

            while (GI_Required(IreCalcInfo_List_Index))
            {
                XRecords.Add(new XRecord_PadGI());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }

            Hail_List_Index = 0;
            while (GD_Required(Hail_List_Index))
            {
                XRecords.Add(new XRecord_PadGD());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }

            Repair_List_Index = 0;
            Repair_List_Mutation_Ready = false;
            while (X6_Required(Repair_List_Index))
            {
                XRecords.Add(new XRecord_PadX6());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }

            #endregion

            Map_X7Records(XRecords);

            if (UseDefaultSubModelCode && mapType == XRecordMapTypeEnum.ModelOptions)
            {
                if (IsFullVehicle && Model != null)
                    ((FullModel)Model).SModelCode = fullSubModel;
            }

            XRecords.Add(new XRecord_XDollar(SMR));
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            ((XRecordBase)XRecords[XRecords.Count - 1]).RecPos = "3";

            // Piece them together and write them to the stream writer
            foreach (XRecordBase xRec in XRecords)
            {
                try
                {
                    if (xRec.GetType() == typeof(XRecord_PadX4))
                    {
                        var xrecStrings = xRec.GetListStringFromData();
                        foreach (string xrecStr in xrecStrings)
                        {
                            string myStr = xrecStr;
                            myStr = myStr.PadRight(128, ' ');
                            sw.Write(myStr);
                            sw.Write("\r\n");
                        }
                    }
                    else
                    {
                        string myStr = xRec.GetStringFromData();
                        myStr = myStr.PadRight(128, ' ');
                        sw.Write(myStr);
                        sw.Write("\r\n");
                    }
                }
                catch (Exception ex)
                {
                    throw new XRecordMapperException("Writing xrecord type: " + xRec.GetType().Name, ex);
                }
            }
            sw.Flush();


            AxTrace.TraceExit();
		}

        /// <summary>
        /// Populates the additional model opts to the additional model options and checks 
        /// for multiple rows of additional model options 
        /// </summary>
		private bool PopulateAdditionalModelOptionsAndCheckForMultipleRows()
        {
            bool additionalAddModelOpts = false;

            if (ConfigManager.GetBoolean("EnableAddModelOptions", false))
            {
                int addedModelOptCount = 0;

                if (((Assessment)m_Document.Root).DamageEstimate != null
                    && ((Assessment)m_Document.Root).DamageEstimate.Model != null)
                {
                    if (((Assessment)m_Document.Root).DamageEstimate.Model is FullModel)
                    {
                        foreach (AddModelOpts opts in ((FullModel)((Assessment)m_Document.Root).DamageEstimate.Model).AddModelOpts)
                        {
                            addedModelOptCount++;
                            AdditionalModelOption_List.Add(opts);
                        }
                    }
                }

                if (addedModelOptCount > 3)
                    additionalAddModelOpts = true;
            }

            return additionalAddModelOpts;
        }

        private void Establish_Outputside_Entities()
        {
            AxTrace.TraceEnter();
			
            // Establish common/derived entities
			m_CalculationList = GetAssociatedList(Document, DamageEstimate, "Calculation");
			m_CalculationList.Clear();
			
            AxTrace.TraceExit();
        }

		/// <summary>
		/// Checks the document object container has the minimum required entities for an assessment
		/// </summary>
		private void CheckForRequiredEntities()
		{
			AxTrace.TraceEnter();

			// Check for required entities
			if (Assessment == null)
				throw new XRecordMapperException("Required entity Assessment missing from document");
			if (Claim == null)
				throw new XRecordMapperException("Required entity Claim missing from document");
			if (Policy == null)
				throw new XRecordMapperException("Required entity Policy missing from document");
			if (Rate == null)
				throw new XRecordMapperException("Required entity Rate missing from document");
			if (Authorisation == null)
				throw new XRecordMapperException("Required entity Authorisation missing from document");
			if (Model == null)
				throw new XRecordMapperException("Required entity Model missing from document");

			AxTrace.TraceExit();
		}

        /// <summary>
        /// Resets the work unit conversion flag and validates the model's dat file code
        /// This function is called at the end of X-Rec 1 Mapping
        /// </summary>
        private void GetWUConversionRate()
        {
            AxTrace.TraceEnter();
            try
            {
                m_WUConversionRequired = false;
                if (Model.Attributes["ManufDatCode"].Value != null)
                {
                    // datFile is 4 positions length in GB, in SA it is
                    // 3 positions separated into "textYearCode" (eg A) and "Month" (eg 00 to 12)


                    string datFile = Model.ManufDatCode;
                    string textYearCode;   // The text year code eg A
                    string month;           // The month eg 01, 02 04 etc
                   
                    if (datFile.Length == 4)
                    {
                        // UK format
                        textYearCode = datFile.Substring(0, 2);
                        month = datFile.Substring(2, 2);
                       
                    }
                    else if (datFile.Length >= 3)
                    {
                        // South Africa
                        textYearCode = datFile.Substring(0, 1);
                        month = datFile.Substring(1, 2);
                       
                    }
                    else
                        throw new XRecordMapperException("GetWUConversionRate error, datFile length is " + datFile.Length.ToString() + " [" + datFile + "]");

                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception in GetWUConversionRate", ex);
            }

            AxTrace.TraceExit();
        }

		/// <summary>
		/// Writes the assessment document to XRecord (STREAM) format
		/// </summary>
		/// <param name="document">the entity document to read from</param>
		/// <param name="sw">the writer to write string format to</param>
		/// <param name="imageCount">the number of images exported</param>
		public void Write(AssessmentDocument document, StreamWriter sw, int imageCount)
		{
			AxTrace.TraceEnter();
			
		    try
            {
                // Prepare for writing
                m_IsReading = false;
                m_Document = document;

                // Now get and write the headers to file using a StreamWriter
                XRecordBase[] xrOut = Write(document, imageCount);
                foreach (XRecordBase xrec in xrOut)
                {
                    try
                    {
                        if (xrec.GetType() == typeof (XRecordX4))
                        {
                            var xrecStrings = xrec.GetListStringFromData();
                            foreach (string xrecStr in xrecStrings)
                            {
                                string myStr = xrecStr;
                                myStr = myStr.PadRight(128, ' ');
                                sw.Write(myStr);
                                sw.Write("\r\n");
                            }
                        }
                        else
                        {
                            string myStr = xrec.GetStringFromData();
                            if (myStr.Trim() != "")
                            {
                                myStr = myStr.PadRight(128, ' ');
                                if (CountryCode == "G")
                                    sw.Write(myStr);
                                else sw.WriteLine(myStr);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new XRecordMapperException("Writing xrecord type: " + xrec.GetType().Name, ex);
                    }
                }
                
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Writing xrecord strings", ex);
            }
            sw.Flush();
		    AxTrace.TraceExit();
		}

        /// <summary>
        /// Handler for writing the document to an array of XRecord entity
        /// </summary>
        /// <param name="document">the source document</param>
        /// <param name="imageCount">the number of images exported</param>
        /// <returns>an array of XRecord entity</returns>
        private XRecordBase[] Write(AssessmentDocument document, int imageCount)
        {
            AxTrace.TraceEnter();
			int iReplaceRecord = 0;
			int iTempIndex = 0;
            // Prepare for writing
            m_IsReading = false;
            m_Document = document;

			// Establish new entities to write from
            Establish_Inputside_Entities();
            Establish_Outputside_Entities();

            m_ExportedImageCount = imageCount;

			// Are we trying to write records for an assessment that doesn't meet the required
			// input workflow state requirements 
            CheckForRequiredEntities();

            // Determine mapping paradigms
            DetermineVehicle(null);
            DetermineCVTyres(null);

			// Create xrecords from entities
            var XRecords = new ArrayList();

            XRecords.Add(new XRecordX1());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            GetWUConversionRate();

            XRecords.Add(new XRecordX2());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            if (!m_IsFullVehicle)
            {
                m_XRec3Index = 1;
                XRecords.Add(new XRecordX3_UK());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                m_XRec3Index++;
            }
            else if(ConfigManager.GetBoolean("EnablePhantomCalculation", false) || ConfigManager.GetBoolean("EnableAddModelOptions", false))
            {
                m_XRec3Index = 1;
                XRecords.Add(new XRecordX3(true));
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                m_XRec3Index++;
            }
            
            Repair_List_Index = 0;
            Repair_List_Mutation_Ready = false;
            while (X4_Required(Repair_List_Index) || Repair_List_Mutation_Ready)
            {
                XRecords.Add(new XRecordX4());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            }

            IreCalcInfo_List_Index = 0;

            while (GI_Required(IreCalcInfo_List_Index))
            {
                XRecords.Add(new XRecordGI());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }
            #region X5 and X6 records
            if (CountryCode != "G")
            {
                //RecX5 UK2
                XRecords.Add(new XRecordX5());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

                XRecords.Add(new XRecord_PadXT_15());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);


            }
            XRecords.Add(new XRec_XT_16());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            Repair_List_Index = 0;
            Repair_List_Mutation_Ready = false;
            while (X6_Required(Repair_List_Index))
            {
                XRecords.Add(new XRecordX6());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }
            #endregion
            Map_X7Records(XRecords);

            if (CountryCode != "G")
            {
                XRecords.Add(new XRecord_PadXT_03());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
            }

            // - Practically all estimate details
            XRecords.Add(new XRecordXG_A1());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // - Paintwork information
            XRecords.Add(new XRecordXG_A2());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // - Policy Details
            XRecords.Add(new XRecordXG_A3());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // - Repairer details
            XRecords.Add(new XRecordXG_A4());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            foreach (Valuation val in Valuation_List)
            {
                CurrentValuation = val;
                XRecords.Add(new XRecordXG_A7());
                ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            }

            // - Location/delivery details
            XRecords.Add(new XRecordXG_A8());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // - Wheelbase, alloy wheels, veteran etc
            XRecords.Add(new XRecordXG_A9());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            if (Repair_List.Count > 0 && CoordinateStylePresent("GXCoordinates"))
            {
                Repair_List_Index = 0;
                while (Repair_List_Index < Repair_List.Count)
                {
                    XRecords.Add(new XRecordXG_G4());
                    ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                }
            }

            for (int i = 0; i < 3; i++)
            {
                foreach (POC entityPOC in m_POC_List)
                {
                    m_POC = entityPOC;
                    ContactDetail = entityPOC.ContactDetail;

                    if (ContactDetail != null)
                    {
                        switch (i)
                        {
                            case 0:
                                XRecords.Add(new XRecordXG_X3());
                                break;

                            case 1:
                                XRecords.Add(new XRecordXG_X4());
                                break;

                            case 2:
                                XRecords.Add(new XRecordXG_X5());
                                break;
                            default:
                                throw new XRecordMapperException("Invalid index in POC write mapper: " + i.ToString());

                        }

                        ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);
                    }
                }

                // foreach POC
			}
			
            if (Repair_List.Count > 0)
            {
                if (CoordinateStylePresent("Zone"))
                {
                    Repair_List_Index = 0;
                    while (X4_Required(Repair_List_Index))
                    {
                        XRecords.Add(new XRecordXG_O8());
                        ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

                    }
                    while (X6_Required(Repair_List_Index))
                    {
                        XRecords.Add(new XRecordXG_O8());
                        ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

                    }
                }
            }
            // - Field 1 : Free text assessment notes
            iReplaceRecord = XRecords.Count;

            XRecords.AddRange(XRecordXG_O9.WriteNotesToXRecords(this));


			iTempIndex = XRecords.Count;

			// - Practically all labour information
            XRecords.Add(new XRecordXG_O1());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            // - Practically all specialist paint information (based on audageneric)

            XRecords.Add(new XRecordXG_O2());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            XRecords.Add(new XRecordXG_O3());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            XRecords.Add(new XRecordXG_O4());
            ((XRecordBase)XRecords[XRecords.Count - 1]).MapDoc(this);

            //RecX1 UK2 suppose 3 field notes are 0 then even O4 will not be there
            //so have to set the pad space
            ((XRecordBase)XRecords[XRecords.Count - 1]).RecPos = "3";

            // If the xrecords exceed the limit, remove the excess notes xrecords
            RemoveExcessXRecords(XRecords, iReplaceRecord, iTempIndex);


            AxTrace.TraceExit("Returning " + XRecords.Count.ToString() + " xrecords");
            return (XRecordBase[])XRecords.ToArray(typeof(XRecordBase));
        }

        private void RemoveExcessXRecords(ArrayList lstXRecords, int firstCommentFieldIndex, int indexOfFirstPostCommentXrec)
        {
            int maxCostAnalysisXRecs = indexOfFirstPostCommentXrec - firstCommentFieldIndex; //need to replace
            int xRecountRequired = 0;
            if (lstXRecords.Count > MAX_NUMBER_OF_XRECORDS)
            {
                xRecountRequired = lstXRecords.Count - MAX_NUMBER_OF_XRECORDS;
                if (maxCostAnalysisXRecs > xRecountRequired)
                {
                    lstXRecords.RemoveRange(indexOfFirstPostCommentXrec - xRecountRequired, xRecountRequired);
                }
            }
            
        }

        /// <summary>
        /// Write full vehicle or MACE X7 records
        /// </summary>
        /// <param name="lstXRecords">the list of xrecords to append to</param>
        private void Map_X7Records(ArrayList lstXRecords)
        {
            m_X7Index = 0;
            if (Model is FullModel)
            {
                string remainingOptions = ((FullModel)Model).ModelOptions;
                string savedStr = remainingOptions;  // Save this for re-use with other mappers
                bool bContinue = true;

                while (bContinue)
                {
                    if (remainingOptions != null && remainingOptions.Length > 76)
                    {
                        if (X7Index == 1)
                            ((FullModel)Model).ModelOptions = "";
                        else
                        {
                            ((FullModel)Model).ModelOptions = remainingOptions.Substring(0, 76);  // Set the remaining options
                            remainingOptions = remainingOptions.Substring(76);  // Set the remaining options
                        }
                        bContinue = true;
                    }
                    else
                    {
                        if (X7Index == 1)
                            ((FullModel)Model).ModelOptions = "";
                        else
                        {
                            ((FullModel)Model).ModelOptions = remainingOptions;  // Set the remaining options
                            bContinue = false;
                        }
                    }

                    m_IsLastX7 = (!bContinue);

                    if ((MapOptions & XRecordMapOptionsEnum.UseBMSModelOptions) == XRecordMapOptionsEnum.UseBMSModelOptions)
                    {
                        lstXRecords.Add(new XRecord_FullModelSelectionX7());
                        ((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);
                    }
                    else
                    {
	                    switch (mapType)
	                    {
							case XRecordMapTypeEnum.ModelOptions:
		                        if (IsFullVehicle)
		                        {
									// Graphics is using the XRecord_FullModelSelectionX7 now for graphics
									lstXRecords.Add(new XRecord_FullModelSelectionX7());
			                        ((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);
		                        }
								else
								{
									lstXRecords.Add(new XRecord_PadX7());
									((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);
								}
								break;

							default:
								lstXRecords.Add(new XRecord_PadX7());
								((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);								
								break;
	                    }
                    }
                    m_X7Index++;
                }

                ((FullModel)Model).ModelOptions = savedStr;
            }
            else if (Model is MACEModel)
            {
                // AS THIS IS MACE MODEL THEN TWO FULL X7 HEADER RECORDS MUST BE WRITTEN
                lstXRecords.Add(new XRecordX7());
                ((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);

                lstXRecords.Add(new XRecordX7());
                ((XRecordBase)lstXRecords[lstXRecords.Count - 1]).MapDoc(this);
            }
        }

        protected void Establish_Inputside_Entities()
        {
            AxTrace.TraceEnter();
			
            // Establish common/derived entities
			m_VehicleCheck_List = GetAssociatedList(m_Document, Vehicle, "VehicleCheck");
			m_POC_List = GetAssociatedList(m_Document, Assessment, "POC");
            Repair_List = GetAssociatedList(m_Document, DamageEstimate, "Repair");
            ZendarexHailList = GetAssociatedList(m_Document, DamageEstimate, "ZendarexHailRepair");
            IREInfo_List = GetAssociatedList(m_Document, DamageEstimate, "IRECalcInfo");

            // find the max value for Zone in the repair list and add one
            if (Repair_List.Count == 0)
            {
                this.Zone_List_Index = 0;
            }
            else
            {
                this.Zone_List_Index = FindMaxZoneValue((EntityList<Repair>)Repair_List) + 1;
            }

			// Re-sort the repair list to ensure zones are grouped together
            // within the XRecords when zone display is turned on
            Repair_List.Sort("Zone", false, true);


            AxTrace.TraceExit();
        }
        
		/// <summary>
		/// Determine internal paradigms based on mapped vehicle
		/// </summary>
        protected void DetermineVehicle(XRecTransform xrt)
		{
			AxTrace.TraceEnter();
			
			// Initialise internal parameters
			m_IsFullVehicle = true;

			if (m_IsReading)
			{
				XRecordX1 x1 = (XRecordX1)xrt.GetXRecordByType(typeof(XRecordX1));
				if (x1 != null)
					m_IsFullVehicle = ((x1.CalcMethod.Value == 1) || (x1.CalcMethod.Value == 2));

				XRecordXG_O1 xgo1 = (XRecordXG_O1)xrt.GetXRecordByType(typeof(XRecordXG_O1));
				if (xgo1 != null)
				{
					m_VehicleType = VehicleTypeEnum.Uninitialised;

					if (xgo1.VehicleAssessmentType.Value == 0)
					{
						switch (xgo1.VehicleType.Value)
						{
						    case 0: m_VehicleType = VehicleTypeEnum.Insurance; break;
						    case 1: m_VehicleType = VehicleTypeEnum.HireCar; break;
						    case 2: m_VehicleType = VehicleTypeEnum.Status; break;
						}
					}
					else
					{
						switch (xgo1.VehicleType.Value)
						{
						    case 0: m_VehicleType = VehicleTypeEnum.CompanyCar; break;
						    case 1: m_VehicleType = VehicleTypeEnum.PrivateCar; break;
						    case 2: m_VehicleType = VehicleTypeEnum.Used; break;
						}
					}

					if (m_VehicleType == VehicleTypeEnum.Uninitialised)
						throw new XRecordMapperException("VehicleType could not be determined : Ass Type: " + xgo1.VehicleAssessmentType.Value.ToString() + " vehicle type: " + xgo1.VehicleType.Value.ToString());
				}
			}
			else
			{
				m_VehicleType = Model.VehicleType;
				m_IsFullVehicle = ((m_VehicleType == VehicleTypeEnum.Insurance) || (m_VehicleType == VehicleTypeEnum.HireCar) || (m_VehicleType == VehicleTypeEnum.Status));
			}
			
			AxTrace.TraceExit();
		}

        /// <summary>
        /// Determine if the vehicle is fitted with commercial vehicle tyres
        /// </summary>
        /// <param name="xrt">if reading, use the xrecords found in this transform</param>
        protected void DetermineCVTyres(XRecTransform xrt)
        {
            AxTrace.TraceEnter();

            // Initialise internal parameters
            m_CVTyres = false;

            if (IsReading)
            {
                XRecordXG_A9 xgA9 = (XRecordXG_A9)xrt.GetXRecordByType(typeof(XRecordXG_A9));
                if (xgA9 != null)
                    m_CVTyres = xgA9.CVTyres;
            }
            else
            {
                if (m_VehicleCheck_List != null)
                {
                    foreach (VehicleCheck chk in m_VehicleCheck_List)
                    {
                        if (chk is VC_Tyre)
                        {
                            VC_Tyre tyre = (VC_Tyre)chk;
                            if (tyre.Axle > 2 | (tyre.Axle == 0 && tyre.TyreIndex == 5))    // Spare tyre doesn't have an axle number
                            {
                                m_CVTyres = true;
                                break;
                            }
                        }
                    }
                }
            }

            AxTrace.TraceExit();
        }

        /// <summary>
        /// Determines the model codes for the X7 record when doing a read
        /// </summary>
        /// <param name="xrt"></param>
        protected void DetermineModelCodes_Read(XRecTransform xrt)
	    {
            AxTrace.TraceEnter();

            if (IsReading)
            {
                XRecordX7 x7 = (XRecordX7)xrt.GetXRecordByType(typeof(XRecordX7));
                if (x7 != null)
                {
                    // Concatenate the ZENDAREX codes for model year, doors, engine, paint and model options
                    var sb = new StringBuilder();
                    sb.Append(x7.vehicleDateCode.Value);
                    sb.Append(x7.vehicleDoorsCode.Value);
                    sb.Append(x7.vehicleEngineCode.Value);
                    sb.Append(x7.vehiclePaintsCode1.Value);
                    sb.Append(x7.vehiclePaintsCode2.Value);
                    sb.Append(x7.vehiclePaintsCode3.Value);
                    sb.Append(x7.modelOptionCodes.Value);
                    m_ModelCodesRead = sb.ToString();
                }
            }

            AxTrace.TraceExit();
	    }

		/// <summary>
		/// Returns an EntityList for a document entity's associated IList
		/// </summary>
		/// <param name="Document">the assessment document</param>
		/// <param name="Base">a document entity in Document</param>
		/// <param name="newEntity">the association name of the list</param>
		/// <returns></returns>
		protected EntityList GetAssociatedList(AssessmentDocument Document, DocumentEntity Base, string newEntity) 
		{
			return Base.Associated[newEntity].AsList;
		}

		/// <summary>
		/// Returns the existing single associated entity, or creates it if allowed or appropriate
		/// </summary>
		/// <param name="Document">the assessment document</param>
		/// <param name="Base">a document entity in Document</param>
		/// <param name="Association">the associated entity to get or if not found create</param>
		/// <param name="newEntity">the type of entity to create, or null for the association's default</param>
		/// <param name="bAllowCreate">true if a new entity is to be created if the Association doesn't exist</param>
		/// <returns></returns>
        public DocumentEntity GetOrCreateAssociated(AssessmentDocument Document, DocumentEntity Base, string Association, System.Type newEntity, bool bAllowCreate)
		{
			AxTrace.TraceEnter();
			
			DocumentEntity result = null;

			// Establish base associated variable
			if (Base.Associated[Association].AsObject != null)
				result = Base.Associated[Association].AsObject as DocumentEntity;

			// Add new entity if permissable
			if ((result == null) & bAllowCreate)
			{
				if (newEntity != null)
					result = Base.AddAssociated(Association, newEntity);
				else
					result = Base.AddAssociated(Association);
			}

			AxTrace.TraceExit();
			return result;
		}

        public DocumentEntity GetOrCreateAssociated(AssessmentDocument Document, DocumentEntity Base, string newEntity, bool bAllowCreate)
        {
            return GetOrCreateAssociated(Document, Base, newEntity, null, bAllowCreate);
        }

        /// <summary>
        /// Returns true if there are items to be written to X4 xrecords
        /// </summary>
        /// <param name="Index">where to start looking from in the Repairs entity list</param>
        /// <returns>true if a repair is found</returns>
        public bool X4_Required(int Index)
        {
            AxTrace.TraceEnter();			

            bool result = false;

            // Find a repair
            int i = Index;
            while ((i < Repair_List.Count) && (! result))
            {
                // Search until we find an x4 type of repair 
                if(! ((Repair)Repair_List[i]).IsNull.OperationType)
                    if(((Repair)Repair_List[i]).OperationType == 'G')
                        result = true;
                ++i;
            }

            AxTrace.TraceExit(result.ToString());
            return result;
        }

        /// <summary>
        /// Returns true if there are items to be written to GI xrecords
        /// </summary>
        /// <param name="Index">where to start looking from in the IreCalcInfos entity list</param>
        /// <returns>true if ireInfo found</returns>
        public bool GI_Required(int Index)
        {
            AxTrace.TraceEnter();			

            bool result = false;

            // Find a repair
            int i = Index;
            while ((i < IREInfo_List.Count) && (! result))
            {
                // Search until we find an ireInfo with an xrecord string
                if(! ((IRECalcInfo)IREInfo_List[i]).IsNull.XRecString)
                    result = true;
                ++i;
            }

            AxTrace.TraceExit(result.ToString());
            return result;
        }

        private bool GD_Required(int Hail_List_Index)
        {
            return Hail_List_Index < ZendarexHailList.Count;
        }

        /// <summary>
        /// Returns true if there are items to be written to X6 xrecords
        /// </summary>
        /// <param name="Index">where to start looking from in the Repairs entity list</param>
        /// <returns>true if a repair is found</returns>
        public bool X6_Required(int Index)
        {
            AxTrace.TraceEnter();			

            bool result = false;

            // Find a repair
            int i = Index;
            while ((i < Repair_List.Count) && (! result))
            {
                // Search until we find an x6 type of repair
                if(! ((Repair)Repair_List[i]).IsNull.OperationType)
                    if(((Repair)Repair_List[i]).OperationType == 'H')
                        result = true;
                ++i;
            }

            AxTrace.TraceExit(result.ToString());
            return result;
        }

        /// <summary>
        /// Returns true if at least one repair has a coordinate style present (to determine if G4 records are required).
        /// </summary>
        /// <param name="eeCoordinateField"></param>
        /// <returns></returns>
        public bool CoordinateStylePresent(string eeCoordinateField)
        {
            AxTrace.TraceEnter();			
            bool result = false;

            for (int i = 0; i < Repair_List.Count; i++)
            {
                DocumentEntity repairEntity = new DocumentEntity();
                repairEntity = (DocumentEntity)Repair_List[i]; 
                if (repairEntity.Attributes[eeCoordinateField].Value != null)
                {
                    result = true;
                    break;
                }
            }

            AxTrace.TraceExit(result.ToString());
            return result;
        }

        /// <summary>
        /// Returns the largest Zone value in the list of repairs. IT return Zero if 
        /// no row has a Zone value
        /// </summary>
        /// <param name="repairList"></param>
        /// <returns></returns>
        internal int FindMaxZoneValue(EntityList<Repair> repairList)
        {
            int maxValue = 0;
            //if no repairs are present or if a repair has no Zone value, return Zero
            if (repairList.Count == 0)
            {
                maxValue = 0;
            }

            foreach (Repair repairEntity in repairList)
            {
                if (!repairEntity.IsNull.Zone)
                {
                    if (repairEntity.Zone > maxValue)
                    {
                        maxValue = repairEntity.Zone;
                    }
                }
                
            }
            return maxValue;

        }

        /// <summary>
        /// Outputs the contact detail entity for a requested contact type
        /// </summary>
        /// <param name="contactType">the contact type to return</param>
        /// <param name="allowCreate">True if an entity for the required contact type can be created if not found</param>
        /// <returns>a contact detail entity or null if not found or could not create</returns>
        public Garvidor.Enterprise.Entities.ContactDetail GetOrCreateContactType(ContactTypeEnum contactType, bool allowCreate)
        {
            AxTrace.TraceEnter();
            ContactDetail result = null;
            this.m_POC = (Garvidor.Enterprise.Entities.POC)m_POC_List.FindEntity("ContactType", contactType);
            if (this.m_POC != null)
            {
                //Handle standard contact types
                result = this.m_POC.ContactDetail;
                if ((result == null) & allowCreate)
                    result = (ContactDetail)this.m_POC.AddAssociated("ContactDetail");
                
            }
            else
            {
                if (allowCreate)
                {
                    m_POC = GetOrCreatePOCType(contactType, allowCreate);

                    if (this.m_POC.Associated["ContactDetail"].AsObject == null)
                    {
                        result = (ContactDetail)this.m_POC.AddAssociated("ContactDetail");
                        m_POC.ContactType = contactType;
                    }
                    result = m_POC.ContactDetail;
                }

            }
            AxTrace.TraceExit();
            return result;
        }

        /// <summary>
        /// Outputs a POC entity for a requested contact type
        /// </summary>
        /// <param name="contactType">the contact type to return</param>
        /// <param name="allowCreate">True if an entity for the required contact type can be created if not found</param>
        /// <returns>a POC entity or null if not found or could not create</returns>
        public Garvidor.Enterprise.Entities.POC GetOrCreatePOCType(ContactTypeEnum contactType, bool allowCreate)
        {
            AxTrace.TraceEnter();
            POC result = null;

            // Find the requested contact type
            foreach (POC entityPoc in m_POC_List)
            {
                if (entityPoc.ContactType == contactType)
                {
                    result = entityPoc;
                    break;
                }
            }

            // If wanted POC type not found create one
            if ((result == null) & allowCreate)
            {
                switch (contactType)
                {
                    case ContactTypeEnum.Repairer:
                        result = new RepairerContact();
                        break;

                    case ContactTypeEnum.UserDriver:
                        result = new DriverContact();
                        break;

                    default:
                        result = new POC();
                        break;
                }

                result.ContactType = contactType;
                m_POC_List.Add(result);
            }
            AxTrace.TraceExit();
            return result;
        }

        /// <summary>
        /// Outputs a specified tyre entity (VC_Tyre) for a requested tyre position and axie
        /// </summary>
        /// <param name="tyrePosition">the tyre position to return</param>
        /// <param name="axle">the axle number of the tyre</param>
        /// <param name="allowCreate">True if an entity for the required tyre and axle can be created if not found</param>
        /// <returns>a vc_tyre entity or null if not found or could not create</returns>
        public VC_Tyre GetOrCreateTyre(TyrePositionEnum tyrePosition, int axle, bool allowCreate)
        {
            AxTrace.TraceEnter();
			
            VC_Tyre result = null;

            // Find the requested check type
            foreach (VehicleCheck vehicleCheckEntity in m_VehicleCheck_List)
            {
                if (vehicleCheckEntity.Attributes["VCType"].Value != null)
                {
                    if (vehicleCheckEntity.VCType == VehicleCheckEnum.Tyre)
                    {
                        if (vehicleCheckEntity is VC_Tyre)
                        {
                            VC_Tyre vehicleCheckTyre = (VC_Tyre)vehicleCheckEntity;

                            if (vehicleCheckTyre.TyreIndex == (int)tyrePosition && vehicleCheckTyre.Axle == axle)
                            {
                                result = vehicleCheckTyre;
                                break;
                            }
                        }
                    }
                }
            }

            // If wanted vehicle check not found create one (with a top-level name)
            if (allowCreate && result == null)
            {
                result = new VC_Tyre();
                result.VCType = VehicleCheckEnum.Tyre;
                result.Name = LookupMapWS.GetVehicleCheckName(VehicleCheckEnum.Tyre);
                result.TyreIndex = (int)tyrePosition;
                result.Axle = axle;
                m_VehicleCheck_List.Add(result);
            }

            AxTrace.TraceExit();
            return result;
        }
        #endregion

        #region LKP Box Codes
        /// <summary>
        /// GDI_Writes written box codes entity blocks
        /// </summary>
        internal List<int> MappedBlockCodes
        {
            get { return m_mappedBlockCodes; }
            set { m_mappedBlockCodes = value; }
        }
        private List<int> m_mappedBlockCodes;

        #endregion

        #region Helper Methods
        public char QueryParameterChar
        {
            get
            {
                    if (m_LookupPersistence is IDBPersistence)
                        return ((IDBPersistence)m_LookupPersistence).QueryParameterCharacter();
                    else
                        return ':';
            }
        }

        internal void LoadMutationsFromConfigFile()
        {
            if (allMutations == null)
            {
                allMutations = new ArrayList();
                stringMutations = new ArrayList();
                amountMutations = new ArrayList();
                percentMutations = new ArrayList();
                dateMutations = new ArrayList();

                string s1 = string.Empty;
                string s2 = string.Empty;
                string s3 = string.Empty;
                string s4 = string.Empty;
                ConfigManager.TryGet<string>("SupportedMutations.Percentage", out s1);
                ConfigManager.TryGet<string>("SupportedMutations.Amount", out s2);
                ConfigManager.TryGet<string>("SupportedMutations.String", out s3);
                ConfigManager.TryGet<string>("SupportedMutations.Date", out s4);

                if (!string.IsNullOrEmpty(s1))
                {
                    percentMutations.AddRange(s1.Split(new char[] { ',' }));
                    allMutations.AddRange(percentMutations.GetRange(0, percentMutations.Count));
                }

                if (!string.IsNullOrEmpty(s2))
                {
                    amountMutations.AddRange(s2.Split(new char[] { ',' }));
                    allMutations.AddRange(amountMutations.GetRange(0, amountMutations.Count));
                }

                if (!string.IsNullOrEmpty(s4))
                {
                    dateMutations.AddRange(s4.Split(new char[] { ',' }));
                    allMutations.AddRange(dateMutations.GetRange(0, dateMutations.Count));
                }

                if (!string.IsNullOrEmpty(s3))
                {
                    stringMutations.AddRange(s3.Split(new char[] { ',' }));
                    allMutations.AddRange(stringMutations.GetRange(0, stringMutations.Count));
                }
            }
        }

        internal MutationTypeEnum MutationType(string sRepairType)
        {
            MutationTypeEnum result = MutationTypeEnum.Unsupported;

            LoadMutationsFromConfigFile();

            if (allMutations.Contains(sRepairType))
            {
                if (stringMutations.Contains(sRepairType))
                    result = MutationTypeEnum.String;
                else if (amountMutations.Contains(sRepairType))
                    result = MutationTypeEnum.Amount;
                else if (percentMutations.Contains(sRepairType))
                    result = MutationTypeEnum.Percentage;
                else if (dateMutations.Contains(sRepairType))
                    result = MutationTypeEnum.Date;
                else
                    result = MutationTypeEnum.Unknown;
            }

            return result;
        }

        private ArrayList stringMutations = null;
        private ArrayList amountMutations = null;
        private ArrayList percentMutations = null;
        private ArrayList dateMutations = null;
        private ArrayList allMutations = null;

        #endregion
    }
}
