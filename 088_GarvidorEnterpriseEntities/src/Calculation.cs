#region Using directives

using System;

using Garvidor.Common.BaseEntities;

#endregion

namespace Garvidor.Enterprise.Entities
{
    #region Entity Categorie

    /// <summary>
    /// Object class Calculation . <br>
    /// 
    /// </summary>
    [ Serializable()]
    [ PersistenceInfo("OBID", "CALCLN")]
    [ Versioned()]
    [ Association("JalrozoPaintCosts", "JalrozoPaintCosts", 1, AggregationType.None, true)]
    [ Association("GCSplitCalc", "GCSplitCalc", 0, AggregationType.None, true)]
    [ Association("Calculation", "AssessmentEvents", 1, AggregationType.WeakAggregation, false)]
    [ Association("CalculationItem", "CalculationItem", 0, AggregationType.None, true)]
    [ Association("ModelOption", "ModelOption", 0, AggregationType.None, true)]
    [ Association("PaintCosts", "PaintCosts", 1, AggregationType.None, true)]
    [ Association("GeneralCosts", "GeneralCosts", 1, AggregationType.None, true)]
    [ Association("Part", "Part", 0, AggregationType.None, true)]
    [ Association("CalculationCheck", "CalculationCheck", 0, AggregationType.None, true)]
    [ Association("IDBlockCode", "IDBlockCode", 0, AggregationType.None, true)]
    [ Association("Calculation", "DamageEstimate", 1, AggregationType.None, false)]
    public  class Calculation : DocumentEntity
    {
        #region NullProperties <NotNull>

        /// <summary>
        /// Set/Get the IsNull accessor <br>
        /// <b> IS NULL Property </b><br>
        ///   The collection of boolean properties indicating if a given attribute of this entity's instance is
        ///  considered null.
        /// </summary>
        private CalculationIsNull  m_IsNull;

        public CalculationIsNull  IsNull
        {
            get
            {
                return  m_IsNull;
            }
        }


        #endregion

        private void InitialiseAttributes()
        {
            #region Attributes initialisation
            this.AddAttributeInfo( "ZendarexTargetId",  0, typeof( System.Guid));
            this.AddAttributeInfo( "CalculationDate",  0, typeof( System.DateTime));
            this.AddAttributeInfo( "CalculationType",  0, typeof(  CalculationTypeEnum));
            this.AddAttributeInfo( "CalcVersion",  0, typeof( System.Int32));
            this.AddAttributeInfo( "ClassRelease",  0, typeof( System.Double));
            this.AddAttributeInfo( "CompleteReport",  0, typeof( System.Byte[]));
            this.AddAttributeInfo( "CorrProtection01WU",  0, typeof( System.Int32));
            this.AddAttributeInfo( "CorrProtection02WU",  0, typeof( System.Int32));
            this.AddAttributeInfo( "DepVATAmount",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "DmgNotCoveredWU",  0, typeof( System.Double));
            this.AddAttributeInfo( "EngineTypeText",  20, typeof( System.String));
            this.AddAttributeInfo( "ErrorCode",  0, typeof( System.Int32));
            this.AddAttributeInfo( "ErrorOptionCode",  80, typeof( System.String));
            this.AddAttributeInfo( "EstimateWU",  0, typeof( System.Double));
            this.AddAttributeInfo( "ExcessAmt",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "GrandTotalAfterExcessAmt",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "GrandTotalExcludingVAT",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "GrandTotalIncludingVAT",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "LabourClass1WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass1WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass2WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass2WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass3WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass3WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass4WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass4WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass5WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass5WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass6WH",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourClass6WU",  0, typeof( System.Double));
            this.AddAttributeInfo( "LabourVATAmount",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "LabourVATPcnt",  0, typeof( System.Double));
            this.AddAttributeInfo( "ManufacturerText",  20, typeof( System.String));
            this.AddAttributeInfo( "MaterialVATAmount",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "MaterialVATPcnt",  0, typeof( System.Double));
            this.AddAttributeInfo( "ModelText",  20, typeof( System.String));
            this.AddAttributeInfo( "NonPaintTimeBasis",  0, typeof( System.Int32));
            this.AddAttributeInfo( "PaintMatVATAmount",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PaintMatVATPcnt",  0, typeof( System.Double));
            this.AddAttributeInfo( "PaintTimeBasis",  0, typeof( System.Int32));
            this.AddAttributeInfo( "PaintTypeText",  20, typeof( System.String));
            this.AddAttributeInfo( "PartPriceDate",  0, typeof( System.DateTime));
            this.AddAttributeInfo( "PartsVATAmt",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCAdditionalMaterial",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCGrandTotalIncVAT",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCInsuredLiability",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCInsurersLiability",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCLabourOverDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCMaterialOverDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCPaintMatOverDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalDepreciation",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalLabIncVATDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalLabour",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalLabPostDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalMaterial",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalMatIncVATDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalMatPostDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalPaintLabour",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalPaintMat",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalPaintMatIncVATDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "PCTotalPaintMatPostDisc",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "SubModelText",  20, typeof( System.String));
            this.AddAttributeInfo( "SubTotalLabourAmt",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "TPSVersion",  20, typeof( System.String));
            this.AddAttributeInfo( "TTSVersion",  20, typeof( System.String));
            this.AddAttributeInfo( "TyreSizeText",  20, typeof( System.String));
            this.AddAttributeInfo( "VATAmt",  0, typeof( Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo( "VATPcnt",  0, typeof( System.Double));
            this.AddAttributeInfo( "VisualAlignmentWU",  0, typeof( System.Int32));

            #endregion
        }

        public Calculation()
        {
            InitialiseAttributes();
                    // IS NULL Management
            this.m_IsNull = new CalculationIsNull( this.Attributes);
        }

        #region Attributes Methods

        /// <summary>
        /// Set/Get the value of ZendarexTargetId <br>
        /// <b> Garvidor Target ID Attribute </b><br>
        /// This attribute is used to store the triple target identifier.
        /// </summary>
        /// <value>
        /// <b>property type: System.Guid </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: True  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Guid  ZendarexTargetId
        {
            get
            {
                return (System.Guid) (this.Attributes[ "ZendarexTargetId"].Value);
            }
            set
            {
                this.Attributes[ "ZendarexTargetId"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CalculationDate <br>
        /// <b> The date that the echo is transmitted. </b><br>
        /// Calculation Date including Time
        /// </summary>
        /// <value>
        /// <b>property type: System.DateTime </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: True  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.DateTime  CalculationDate
        {
            get
            {
                return (System.DateTime) (this.Attributes[ "CalculationDate"].Value);
            }
            set
            {
                this.Attributes[ "CalculationDate"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CalculationType <br>
        /// <b> Calculation type in accordance with enum_technology_code. </b><br>
        /// This attribute is used to store the calculation type ist_rep.
        /// </summary>
        /// <value>
        /// <b>property type: CalculationTypeEnum </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  CalculationTypeEnum  CalculationType
        {
            get
            {
                return (CalculationTypeEnum) (this.Attributes[ "CalculationType"].Value);
            }
            set
            {
                this.Attributes[ "CalculationType"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CalcVersion <br>
        /// <b> Calculation version number. </b><br>
        /// This attribute is used to store the calculation version.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Int32  CalcVersion
        {
            get
            {
                return (System.Int32) (this.Attributes[ "CalcVersion"].Value);
            }
            set
            {
                this.Attributes[ "CalcVersion"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ClassRelease <br>
        /// <b> Repair fee release for calculations built by the class toolkit. </b><br>
        /// This attribute is used to store the class release.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  ClassRelease
        {
            get
            {
                return (System.Double) (this.Attributes[ "ClassRelease"].Value);
            }
            set
            {
                this.Attributes[ "ClassRelease"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CompleteReport <br>
        /// <b> Byte array containing compressed report. </b><br>
        /// CompleteReport
        /// </summary>
        /// <value>
        /// <b>property type: System.Byte[] </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        ///  No documentation 
        /// </p>
        /// </value>
        public  System.Byte[]  CompleteReport
        {
            get
            {
                return this.Attributes[ "CompleteReport"].Value as System.Byte[];
            }
            set
            {
                this.Attributes[ "CompleteReport"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CorrProtection01WU <br>
        /// <b> Corrosion protection added in accordance with option code 1. </b><br>
        /// This attribute is used to store the Corrosion Protection Added WU value 1.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description 
        /// </p>
        /// </value>
        public  System.Int32  CorrProtection01WU
        {
            get
            {
                return (System.Int32) (this.Attributes[ "CorrProtection01WU"].Value);
            }
            set
            {
                this.Attributes[ "CorrProtection01WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of CorrProtection02WU <br>
        /// <b> Corrosion protection added in accordance with option code 1. </b><br>
        /// This attribute is used to store the Corrosion Protection Added WU value 2.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description 
        /// </p>
        /// </value>
        public  System.Int32  CorrProtection02WU
        {
            get
            {
                return (System.Int32) (this.Attributes[ "CorrProtection02WU"].Value);
            }
            set
            {
                this.Attributes[ "CorrProtection02WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of DepVATAmount <br>
        /// <b> VAT amount on the total depreciation. </b><br>
        /// This attribute is used to store the VAT amount on depreciation.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  DepVATAmount
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "DepVATAmount"].Value);
            }
            set
            {
                this.Attributes[ "DepVATAmount"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of DmgNotCoveredWU <br>
        /// <b>  No documentation  </b><br>
        /// DamageNotCoveredWU
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  DmgNotCoveredWU
        {
            get
            {
                return (System.Double) (this.Attributes[ "DmgNotCoveredWU"].Value);
            }
            set
            {
                this.Attributes[ "DmgNotCoveredWU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of EngineTypeText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized engine type (contains the engine power).
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  EngineTypeText
        {
            get
            {
                return this.Attributes[ "EngineTypeText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "EngineTypeText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ErrorCode <br>
        /// <b> The code as to the reason of error or rejection of the model vehicle </b><br>
        /// This attribute is used to store the error code.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Int32  ErrorCode
        {
            get
            {
                return (System.Int32) (this.Attributes[ "ErrorCode"].Value);
            }
            set
            {
                this.Attributes[ "ErrorCode"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ErrorOptionCode <br>
        /// <b> Cost options for which errors occurred.. </b><br>
        /// This attribute is used to store the error option.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 80  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.String  ErrorOptionCode
        {
            get
            {
                return this.Attributes[ "ErrorOptionCode"].Value as System.String;
            }
            set
            {
                this.Attributes[ "ErrorOptionCode"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of EstimateWU <br>
        /// <b> Total work units for repairing a damaged vehicle. </b><br>
        /// This attribute is used to store the estimate work units.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  EstimateWU
        {
            get
            {
                return (System.Double) (this.Attributes[ "EstimateWU"].Value);
            }
            set
            {
                this.Attributes[ "EstimateWU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ExcessAmt <br>
        /// <b> Amount excess billed. </b><br>
        /// This attribute is used to store the excess amount.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  ExcessAmt
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "ExcessAmt"].Value);
            }
            set
            {
                this.Attributes[ "ExcessAmt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of GrandTotalAfterExcessAmt <br>
        /// <b> Grand total amount after excess. </b><br>
        /// This attribute is used to store the grand total amount - excess.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  GrandTotalAfterExcessAmt
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "GrandTotalAfterExcessAmt"].Value);
            }
            set
            {
                this.Attributes[ "GrandTotalAfterExcessAmt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of GrandTotalExcludingVAT <br>
        /// <b> Grand total in foreign currency without VAT. </b><br>
        /// This attribute is used to store the grand total excluding VAT.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  GrandTotalExcludingVAT
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "GrandTotalExcludingVAT"].Value);
            }
            set
            {
                this.Attributes[ "GrandTotalExcludingVAT"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of GrandTotalIncludingVAT <br>
        /// <b> Grand total in foreign currency including VAT. </b><br>
        /// This attribute is used to store the grand total including VAT.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  GrandTotalIncludingVAT
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "GrandTotalIncludingVAT"].Value);
            }
            set
            {
                this.Attributes[ "GrandTotalIncludingVAT"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass1WH <br>
        /// <b> Labour units of class 1. </b><br>
        /// This attribute is used to store the Labour WU for class 1.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass1WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass1WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass1WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass1WU <br>
        /// <b> Labour units of class 1. </b><br>
        /// This attribute is used to store the Labour WU for class 1.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass1WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass1WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass1WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass2WH <br>
        /// <b> Labour units of class 2. </b><br>
        /// This attribute is used to store the Labour WU for class 2.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass2WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass2WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass2WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass2WU <br>
        /// <b> Labour units of class 2. </b><br>
        /// This attribute is used to store the Labour WU for class 2.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass2WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass2WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass2WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass3WH <br>
        /// <b> Labour units of class 3. </b><br>
        /// This attribute is used to store the Labour WU for class 3.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass3WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass3WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass3WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass3WU <br>
        /// <b>  No documentation  </b><br>
        /// This attribute is used to store the Labour WU for class 3.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass3WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass3WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass3WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass4WH <br>
        /// <b> Labour units of class 4. </b><br>
        /// This attribute is used to store the Labour WU for class 4.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass4WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass4WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass4WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass4WU <br>
        /// <b> Labour units of class 4. </b><br>
        /// This attribute is used to store the Labour WU for class 4.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass4WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass4WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass4WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass5WH <br>
        /// <b> Labour units of class 5. </b><br>
        /// This attribute is used to store the Labour WU for class 5.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass5WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass5WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass5WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass5WU <br>
        /// <b> Labour units of class 5. </b><br>
        /// This attribute is used to store the Labour WU for class 5.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass5WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass5WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass5WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass6WH <br>
        /// <b> Labour units of class 6. </b><br>
        /// This attribute is used to store the Labour WU for class 6.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass6WH
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass6WH"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass6WH"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourClass6WU <br>
        /// <b> Labour units of class 6. </b><br>
        /// This attribute is used to store the Labour WU for class 6.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourClass6WU
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourClass6WU"].Value);
            }
            set
            {
                this.Attributes[ "LabourClass6WU"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourVATAmount <br>
        /// <b> VAT amount on labor costs. </b><br>
        /// This attribute is used to store the labour VAT amount.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  LabourVATAmount
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "LabourVATAmount"].Value);
            }
            set
            {
                this.Attributes[ "LabourVATAmount"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of LabourVATPcnt <br>
        /// <b> VAT percentage for labour VAT. </b><br>
        /// This attribute is used to store the labour VAT percentage value.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  LabourVATPcnt
        {
            get
            {
                return (System.Double) (this.Attributes[ "LabourVATPcnt"].Value);
            }
            set
            {
                this.Attributes[ "LabourVATPcnt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ManufacturerText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized manufacturer name.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  ManufacturerText
        {
            get
            {
                return this.Attributes[ "ManufacturerText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "ManufacturerText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of MaterialVATAmount <br>
        /// <b> VAT amount on spare parts and additional materials. </b><br>
        /// This attribute is used to store the VAT amount on material/parts added.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  MaterialVATAmount
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "MaterialVATAmount"].Value);
            }
            set
            {
                this.Attributes[ "MaterialVATAmount"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of MaterialVATPcnt <br>
        /// <b> VAT percentage for material VAT. </b><br>
        /// This attribute is used to store the material VAT percentage value.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  MaterialVATPcnt
        {
            get
            {
                return (System.Double) (this.Attributes[ "MaterialVATPcnt"].Value);
            }
            set
            {
                this.Attributes[ "MaterialVATPcnt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of ModelText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized vehicle model.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  ModelText
        {
            get
            {
                return this.Attributes[ "ModelText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "ModelText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of NonPaintTimeBasis <br>
        /// <b> State by which repair effort was specified for non-paint operations. </b><br>
        /// This attribute is used to store the NonPaint time basis.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Int32  NonPaintTimeBasis
        {
            get
            {
                return (System.Int32) (this.Attributes[ "NonPaintTimeBasis"].Value);
            }
            set
            {
                this.Attributes[ "NonPaintTimeBasis"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PaintMatVATAmount <br>
        /// <b> VAT amount on paint materials. </b><br>
        /// This attribute is used to store the VAT amount on paint costs.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PaintMatVATAmount
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PaintMatVATAmount"].Value);
            }
            set
            {
                this.Attributes[ "PaintMatVATAmount"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PaintMatVATPcnt <br>
        /// <b> VAT percentage for paint material VAT. </b><br>
        /// This attribute is used to store the paint material VAT percentage value.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  PaintMatVATPcnt
        {
            get
            {
                return (System.Double) (this.Attributes[ "PaintMatVATPcnt"].Value);
            }
            set
            {
                this.Attributes[ "PaintMatVATPcnt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PaintTimeBasis <br>
        /// <b> State by which repair effort was specified for paint operations. </b><br>
        /// This attribute is used to store the paint time basis.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Int32  PaintTimeBasis
        {
            get
            {
                return (System.Int32) (this.Attributes[ "PaintTimeBasis"].Value);
            }
            set
            {
                this.Attributes[ "PaintTimeBasis"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PaintTypeText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized paint type.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  PaintTypeText
        {
            get
            {
                return this.Attributes[ "PaintTypeText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "PaintTypeText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PartPriceDate <br>
        /// <b> Date from which the prices are valid. </b><br>
        /// Prices Date
        /// </summary>
        /// <value>
        /// <b>property type: System.DateTime </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.DateTime  PartPriceDate
        {
            get
            {
                return (System.DateTime) (this.Attributes[ "PartPriceDate"].Value);
            }
            set
            {
                this.Attributes[ "PartPriceDate"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PartsVATAmt <br>
        /// <b>  No documentation  </b><br>
        /// VAT Amount on parts
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PartsVATAmt
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PartsVATAmt"].Value);
            }
            set
            {
                this.Attributes[ "PartsVATAmt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCAdditionalMaterial <br>
        /// <b> Sum of additional material e.g. adhesives, sealants, etc. </b><br>
        /// This attribute is used to store the additional material amount in percentage.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCAdditionalMaterial
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCAdditionalMaterial"].Value);
            }
            set
            {
                this.Attributes[ "PCAdditionalMaterial"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCGrandTotalIncVAT <br>
        /// <b> Grand total amount in percentage for the repair  after excess. </b><br>
        /// This attribute is used to store the grand total amount in percentage after excess.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCGrandTotalIncVAT
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCGrandTotalIncVAT"].Value);
            }
            set
            {
                this.Attributes[ "PCGrandTotalIncVAT"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCInsuredLiability <br>
        /// <b>  No documentation  </b><br>
        /// Insured liability in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCInsuredLiability
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCInsuredLiability"].Value);
            }
            set
            {
                this.Attributes[ "PCInsuredLiability"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCInsurersLiability <br>
        /// <b>  No documentation  </b><br>
        /// Insurer liability in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCInsurersLiability
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCInsurersLiability"].Value);
            }
            set
            {
                this.Attributes[ "PCInsurersLiability"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCLabourOverDisc <br>
        /// <b>  No documentation  </b><br>
        /// Labour Amount after Discount (without VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCLabourOverDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCLabourOverDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCLabourOverDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCMaterialOverDisc <br>
        /// <b>  No documentation  </b><br>
        /// Materials Amount after Discount (without VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCMaterialOverDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCMaterialOverDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCMaterialOverDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCPaintMatOverDisc <br>
        /// <b>  No documentation  </b><br>
        /// Paint Materials Amount after Discount (without VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCPaintMatOverDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCPaintMatOverDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCPaintMatOverDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalDepreciation <br>
        /// <b>  No documentation  </b><br>
        /// Total Depreciation in % value
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalDepreciation
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalDepreciation"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalDepreciation"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalLabIncVATDisc <br>
        /// <b>  No documentation  </b><br>
        /// Labour Amount after Discount (including VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalLabIncVATDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalLabIncVATDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalLabIncVATDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalLabour <br>
        /// <b>  No documentation  </b><br>
        /// Total Labour value in percentages
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalLabour
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalLabour"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalLabour"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalLabPostDisc <br>
        /// <b> Total Labour value in percentages including VAT and after discount. </b><br>
        /// This attribute is used to store the Total Labour value in percentages including VAT and after discount.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalLabPostDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalLabPostDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalLabPostDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalMaterial <br>
        /// <b> Total Material value in percentages (without VAT). </b><br>
        /// This attribute is used to store the Total Material value in percentages.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalMaterial
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalMaterial"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalMaterial"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalMatIncVATDisc <br>
        /// <b>  No documentation  </b><br>
        /// Material Amount after Discount (including VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalMatIncVATDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalMatIncVATDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalMatIncVATDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalMatPostDisc <br>
        /// <b>  No documentation  </b><br>
        /// Total Materials value in percentages including VAT and after discount
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalMatPostDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalMatPostDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalMatPostDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalPaintLabour <br>
        /// <b>  No documentation  </b><br>
        /// Total Paint Labour value in percentages
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalPaintLabour
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalPaintLabour"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalPaintLabour"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalPaintMat <br>
        /// <b>  No documentation  </b><br>
        /// Total Paint materials value in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalPaintMat
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalPaintMat"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalPaintMat"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalPaintMatIncVATDisc <br>
        /// <b>  No documentation  </b><br>
        /// Paint Materials Amount after Discount (including VAT) in percent
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalPaintMatIncVATDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalPaintMatIncVATDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalPaintMatIncVATDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of PCTotalPaintMatPostDisc <br>
        /// <b>  No documentation  </b><br>
        /// Total Paint Materials value in percentages including VAT and after discount
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  PCTotalPaintMatPostDisc
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "PCTotalPaintMatPostDisc"].Value);
            }
            set
            {
                this.Attributes[ "PCTotalPaintMatPostDisc"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of SubModelText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized submodel.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  SubModelText
        {
            get
            {
                return this.Attributes[ "SubModelText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "SubModelText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of SubTotalLabourAmt <br>
        /// <b> Total labour amount - excess. </b><br>
        /// This attribute is used to store the labour amount  - excess.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  SubTotalLabourAmt
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "SubTotalLabourAmt"].Value);
            }
            set
            {
                this.Attributes[ "SubTotalLabourAmt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of TPSVersion <br>
        /// <b> Toolkit for price selection version (Versioncode). </b><br>
        /// This attribute is used to store the TPS version and time.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.String  TPSVersion
        {
            get
            {
                return this.Attributes[ "TPSVersion"].Value as System.String;
            }
            set
            {
                this.Attributes[ "TPSVersion"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of TTSVersion <br>
        /// <b> Toolkit for time selection version (Version code). </b><br>
        /// This attribute is used to store the TTS version and time.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.String  TTSVersion
        {
            get
            {
                return this.Attributes[ "TTSVersion"].Value as System.String;
            }
            set
            {
                this.Attributes[ "TTSVersion"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of TyreSizeText <br>
        /// <b>  No documentation  </b><br>
        /// Normalized tyre size.
        /// </summary>
        /// <value>
        /// <b>property type: System.String </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 20  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No Documentation
        /// </p>
        /// </value>
        public  System.String  TyreSizeText
        {
            get
            {
                return this.Attributes[ "TyreSizeText"].Value as System.String;
            }
            set
            {
                this.Attributes[ "TyreSizeText"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of VATAmt <br>
        /// <b> Amount of VAT charged. </b><br>
        /// This attribute is used to store the VAT amount.
        /// </summary>
        /// <value>
        /// <b>property type: Garvidor.Common.BaseEntities.Currency </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  Garvidor.Common.BaseEntities.Currency  VATAmt
        {
            get
            {
                return (Garvidor.Common.BaseEntities.Currency) (this.Attributes[ "VATAmt"].Value);
            }
            set
            {
                this.Attributes[ "VATAmt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of VATPcnt <br>
        /// <b> VAT percentage. </b><br>
        /// This attribute is used to store the VAT percentage value.
        /// </summary>
        /// <value>
        /// <b>property type: System.Double </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description given for this attribute.
        /// </p>
        /// </value>
        public  System.Double  VATPcnt
        {
            get
            {
                return (System.Double) (this.Attributes[ "VATPcnt"].Value);
            }
            set
            {
                this.Attributes[ "VATPcnt"].Value = value;
            }
        }

        /// <summary>
        /// Set/Get the value of VisualAlignmentWU <br>
        /// <b> Visual alignment added in  accordance with option code 1. </b><br>
        /// This attribute is used to store the Visual Alignment WU value.
        /// </summary>
        /// <value>
        /// <b>property type: System.Int32 </b> <br>
        /// is Key: False  <br> 
        /// is Mandatory: False  <br> 
        /// length: 0  <br> 
        /// editable: False  <br> 
        /// <p align="justify"> 
        /// No description 
        /// </p>
        /// </value>
        public  System.Int32  VisualAlignmentWU
        {
            get
            {
                return (System.Int32) (this.Attributes[ "VisualAlignmentWU"].Value);
            }
            set
            {
                this.Attributes[ "VisualAlignmentWU"].Value = value;
            }
        }

        #endregion

        #region Association Methods

        #region 1-1 Associations


        /// <summary>
        /// Get the associated instance(s) of JalrozoPaintCosts through the JalrozoPaintCosts association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> 1. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public    JalrozoPaintCosts JalrozoPaintCosts
        {
            get
            {
                return (JalrozoPaintCosts) (this.Associated[ "JalrozoPaintCosts"].AsObject);
            }
        }



        #endregion
        #region 1-n Associations


        /// <summary>
        /// Get the associated instance(s) of GCSplitCalc through the GCSplitCalc association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< GCSplitCalc>  GCSplitCalc
        {
            get
            {
                return (EntityList< GCSplitCalc>) this.Associated[ "GCSplitCalc"].AsList;
             }
        }


        #endregion
        #region n-n Associations


        /// <summary>
        /// Get the associated instance(s) of CalculationItem through the CalculationItem association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< CalculationItem>  CalculationItem
        {
            get
            {
                return (EntityList< CalculationItem>) this.Associated[ "CalculationItem"].AsList;
             }
        }


        /// <summary>
        /// Get the associated instance(s) of ModelOption through the ModelOption association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< ModelOption>  ModelOption
        {
            get
            {
                return (EntityList< ModelOption>) this.Associated[ "ModelOption"].AsList;
             }
        }


        /// <summary>
        /// Get the associated instance(s) of PaintCosts through the PaintCosts association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> 1. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public    PaintCosts PaintCosts
        {
            get
            {
                return (PaintCosts) (this.Associated[ "PaintCosts"].AsObject);
            }
        }



        /// <summary>
        /// Get the associated instance(s) of GeneralCosts through the GeneralCosts association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> 1. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public    GeneralCosts GeneralCosts
        {
            get
            {
                return (GeneralCosts) (this.Associated[ "GeneralCosts"].AsObject);
            }
        }



        /// <summary>
        /// Get the associated instance(s) of Part through the Part association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< Part>  Part
        {
            get
            {
                return (EntityList< Part>) this.Associated[ "Part"].AsList;
             }
        }


        /// <summary>
        /// Get the associated instance(s) of CalculationCheck through the CalculationCheck association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< CalculationCheck>  CalculationCheck
        {
            get
            {
                return (EntityList< CalculationCheck>) this.Associated[ "CalculationCheck"].AsList;
             }
        }


        /// <summary>
        /// Get the associated instance(s) of IDBlockCode through the IDBlockCode association.
        /// </summary>
        /// <value>
        /// <b>Multiplicity:</b> *. <b>Association aggregation type:</b> None. <b>Is role owned:</b> True. <b>Is target deletion propagated:</b> True. 
        /// </value>
        public   EntityList< IDBlockCode>  IDBlockCode
        {
            get
            {
                return (EntityList< IDBlockCode>) this.Associated[ "IDBlockCode"].AsList;
             }
        }


        #endregion

        #region Association Constants

        public static class Association
        {
            /// <summary>
            /// Defines the 1-1 association "JalrozoPaintCosts" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "JalrozoPaintCosts" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "JalrozoPaintCosts" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string JalrozoPaintCosts = "JalrozoPaintCosts";
            
            /// <summary>
            /// Defines the 1-n association "GCSplitCalc" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "GCSplitCalc" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "GCSplitCalc" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string GCSplitCalc = "GCSplitCalc";
            
            /// <summary>
            /// Defines the n-n association "CalculationItem" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "CalculationItem" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "CalculationItem" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string CalculationItem = "CalculationItem";
            
            /// <summary>
            /// Defines the n-n association "ModelOption" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "ModelOption" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "ModelOption" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string ModelOption = "ModelOption";
            
            /// <summary>
            /// Defines the 1-1 association "PaintCosts" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "PaintCosts" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "PaintCosts" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string PaintCosts = "PaintCosts";
            
            /// <summary>
            /// Defines the 1-1 association "GeneralCosts" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "GeneralCosts" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "GeneralCosts" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string GeneralCosts = "GeneralCosts";
            
            /// <summary>
            /// Defines the n-n association "Part" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "Part" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "Part" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string Part = "Part";
            
            /// <summary>
            /// Defines the n-n association "CalculationCheck" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "CalculationCheck" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "CalculationCheck" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string CalculationCheck = "CalculationCheck";
            
            /// <summary>
            /// Defines the n-n association "IDBlockCode" - which means: 
            ///    "Calculation" is the role name of the association end of this entity 
            ///    and <br> 
            ///    "IDBlockCode" is the role name of the AssociationEnd of the linked entity. 
            ///  The role type of the associated entity is "IDBlockCode" 
            /// and is defined in the NameSpace " Garvidor.Enterprise.Entities ".
            /// </summary>
            public const string IDBlockCode = "IDBlockCode";
            

        }

        #endregion

        #endregion

        #region Attributes Constants

        public static class Attribute
        {
            /// <summary>
            /// The attribute " ZendarexTargetId" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ZendarexTargetId = "ZendarexTargetId";
            
            /// <summary>
            /// The attribute " CalculationDate" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CalculationDate = "CalculationDate";
            
            /// <summary>
            /// The attribute " CalculationType" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CalculationType = "CalculationType";
            
            /// <summary>
            /// The attribute " CalcVersion" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CalcVersion = "CalcVersion";
            
            /// <summary>
            /// The attribute " ClassRelease" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ClassRelease = "ClassRelease";
            
            /// <summary>
            /// The attribute " CompleteReport" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CompleteReport = "CompleteReport";
            
            /// <summary>
            /// The attribute " CorrProtection01WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CorrProtection01WU = "CorrProtection01WU";
            
            /// <summary>
            /// The attribute " CorrProtection02WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string CorrProtection02WU = "CorrProtection02WU";
            
            /// <summary>
            /// The attribute " DepVATAmount" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string DepVATAmount = "DepVATAmount";
            
            /// <summary>
            /// The attribute " DmgNotCoveredWU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string DmgNotCoveredWU = "DmgNotCoveredWU";
            
            /// <summary>
            /// The attribute " EngineTypeText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string EngineTypeText = "EngineTypeText";
            
            /// <summary>
            /// The attribute " ErrorCode" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ErrorCode = "ErrorCode";
            
            /// <summary>
            /// The attribute " ErrorOptionCode" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ErrorOptionCode = "ErrorOptionCode";
            
            /// <summary>
            /// The attribute " EstimateWU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string EstimateWU = "EstimateWU";
            
            /// <summary>
            /// The attribute " ExcessAmt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ExcessAmt = "ExcessAmt";
            
            /// <summary>
            /// The attribute " GrandTotalAfterExcessAmt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string GrandTotalAfterExcessAmt = "GrandTotalAfterExcessAmt";
            
            /// <summary>
            /// The attribute " GrandTotalExcludingVAT" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string GrandTotalExcludingVAT = "GrandTotalExcludingVAT";
            
            /// <summary>
            /// The attribute " GrandTotalIncludingVAT" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string GrandTotalIncludingVAT = "GrandTotalIncludingVAT";
            
            /// <summary>
            /// The attribute " LabourClass1WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass1WH = "LabourClass1WH";
            
            /// <summary>
            /// The attribute " LabourClass1WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass1WU = "LabourClass1WU";
            
            /// <summary>
            /// The attribute " LabourClass2WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass2WH = "LabourClass2WH";
            
            /// <summary>
            /// The attribute " LabourClass2WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass2WU = "LabourClass2WU";
            
            /// <summary>
            /// The attribute " LabourClass3WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass3WH = "LabourClass3WH";
            
            /// <summary>
            /// The attribute " LabourClass3WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass3WU = "LabourClass3WU";
            
            /// <summary>
            /// The attribute " LabourClass4WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass4WH = "LabourClass4WH";
            
            /// <summary>
            /// The attribute " LabourClass4WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass4WU = "LabourClass4WU";
            
            /// <summary>
            /// The attribute " LabourClass5WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass5WH = "LabourClass5WH";
            
            /// <summary>
            /// The attribute " LabourClass5WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass5WU = "LabourClass5WU";
            
            /// <summary>
            /// The attribute " LabourClass6WH" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass6WH = "LabourClass6WH";
            
            /// <summary>
            /// The attribute " LabourClass6WU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourClass6WU = "LabourClass6WU";
            
            /// <summary>
            /// The attribute " LabourVATAmount" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourVATAmount = "LabourVATAmount";
            
            /// <summary>
            /// The attribute " LabourVATPcnt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string LabourVATPcnt = "LabourVATPcnt";
            
            /// <summary>
            /// The attribute " ManufacturerText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ManufacturerText = "ManufacturerText";
            
            /// <summary>
            /// The attribute " MaterialVATAmount" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string MaterialVATAmount = "MaterialVATAmount";
            
            /// <summary>
            /// The attribute " MaterialVATPcnt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string MaterialVATPcnt = "MaterialVATPcnt";
            
            /// <summary>
            /// The attribute " ModelText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string ModelText = "ModelText";
            
            /// <summary>
            /// The attribute " NonPaintTimeBasis" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string NonPaintTimeBasis = "NonPaintTimeBasis";
            
            /// <summary>
            /// The attribute " PaintMatVATAmount" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PaintMatVATAmount = "PaintMatVATAmount";
            
            /// <summary>
            /// The attribute " PaintMatVATPcnt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PaintMatVATPcnt = "PaintMatVATPcnt";
            
            /// <summary>
            /// The attribute " PaintTimeBasis" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PaintTimeBasis = "PaintTimeBasis";
            
            /// <summary>
            /// The attribute " PaintTypeText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PaintTypeText = "PaintTypeText";
            
            /// <summary>
            /// The attribute " PartPriceDate" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PartPriceDate = "PartPriceDate";
            
            /// <summary>
            /// The attribute " PartsVATAmt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PartsVATAmt = "PartsVATAmt";
            
            /// <summary>
            /// The attribute " PCAdditionalMaterial" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCAdditionalMaterial = "PCAdditionalMaterial";
            
            /// <summary>
            /// The attribute " PCGrandTotalIncVAT" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCGrandTotalIncVAT = "PCGrandTotalIncVAT";
            
            /// <summary>
            /// The attribute " PCInsuredLiability" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCInsuredLiability = "PCInsuredLiability";
            
            /// <summary>
            /// The attribute " PCInsurersLiability" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCInsurersLiability = "PCInsurersLiability";
            
            /// <summary>
            /// The attribute " PCLabourOverDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCLabourOverDisc = "PCLabourOverDisc";
            
            /// <summary>
            /// The attribute " PCMaterialOverDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCMaterialOverDisc = "PCMaterialOverDisc";
            
            /// <summary>
            /// The attribute " PCPaintMatOverDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCPaintMatOverDisc = "PCPaintMatOverDisc";
            
            /// <summary>
            /// The attribute " PCTotalDepreciation" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalDepreciation = "PCTotalDepreciation";
            
            /// <summary>
            /// The attribute " PCTotalLabIncVATDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalLabIncVATDisc = "PCTotalLabIncVATDisc";
            
            /// <summary>
            /// The attribute " PCTotalLabour" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalLabour = "PCTotalLabour";
            
            /// <summary>
            /// The attribute " PCTotalLabPostDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalLabPostDisc = "PCTotalLabPostDisc";
            
            /// <summary>
            /// The attribute " PCTotalMaterial" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalMaterial = "PCTotalMaterial";
            
            /// <summary>
            /// The attribute " PCTotalMatIncVATDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalMatIncVATDisc = "PCTotalMatIncVATDisc";
            
            /// <summary>
            /// The attribute " PCTotalMatPostDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalMatPostDisc = "PCTotalMatPostDisc";
            
            /// <summary>
            /// The attribute " PCTotalPaintLabour" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalPaintLabour = "PCTotalPaintLabour";
            
            /// <summary>
            /// The attribute " PCTotalPaintMat" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalPaintMat = "PCTotalPaintMat";
            
            /// <summary>
            /// The attribute " PCTotalPaintMatIncVATDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalPaintMatIncVATDisc = "PCTotalPaintMatIncVATDisc";
            
            /// <summary>
            /// The attribute " PCTotalPaintMatPostDisc" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string PCTotalPaintMatPostDisc = "PCTotalPaintMatPostDisc";
            
            /// <summary>
            /// The attribute " SubModelText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string SubModelText = "SubModelText";
            
            /// <summary>
            /// The attribute " SubTotalLabourAmt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string SubTotalLabourAmt = "SubTotalLabourAmt";
            
            /// <summary>
            /// The attribute " TPSVersion" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string TPSVersion = "TPSVersion";
            
            /// <summary>
            /// The attribute " TTSVersion" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string TTSVersion = "TTSVersion";
            
            /// <summary>
            /// The attribute " TyreSizeText" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string TyreSizeText = "TyreSizeText";
            
            /// <summary>
            /// The attribute " VATAmt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string VATAmt = "VATAmt";
            
            /// <summary>
            /// The attribute " VATPcnt" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string VATPcnt = "VATPcnt";
            
            /// <summary>
            /// The attribute " VisualAlignmentWU" uses the data source " Calculation " 
            /// to store its value. 
            /// </summary>
            public const string VisualAlignmentWU = "VisualAlignmentWU";
            
        }

        #endregion

        #region Parameterized Attribute Constants


        #endregion
    }

    #endregion

}
