namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    [PersistenceInfo("OBID", "FULMOD")]
    [Versioned]
    [Association("AddModelOpts", "AddModelOpts", 0, AggregationType.Composition, true)]
    public class FullModel : Model
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of the properties available when querying <see cref="FullModel"/> objects
        /// </summary>
        public static class Association
        {
        		///<summary>
		        ///The Association named AddModelOpts.
		        ///</summary>
		        public const string AddModelOpts = "AddModelOpts";
        }

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="FullModel"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named AZTAddScratchResist.
		        ///</summary>
		        public const string AZTAddScratchResist = "AZTAddScratchResist";
		        ///<summary>
		        ///The Attribute named AZTPrepColours.
		        ///</summary>
		        public const string AZTPrepColours = "AZTPrepColours";
		        ///<summary>
		        ///The Attribute named AZTPrepColoursWU.
		        ///</summary>
		        public const string AZTPrepColoursWU = "AZTPrepColoursWU";
		        ///<summary>
		        ///The Attribute named AZTPrepDegrease.
		        ///</summary>
		        public const string AZTPrepDegrease = "AZTPrepDegrease";
		        ///<summary>
		        ///The Attribute named AZTPrepDegreaseWU.
		        ///</summary>
		        public const string AZTPrepDegreaseWU = "AZTPrepDegreaseWU";
		        ///<summary>
		        ///The Attribute named AZTPrepIDManuf.
		        ///</summary>
		        public const string AZTPrepIDManuf = "AZTPrepIDManuf";
		        ///<summary>
		        ///The Attribute named AZTPrepIDManufWU.
		        ///</summary>
		        public const string AZTPrepIDManufWU = "AZTPrepIDManufWU";
		        ///<summary>
		        ///The Attribute named AZTPrepMaskGlass.
		        ///</summary>
		        public const string AZTPrepMaskGlass = "AZTPrepMaskGlass";
		        ///<summary>
		        ///The Attribute named AZTPrepMaskGlassWU.
		        ///</summary>
		        public const string AZTPrepMaskGlassWU = "AZTPrepMaskGlassWU";
		        ///<summary>
		        ///The Attribute named AZTPrepMasking.
		        ///</summary>
		        public const string AZTPrepMasking = "AZTPrepMasking";
		        ///<summary>
		        ///The Attribute named AZTPrepMaskingWU.
		        ///</summary>
		        public const string AZTPrepMaskingWU = "AZTPrepMaskingWU";
		        ///<summary>
		        ///The Attribute named AZTPrepMixing.
		        ///</summary>
		        public const string AZTPrepMixing = "AZTPrepMixing";
		        ///<summary>
		        ///The Attribute named AZTPrepMixingWU.
		        ///</summary>
		        public const string AZTPrepMixingWU = "AZTPrepMixingWU";
		        ///<summary>
		        ///The Attribute named AZTPrepSample.
		        ///</summary>
		        public const string AZTPrepSample = "AZTPrepSample";
		        ///<summary>
		        ///The Attribute named AZTPrepSampleWU.
		        ///</summary>
		        public const string AZTPrepSampleWU = "AZTPrepSampleWU";

		        ///<summary>
		        ///The Attribute named Cvp_Manufacturer.
		        ///</summary>
		        public const string Cvp_Manufacturer = "Cvp_Manufacturer";
		        ///<summary>
		        ///The Attribute named Cvp_Manufcode.
		        ///</summary>
		        public const string Cvp_Manufcode = "Cvp_Manufcode";
		        ///<summary>
		        ///The Attribute named Cvp_Modcode.
		        ///</summary>
		        public const string Cvp_Modcode = "Cvp_Modcode";
		        ///<summary>
		        ///The Attribute named Cvp_Model.
		        ///</summary>
		        public const string Cvp_Model = "Cvp_Model";
		        ///<summary>
		        ///The Attribute named Cvp_Modeloptions.
		        ///</summary>
		        public const string Cvp_Modeloptions = "Cvp_Modeloptions";
		        ///<summary>
		        ///The Attribute named Cvp_Vercode.
		        ///</summary>
		        public const string Cvp_Vercode = "Cvp_Vercode";
		        ///<summary>
		        ///The Attribute named Cvp_Version.
		        ///</summary>
		        public const string Cvp_Version = "Cvp_Version";
		        ///<summary>
		        ///The Attribute named Cvp_Versionc.
		        ///</summary>
		        public const string Cvp_Versionc = "Cvp_Versionc";

		        ///<summary>
		        ///The Attribute named DateCode.
		        ///</summary>
		        public const string DateCode = "DateCode";
		        ///<summary>
		        ///The Attribute named DoorsCode.
		        ///</summary>
		        public const string DoorsCode = "DoorsCode";
		        ///<summary>
		        ///The Attribute named EngineCode.
		        ///</summary>
		        public const string EngineCode = "EngineCode";
		        ///<summary>
		        ///The Attribute named IsImported.
		        ///</summary>
		        public const string IsImported = "IsImported";
		        ///<summary>
		        ///The Attribute named ModelOptions.
		        ///</summary>
		        public const string ModelOptions = "ModelOptions";
		        ///<summary>
		        ///The Attribute named PhantomTimeBasis.
		        ///</summary>
		        public const string PhantomTimeBasis = "PhantomTimeBasis";
		        ///<summary>
		        ///The Attribute named SModelCode.
		        ///</summary>
		        public const string SModelCode = "SModelCode";

		        ///<summary>
		        ///The Attribute named VehicleAddModOpsCode01.
		        ///</summary>
		        public const string VehicleAddModOpsCode01 = "VehicleAddModOpsCode01";
		        ///<summary>
		        ///The Attribute named VehicleAddModOpsCode02.
		        ///</summary>
		        public const string VehicleAddModOpsCode02 = "VehicleAddModOpsCode02";
		        ///<summary>
		        ///The Attribute named VehicleAddModOpsDesc01.
		        ///</summary>
		        public const string VehicleAddModOpsDesc01 = "VehicleAddModOpsDesc01";
		        ///<summary>
		        ///The Attribute named VehicleAddModOpsDesc02.
		        ///</summary>
		        public const string VehicleAddModOpsDesc02 = "VehicleAddModOpsDesc02";
		        ///<summary>
		        ///The Attribute named VehicleApprox.
		        ///</summary>
		        public const string VehicleApprox = "VehicleApprox";
		        ///<summary>
		        ///The Attribute named VersionModelSheet.
		        ///</summary>
		        public const string VersionModelSheet = "VersionModelSheet";

		        ///<summary>
		        ///The Attribute named ManufacturerName.
		        ///</summary>
		        public const string ManufacturerName = "ManufacturerName";
		        ///<summary>
		        ///The Attribute named ManufDatCode.
		        ///</summary>
		        public const string ManufDatCode = "ManufDatCode";
		        ///<summary>
		        ///The Attribute named ModelName.
		        ///</summary>
		        public const string ModelName = "ModelName";
		        ///<summary>
		        ///The Attribute named NumDoors.
		        ///</summary>
		        public const string NumDoors = "NumDoors";
		        ///<summary>
		        ///The Attribute named NumSeats.
		        ///</summary>
		        public const string NumSeats = "NumSeats";
		        ///<summary>
		        ///The Attribute named OriginalManufacturerName.
		        ///</summary>
		        public const string OriginalManufacturerName = "OriginalManufacturerName";
		        ///<summary>
		        ///The Attribute named OriginalModelName.
		        ///</summary>
		        public const string OriginalModelName = "OriginalModelName";
		        ///<summary>
		        ///The Attribute named OriginalSubModelName.
		        ///</summary>
		        public const string OriginalSubModelName = "OriginalSubModelName";
		        ///<summary>
		        ///The Attribute named PaintCodes.
		        ///</summary>
		        public const string PaintCodes = "PaintCodes";
		        ///<summary>
		        ///The Attribute named SubModelName.
		        ///</summary>
		        public const string SubModelName = "SubModelName";
		        ///<summary>
		        ///The Attribute named VehicleType.
		        ///</summary>
		        public const string VehicleType = "VehicleType";
        }

    #endregion

        //DB field null checker helper.
        private FullModelIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public FullModelIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("AZTAddScratchResist", 0, typeof(bool));
            AddAttributeInfo("AZTPrepColours", 0, typeof(bool));
            AddAttributeInfo("AZTPrepColoursWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepDegrease", 0, typeof(bool));
            AddAttributeInfo("AZTPrepDegreaseWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepIDManuf", 0, typeof(bool));
            AddAttributeInfo("AZTPrepIDManufWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMaskGlass", 0, typeof(bool));
            AddAttributeInfo("AZTPrepMaskGlassWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMasking", 0, typeof(bool));
            AddAttributeInfo("AZTPrepMaskingWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMixing", 0, typeof(bool));
            AddAttributeInfo("AZTPrepMixingWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepSample", 0, typeof(bool));
            AddAttributeInfo("AZTPrepSampleWU", 0, typeof(double));
            AddAttributeInfo("Cvp_Manufacturer", 55, typeof(string));
            AddAttributeInfo("Cvp_Manufcode", 5, typeof(string));
            AddAttributeInfo("Cvp_Modcode", 5, typeof(string));
            AddAttributeInfo("Cvp_Model", 22, typeof(string));
            AddAttributeInfo("Cvp_Modeloptions", 255, typeof(string));
            AddAttributeInfo("Cvp_Vercode", 5, typeof(string));
            AddAttributeInfo("Cvp_Version", 41, typeof(string));
            AddAttributeInfo("Cvp_Versionc", 205, typeof(string));
            AddAttributeInfo("DateCode", 2, typeof(string));
            AddAttributeInfo("DoorsCode", 2, typeof(string));
            AddAttributeInfo("EngineCode", 2, typeof(string));
            AddAttributeInfo("IsImported", 0, typeof(bool));
            AddAttributeInfo("ModelOptions", 240, typeof(string));
            AddAttributeInfo("PhantomTimeBasis", 0, typeof(int));
            AddAttributeInfo("SModelCode", 2, typeof(string));
            AddAttributeInfo("VehicleAddModOpsCode01", 2, typeof(string));
            AddAttributeInfo("VehicleAddModOpsCode02", 2, typeof(string));
            AddAttributeInfo("VehicleAddModOpsDesc01", 19, typeof(string));
            AddAttributeInfo("VehicleAddModOpsDesc02", 19, typeof(string));
            AddAttributeInfo("VehicleApprox", 0, typeof(bool));
            AddAttributeInfo("VersionModelSheet", 6, typeof(string));
            SetRootEntityType(typeof(Model));
        }
        
        public FullModel(): base()
        {
            InitialiseAttributes();
            m_IsNull = new FullModelIsNull(base.Attributes);
        }

		#region From root

        /// <summary>
        ///Attribute Accessors &amp; Assignment Setting methods
        /// </summary>
        public bool AZTAddScratchResist
        {
          get { return (bool)Attributes["AZTAddScratchResist"].Value; }
          set { Attributes["AZTAddScratchResist"].Value = value; }
        }

        public bool AZTPrepColours
        {
          get { return (bool)Attributes["AZTPrepColours"].Value; }
          set { Attributes["AZTPrepColours"].Value = value; }
        }

        public double AZTPrepColoursWU
        {
          get { return (double)Attributes["AZTPrepColoursWU"].Value; }
          set { Attributes["AZTPrepColoursWU"].Value = value; }
        }

        public bool AZTPrepDegrease
        {
          get { return (bool)Attributes["AZTPrepDegrease"].Value; }
          set { Attributes["AZTPrepDegrease"].Value = value; }
        }

        public double AZTPrepDegreaseWU
        {
          get { return (double)Attributes["AZTPrepDegreaseWU"].Value; }
          set { Attributes["AZTPrepDegreaseWU"].Value = value; }
        }

        public bool AZTPrepIDManuf
        {
          get { return (bool)Attributes["AZTPrepIDManuf"].Value; }
          set { Attributes["AZTPrepIDManuf"].Value = value; }
        }

        public double AZTPrepIDManufWU
        {
          get { return (double)Attributes["AZTPrepIDManufWU"].Value; }
          set { Attributes["AZTPrepIDManufWU"].Value = value; }
        }

        public bool AZTPrepMaskGlass
        {
          get { return (bool)Attributes["AZTPrepMaskGlass"].Value; }
          set { Attributes["AZTPrepMaskGlass"].Value = value; }
        }

        public double AZTPrepMaskGlassWU
        {
          get { return (double)Attributes["AZTPrepMaskGlassWU"].Value; }
          set { Attributes["AZTPrepMaskGlassWU"].Value = value; }
        }

        public bool AZTPrepMasking
        {
          get { return (bool)Attributes["AZTPrepMasking"].Value; }
          set { Attributes["AZTPrepMasking"].Value = value; }
        }

        public double AZTPrepMaskingWU
        {
          get { return (double)Attributes["AZTPrepMaskingWU"].Value; }
          set { Attributes["AZTPrepMaskingWU"].Value = value; }
        }

        public bool AZTPrepMixing
        {
          get { return (bool)Attributes["AZTPrepMixing"].Value; }
          set { Attributes["AZTPrepMixing"].Value = value; }
        }

        public double AZTPrepMixingWU
        {
          get { return (double)Attributes["AZTPrepMixingWU"].Value; }
          set { Attributes["AZTPrepMixingWU"].Value = value; }
        }

        public bool AZTPrepSample
        {
          get { return (bool)Attributes["AZTPrepSample"].Value; }
          set { Attributes["AZTPrepSample"].Value = value; }
        }

        public double AZTPrepSampleWU
        {
          get { return (double)Attributes["AZTPrepSampleWU"].Value; }
          set { Attributes["AZTPrepSampleWU"].Value = value; }
        }

        public string Cvp_Manufacturer
        {
          get { return Attributes["Cvp_Manufacturer"].Value as string; }
          set { Attributes["Cvp_Manufacturer"].Value = value; }
        }

        public string Cvp_Manufcode
        {
          get { return Attributes["Cvp_Manufcode"].Value as string; }
          set { Attributes["Cvp_Manufcode"].Value = value; }
        }

        public string Cvp_Modcode
        {
          get { return Attributes["Cvp_Modcode"].Value as string; }
          set { Attributes["Cvp_Modcode"].Value = value; }
        }

        public string Cvp_Model
        {
          get { return Attributes["Cvp_Model"].Value as string; }
          set { Attributes["Cvp_Model"].Value = value; }
        }

        public string Cvp_Modeloptions
        {
          get { return Attributes["Cvp_Modeloptions"].Value as string; }
          set { Attributes["Cvp_Modeloptions"].Value = value; }
        }

        public string Cvp_Vercode
        {
          get { return Attributes["Cvp_Vercode"].Value as string; }
          set { Attributes["Cvp_Vercode"].Value = value; }
        }

        public string Cvp_Version
        {
          get { return Attributes["Cvp_Version"].Value as string; }
          set { Attributes["Cvp_Version"].Value = value; }
        }

        public string Cvp_Versionc
        {
          get { return Attributes["Cvp_Versionc"].Value as string; }
          set { Attributes["Cvp_Versionc"].Value = value; }
        }

        public string DateCode
        {
          get { return Attributes["DateCode"].Value as string; }
          set { Attributes["DateCode"].Value = value; }
        }

        public string DoorsCode
        {
          get { return Attributes["DoorsCode"].Value as string; }
          set { Attributes["DoorsCode"].Value = value; }
        }

        public string EngineCode
        {
          get { return Attributes["EngineCode"].Value as string; }
          set { Attributes["EngineCode"].Value = value; }
        }

        public bool IsImported
        {
          get { return (bool)Attributes["IsImported"].Value; }
          set { Attributes["IsImported"].Value = value; }
        }

        public string ModelOptions
        {
          get { return Attributes["ModelOptions"].Value as string; }
          set { Attributes["ModelOptions"].Value = value; }
        }

        public int PhantomTimeBasis
        {
          get { return (int)Attributes["PhantomTimeBasis"].Value; }
          set { Attributes["PhantomTimeBasis"].Value = value; }
        }

        public string SModelCode
        {
          get { return Attributes["SModelCode"].Value as string; }
          set { Attributes["SModelCode"].Value = value; }
        }

        public string VehicleAddModOpsCode01
        {
          get { return Attributes["VehicleAddModOpsCode01"].Value as string; }
          set { Attributes["VehicleAddModOpsCode01"].Value = value; }
        }

        public string VehicleAddModOpsCode02
        {
          get { return Attributes["VehicleAddModOpsCode02"].Value as string; }
          set { Attributes["VehicleAddModOpsCode02"].Value = value; }
        }

        public string VehicleAddModOpsDesc01
        {
          get { return Attributes["VehicleAddModOpsDesc01"].Value as string; }
          set { Attributes["VehicleAddModOpsDesc01"].Value = value; }
        }

        public string VehicleAddModOpsDesc02
        {
          get { return Attributes["VehicleAddModOpsDesc02"].Value as string; }
          set { Attributes["VehicleAddModOpsDesc02"].Value = value; }
        }

        public bool VehicleApprox
        {
          get { return (bool)Attributes["VehicleApprox"].Value; }
          set { Attributes["VehicleApprox"].Value = value; }
        }

        public string VersionModelSheet
        {
          get { return Attributes["VersionModelSheet"].Value as string; }
          set { Attributes["VersionModelSheet"].Value = value; }
        }

 
        /// <summary>
        /// Gets the list contents by foreign key
        /// </summary>
        public EntityList<AddModelOpts> AddModelOpts
        {
            get { return (EntityList<AddModelOpts>)Associated[Association.AddModelOpts].AsList; }
        }

    #endregion
	}
}
