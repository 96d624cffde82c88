using System;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// General Document Section: X-GEN-DOCUMENT
    /// </summary>
    class XRecordX1 : XRecordBase
    {
        public XRecordString recID;				// "X1": Data Record Identifier
        public XRecordString filler;	// Spaces
        public XRecordString customerNumber;	// x,z,C4P: Customer Number
        public XRecordString assessmentNumber;	// x,z,C4P: Assessment Number
        public XRecordString manufDatCode;		// C2P 3CYAM
        public XRecordString subModelCode;		// C3236 Sub-Model-Code: zzMe,mmMe,zzMt,mmMt,zzEu,mmEu,zzFd,mmFd,zzGb,mmGb,zzSp,mmSp,zzFr,mmFr,zzIt,mmIt,zzDk,mmDk,zzNl,mmNl,zzPb,mmPb,Ml
        public XRecordString calcDateDDMMYY;	// x,z,C7K: Calculation Date: Print calc. date (optional)
        public XRecordString oldPriceDateDDMMYY;// z,C7K: Re-E Date: Only create price if pass X(-1) compare for a re-E.
        public XRecordString replacementPartCode;// C1P: Replacement Parts: Identification for when part numbers are replaced
        public XRecordString printVariationCode;// C2P: Print Variation Code: Modifies the way the evaluation is printed
        public XRecordString wuPriceCode;		// C1P: WuG Price Code: Decides whether a valid price is being used or not (0 = old price, 1 = current price)
        public XRecordString vinCallCode;		// C1P: VIN Call Code......: Determines how a VIN call shoud be made (1 = static, 2 = wuV)
        public XRecordString calcTitleCode;		// C1P: Evaluation Title Code: Determines the title of the evaluation (1 = Original, 2 = Supplement, 3 = Estimate, 4 = Valuation)
        public XRecordString optionsPrintCode;	// C1P *xold* Options Print Code: 0 = no options; 1 = print only those options which are true options; 2 = print all suggested options. Caused printing error - default is now 1
        public XRecordString manufDataCode;		// C1P: Manufacturer Data Code: Decides if manufacturer data is to be printed (0 = none, 1 = preliminary, 2 = manufacturer data), only available using Core 20 databases.
        public XRecordString blockIDCode;		// C1P: Block ID Code: (possible values are 0,1,2)
        public XRecordString summaryPageCode;	// C1P: Print Parts List Code: Determines if parts list shall be printed (0 = none, 1 = yes, 2 = yes)
        public XRecordString controlPageCode;	// C1P: Control Page Code: Determines if a control page shall be printed (1 = at the beginning of the report, 2 = at the end of the report)
        public XRecordString pretextPageNo;		// C2P: Pre-Text Page No.: If > 0, the given object number will be placed at the beginning of the report
        public XRecordString linesPerPage;		// C2P: Lines per page: Specify how many lines should be printed on one page; If <> 0, specifies the number of lines per page (otherwise default for printer used)
        public XRecordString compressVariant;	// C1P: Compress Report: Determines whether lines are compressed if not filled (1 = no, 2 = yes)
        public XRecordString secondPrintCode;	// C2P: Additional Output Code: Used to cause additional special files to be generated above and beyond the estimating report, such as an engineering bill for Ford of Canada OE repairs.
        public XRecordString printatAd;			// C1P: Labour Rate Type: Determines which parameters are going to be loaded (0 = first 3, 1 = Ad-Parameter)
        public XRecordString alternativeTextCode;// C1P: Alternative Text Code: Determines which parameters are going to be loaded (0 = first 3, 1 = Alternative-Text)
        public XRecordString countryCode;		// C2P: Customer Country Code (00,01|02,DE=01)
        public XRecordString languageCode;		// C1P: Language Code: Determines to which language the evaluation is printed (G = German, E = English, F = French, S = Spanish, I = Italian)
        public XRecordString printControlCode;	// C1P: Print-Control Code: Choose 2-check digit (optional, Germany = 2), 1-print TBmob as Front-side, 8-no control Letter
        public XRecordString glassCalcCode;		// C1P: = 1: Glass is included in the calculation (set by default and recommended)
        public XRecordString printRateCode;		// C1P Print Rate Code: 2 = print all repair rates broken down in current estimating format
        public XRecordString labourRateCode;	// C1P: Can be 1 or 2 for analysing the x20 file
        public XRecordDouble labourRate1;			// C4P: labour rate taken from the xXOVR (first three)
        public XRecordDouble labourRate2;
        public XRecordDouble labourRate3;
        public XRecordDouble paintRate1;			// C4P: paint rate taken from the xXOVR (first two)
        public XRecordDouble paintRate2;
        public XRecordString reportMethod;		// C1P: Calculation Method: 1: Use manual re-exam (override Z6A), 0: A valid re-exam leads to report, deposit, new AssessmentNumber
        public XRecordString reportType;		// C1P: Report Type o=original and updated: 1*original 3*estimate 4*valuation *3: Garvidor convention is that:  o1:-complete report; o2:-estimate; o3:-valuation
        public XRecordString headerOption;		// C1P: Header title: Determine which heading is to be printed at the top of the estimate
        public XRecordInt calcMethod;			// C1P: Alternate labour time calc option - no longer used
        public XRecordString roundingCode;		// C1P: Calculation rounding option - space for up-rounding, 0 for down-round
        public XRecordString evaluationAllocationNumber;// C7P: customer's Sir Allocation/Estimate number
        public XRecordString productionMasterVersion;// C1P: internal code
        public XRecordString terminalLandCode;	// C2P: German databases: telephone country code. Values? Not sure if used
        public XRecordString estimateCode;		// C3P: load estimate defaults ESR, ZENDAREX
        public XRecordString estimateTextCode;	// Not used
        public XRecordString branchCode;		// Branch/QueueCode
        public XRecordString filler2;
        public XRecordString currencyIdentifierOutput;	// #xo: conversion to foreign currency: 0: no conversion, 1: convert
        public XRecordString currencyCodeISOInput;		// As described in DIN 6630, optional entry if #xo = '1', otherwise blank
        public XRecordString offlineDataSetInformation;
        public XRecordString ioMergeCode;		// Migration no longer used
        public XRecordString repairSystemIdentification;// Repair System to Use - blank for German Systems, 0 - no X1
        public XRecordString singlePartsRequest;		// Not used
        public XRecordString xmlVariant;		// Not used XML Variant, 2=standard, 1=with DTD
        public XRecordString xmlDetail;		// Not used Level of detail 0=max,7
        public XRecordString filler3;
        public XRecordString maintenanceCode;	// Maintenance procedure?  Not sure but only used by A/C databases

        public string xRecord = "";
        
        

        private bool m_isSMR = false;

        public bool isSMR
        {
            get
            {
                return m_isSMR;
            }
            set
            {
                m_isSMR = value;
            }
        }
        public const string X1_CONTROLPAGECODE = "2";
        public const string X1_PRETEXTPAGENO = "01";
        public const string X1_ALTERNATIVETEXTCODE = "2";
        public const string X1_LANGUAGECODE = "G";
        public const string X1_PRINTRATECODE = "2";
        public const string X1_LABOURRATECODE = "2";
        public const string X1_PRODUCTIONMASTERVERSION = "1";
        public const string X1_CALCTITLECODE = "3";
        public const string X1_BLOCKIDCODE = "1";
        public const string X1_SUMMARYPAGECODE = "1";
        public const string X1_COMPRESSVARIANT = "2";
        public const string X1_TERMINALLANDCODE = "G";

        internal string CalcTitleCode
        {
            get { return ConfigManager.Get<string>("CalcTitleCode", X1_CALCTITLECODE); }
        }

        internal string BlockIDCode
        {
            get { return ConfigManager.Get<string>("BlockIDCode", X1_BLOCKIDCODE); }
        }


        internal string SummaryPageCode
        {
            get { return ConfigManager.Get<string>("SummaryPageCode", X1_SUMMARYPAGECODE); }
        }

        internal string CompressVariant
        {
            get { return ConfigManager.Get<string>("CompressVariant", X1_COMPRESSVARIANT); }
        }

        internal string TerminalLandCode
        {
            get { return ConfigManager.Get<string>("TerminalLandCode", X1_TERMINALLANDCODE); }
        }
        internal string LanguageCode
        {
            get { return ConfigManager.Get<string>("LanguageCode", X1_LANGUAGECODE); }
        }


        int[] LengthLookup = { 2, 4, 1,
				 6,
				 10,
				 4,
				 2,
				 6,
				 6,
				 1,
				 2,
				 1,
				 1,
                 1,
                 1,
                 1,
                 1,
                 1,
                 1,
				 2,
                 2,
				 1,
				 2,
				 1,
				 1,
                 1, 
                 1,
                 1,
                 1,
                 1,
                 1,
				 5,5,5,5,5,
				 1,
				 1,
                 1,
                 1,
                 1,
                 12,
                 1,
				 1,
                 1,
                 1,
                 1,
				 3,
                 1,
				 3,
                 1,
                 1,
                 1,
                 1,
                 1,
                 1,
				 1};


        public string repairMethod = "0";

        public XRecordX1()
            : base()
        {
            this.recID = new XRecordString();
            this.filler = new XRecordString();
            this.m_RecPos = new XRecordString();
            this.customerNumber = new XRecordString();
            this.assessmentNumber = new XRecordString();
            this.manufDatCode = new XRecordString();
            this.subModelCode = new XRecordString();
            this.calcDateDDMMYY = new XRecordString();
            this.oldPriceDateDDMMYY = new XRecordString();
            this.replacementPartCode = new XRecordString();
            this.printVariationCode = new XRecordString();
            this.wuPriceCode = new XRecordString();
            this.vinCallCode = new XRecordString();
            this.calcTitleCode = new XRecordString();
            this.optionsPrintCode = new XRecordString();
            this.manufDataCode = new XRecordString();
            this.blockIDCode = new XRecordString();
            this.summaryPageCode = new XRecordString();
            this.controlPageCode = new XRecordString();
            this.pretextPageNo = new XRecordString();
            this.linesPerPage = new XRecordString();
            this.compressVariant = new XRecordString();
            this.secondPrintCode = new XRecordString();
            this.printatAd = new XRecordString();
            this.alternativeTextCode = new XRecordString();
            this.countryCode = new XRecordString();
            this.languageCode = new XRecordString();
            this.printControlCode = new XRecordString();
            this.glassCalcCode = new XRecordString();
            this.printRateCode = new XRecordString();
            this.labourRateCode = new XRecordString();
            this.labourRate1 = new XRecordDouble();
            this.labourRate2 = new XRecordDouble();
            this.labourRate3 = new XRecordDouble();
            this.paintRate1 = new XRecordDouble();
            this.paintRate2 = new XRecordDouble();
            this.reportMethod = new XRecordString();
            this.reportType = new XRecordString();
            this.headerOption = new XRecordString();
            this.calcMethod = new XRecordInt();
            this.roundingCode = new XRecordString();
            this.evaluationAllocationNumber = new XRecordString();
            this.productionMasterVersion = new XRecordString();
            this.terminalLandCode = new XRecordString();
            this.estimateCode = new XRecordString();
            this.estimateTextCode = new XRecordString();
            this.branchCode = new XRecordString();
            this.filler2 = new XRecordString();
            this.currencyIdentifierOutput = new XRecordString();
            this.currencyCodeISOInput = new XRecordString();
            this.offlineDataSetInformation = new XRecordString();
            this.ioMergeCode = new XRecordString();
            this.repairSystemIdentification = new XRecordString();
            this.singlePartsRequest = new XRecordString();
            this.xmlVariant = new XRecordString();
            this.xmlDetail = new XRecordString();
            this.filler3 = new XRecordString();
            this.maintenanceCode = new XRecordString();
        }


        public XRecordInt CalcMethod
        {
            get
            {
                return this.calcMethod;
            }
        }

        public override void Load(string X1Record)
        {
            GetFromString(X1Record);
        }

        //*************************************
        private void GetFromString(string XRecord)
        {
            string instring = XRecord;

            try
            {
                recID = XRecordString.ReadString(ref instring, LengthLookup[0]);
                filler = XRecordString.ReadString(ref instring, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref instring, LengthLookup[2]);
                customerNumber = XRecordString.ReadString(ref instring, LengthLookup[3]);
                assessmentNumber = XRecordString.ReadString(ref instring, LengthLookup[4]);
                manufDatCode = XRecordString.ReadString(ref instring, LengthLookup[5]);
                subModelCode = XRecordString.ReadString(ref instring, LengthLookup[6]);
                calcDateDDMMYY = XRecordString.ReadString(ref instring, LengthLookup[7]);
                oldPriceDateDDMMYY = XRecordString.ReadString(ref instring, LengthLookup[8]);
                replacementPartCode = XRecordString.ReadString(ref instring, LengthLookup[9]);
                printVariationCode = XRecordString.ReadString(ref instring, LengthLookup[10]);
                wuPriceCode = XRecordString.ReadString(ref instring, LengthLookup[11]);
                vinCallCode = XRecordString.ReadString(ref instring, LengthLookup[12]);
                calcTitleCode = XRecordString.ReadString(ref instring, LengthLookup[13]);
                optionsPrintCode = XRecordString.ReadString(ref instring, LengthLookup[14]);
                manufDataCode = XRecordString.ReadString(ref instring, LengthLookup[15]);
                blockIDCode = XRecordString.ReadString(ref instring, LengthLookup[16]);
                summaryPageCode = XRecordString.ReadString(ref instring, LengthLookup[17]);
                controlPageCode = XRecordString.ReadString(ref instring, LengthLookup[18]);
                pretextPageNo = XRecordString.ReadString(ref instring, LengthLookup[10]);
                linesPerPage = XRecordString.ReadString(ref instring, LengthLookup[20]);
                compressVariant = XRecordString.ReadString(ref instring, LengthLookup[21]);
                secondPrintCode = XRecordString.ReadString(ref instring, LengthLookup[22]);
                printatAd = XRecordString.ReadString(ref instring, LengthLookup[23]);
                alternativeTextCode = XRecordString.ReadString(ref instring, LengthLookup[24]);
                countryCode = XRecordString.ReadString(ref instring, LengthLookup[25]);
                languageCode = XRecordString.ReadString(ref instring, LengthLookup[26]);
                printControlCode = XRecordString.ReadString(ref instring, LengthLookup[27]);
                glassCalcCode = XRecordString.ReadString(ref instring, LengthLookup[28]);
                printRateCode = XRecordString.ReadString(ref instring, LengthLookup[29]);
                labourRateCode = XRecordString.ReadString(ref instring, LengthLookup[30]);
                labourRate1 = XRecordDouble.ReadDoubleND(ref instring, LengthLookup[31], 2);
                labourRate2 = XRecordDouble.ReadDoubleND(ref instring, LengthLookup[32], 2);
                labourRate3 = XRecordDouble.ReadDoubleND(ref instring, LengthLookup[33], 2);
                paintRate1 = XRecordDouble.ReadDoubleND(ref instring, LengthLookup[34], 2);
                paintRate2 = XRecordDouble.ReadDoubleND(ref instring, LengthLookup[35], 2);
                reportMethod = XRecordString.ReadString(ref instring, LengthLookup[36]);
                reportType = XRecordString.ReadString(ref instring, LengthLookup[37]);
                headerOption = XRecordString.ReadString(ref instring, LengthLookup[38]);
                calcMethod = XRecordInt.ReadInt(ref instring, LengthLookup[39]);
                roundingCode = XRecordString.ReadString(ref instring, LengthLookup[40]);
                evaluationAllocationNumber = XRecordString.ReadString(ref instring, LengthLookup[41]);
                productionMasterVersion = XRecordString.ReadString(ref instring, LengthLookup[42]);
                terminalLandCode = XRecordString.ReadString(ref instring, LengthLookup[43]);
                estimateCode = XRecordString.ReadString(ref instring, LengthLookup[44]);
                estimateTextCode = XRecordString.ReadString(ref instring, LengthLookup[45]);
                branchCode = XRecordString.ReadString(ref instring, LengthLookup[46]);
                filler2 = XRecordString.ReadString(ref instring, LengthLookup[47]);
                currencyIdentifierOutput = XRecordString.ReadString(ref instring, LengthLookup[48]);
                currencyCodeISOInput = XRecordString.ReadString(ref instring, LengthLookup[49]);
                offlineDataSetInformation = XRecordString.ReadString(ref instring, LengthLookup[50]);
                ioMergeCode = XRecordString.ReadString(ref instring, LengthLookup[51]);
                repairSystemIdentification = XRecordString.ReadString(ref instring, LengthLookup[52]);
                singlePartsRequest = XRecordString.ReadString(ref instring, LengthLookup[53]);
                xmlVariant = XRecordString.ReadString(ref instring, LengthLookup[54]);
                xmlDetail = XRecordString.ReadString(ref instring, LengthLookup[55]);
                maintenanceCode = XRecordString.ReadString(ref instring, LengthLookup[56]);
            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, E);
            }
        }


        //*************************************
        public override string GetStringFromData()
        {
            System.Text.StringBuilder XRecord = new System.Text.StringBuilder();

            try
            {
                XRecord.Append(StringAsString(this.recID, LengthLookup[0], ' '));
                XRecord.Append(StringAsString(this.filler, LengthLookup[1], ' '));
                XRecord.Append(StringAsString(this.m_RecPos, LengthLookup[2], ' '));
                XRecord.Append(StringAsString(this.customerNumber, LengthLookup[3], ' '));
                XRecord.Append(StringAsString(this.assessmentNumber, LengthLookup[4], ' '));
                XRecord.Append(StringAsStringRightJS(this.manufDatCode, LengthLookup[5], ' '));
                XRecord.Append(StringAsString(this.subModelCode, LengthLookup[6], ' '));
                XRecord.Append(StringAsString(this.calcDateDDMMYY, LengthLookup[7], ' '));
                XRecord.Append(StringAsString(this.oldPriceDateDDMMYY, LengthLookup[8], ' '));
                XRecord.Append(StringAsString(this.replacementPartCode, LengthLookup[9], ' '));
                XRecord.Append(StringAsString(this.printVariationCode, LengthLookup[10], ' '));
                XRecord.Append(StringAsString(this.wuPriceCode, LengthLookup[11], ' '));
                XRecord.Append(StringAsString(this.vinCallCode, LengthLookup[12], ' '));
                XRecord.Append(StringAsString(this.calcTitleCode, LengthLookup[13], ' '));
                XRecord.Append(StringAsString(this.optionsPrintCode, LengthLookup[14], ' '));
                XRecord.Append(StringAsString(this.manufDataCode, LengthLookup[15], ' '));
                XRecord.Append(StringAsString(this.blockIDCode, LengthLookup[16], ' '));
                XRecord.Append(StringAsString(this.summaryPageCode, LengthLookup[17], ' '));
                XRecord.Append(StringAsString(this.controlPageCode, LengthLookup[18], ' '));
                XRecord.Append(StringAsString(this.pretextPageNo, LengthLookup[19], ' '));
                XRecord.Append(StringAsString(this.linesPerPage, LengthLookup[20], ' '));
                XRecord.Append(StringAsString(this.compressVariant, LengthLookup[21], ' '));
                XRecord.Append(StringAsString(this.secondPrintCode, LengthLookup[22], ' '));
                XRecord.Append(StringAsString(this.printatAd, LengthLookup[23], ' '));
                XRecord.Append(StringAsString(this.alternativeTextCode, LengthLookup[24], ' '));
                XRecord.Append(StringAsString(this.countryCode, LengthLookup[25], ' '));
                XRecord.Append(StringAsString(this.languageCode, LengthLookup[26], ' '));
                XRecord.Append(StringAsString(this.printControlCode, LengthLookup[27], ' '));
                XRecord.Append(StringAsString(this.glassCalcCode, LengthLookup[28], ' '));
                XRecord.Append(StringAsString(this.printRateCode, LengthLookup[29], ' '));
                XRecord.Append(StringAsString(this.labourRateCode, LengthLookup[30], ' '));
                XRecord.Append(DoubleNDAsString(this.labourRate1, LengthLookup[31], 2, '0'));
                XRecord.Append(DoubleNDAsString(this.labourRate2, LengthLookup[32], 2, '0'));
                XRecord.Append(DoubleNDAsString(this.labourRate3, LengthLookup[33], 2, '0'));
                XRecord.Append(DoubleNDAsString(this.paintRate1, LengthLookup[34], 2, '0'));
                XRecord.Append(DoubleNDAsString(this.paintRate2, LengthLookup[35], 2, '0'));
                XRecord.Append(StringAsString(this.reportMethod, LengthLookup[36], ' '));
                XRecord.Append(StringAsString(this.reportType, LengthLookup[37], ' '));
                XRecord.Append(StringAsString(this.headerOption, LengthLookup[38], ' '));
                XRecord.Append(IntegerAsString(this.calcMethod, LengthLookup[39], '0'));
                XRecord.Append(StringAsString(this.roundingCode, LengthLookup[40], ' '));
                XRecord.Append(StringAsString(this.evaluationAllocationNumber, LengthLookup[41], ' '));
                XRecord.Append(StringAsString(this.productionMasterVersion, LengthLookup[42], ' '));
                XRecord.Append(StringAsString(this.terminalLandCode, LengthLookup[43], ' '));
                XRecord.Append(StringAsString(this.estimateCode, LengthLookup[44], ' '));
                XRecord.Append(StringAsString(this.estimateTextCode, LengthLookup[45], ' '));
                XRecord.Append(StringAsString(this.branchCode, LengthLookup[46], ' '));
                XRecord.Append(StringAsString(this.filler2, LengthLookup[47], ' '));
                XRecord.Append(StringAsString(this.currencyIdentifierOutput, LengthLookup[48], ' '));
                XRecord.Append(StringAsString(this.currencyCodeISOInput, LengthLookup[49], ' '));
                XRecord.Append(StringAsString(this.offlineDataSetInformation, LengthLookup[50], ' '));
                XRecord.Append(StringAsString(this.ioMergeCode, LengthLookup[51], ' '));
                XRecord.Append(StringAsString(this.repairSystemIdentification, LengthLookup[52], ' '));
                XRecord.Append(StringAsString(this.singlePartsRequest, LengthLookup[53], ' '));
                XRecord.Append(StringAsString(this.xmlVariant, LengthLookup[54], ' '));
                XRecord.Append(StringAsString(this.xmlDetail, LengthLookup[55], ' '));
                XRecord.Append(StringAsString(this.maintenanceCode, LengthLookup[56], ' '));
            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name,E);
            }

            return XRecord.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(this.recID, "X1");
                DDX(this.filler, String.Empty);
                DDX(this.m_RecPos, "1");
                DDX(this.customerNumber, Mapper.Assessment.Attributes["CustomerNumber"], Mapper.IsReading);
                DDX(this.assessmentNumber, Mapper.Assessment.Attributes["AssessmentNumber"], Mapper.IsReading);

#region Use PadMigration to reset the AssessmentNumber for V8 Migration with SQL Aggregated Data
                /* When migrating data with SQLAggregate, the assignment numbers are not 
                 * processed from the SQL_Aggregate application so the Pad-Migrate flag is 
                 * set to replace the prefix of the AssessmentNumber
                 * (i.e. "EDGM2204" is replaced with "AX002204")*/
                if (Mapper.IsReading &&
                    (Mapper.MapOptions & XRecordMapOptionsEnum.PadMigration) ==
                    XRecordMapOptionsEnum.PadMigration)
                {
                    string AssNum = Mapper.Assessment.AssessmentNumber;
                    if (AssNum.Length >= 8)
                    {
                        AssNum = AssNum.Substring(4, (AssNum.Length - 4));
                        AssNum = "AX" + AssNum.PadLeft(6, '0');
                        Mapper.Assessment.AssessmentNumber = AssNum;
                    }
                }
#endregion

                #region ManufDatCode
                DDX_ManufDatCode(ref Mapper);
                #endregion

                if (Mapper.IsFullVehicle)
                {
                    DDX(this.subModelCode, Mapper.Model.Attributes["SModelCode"], Mapper.IsReading);
                }
                else
                {
                    DDX(this.subModelCode, "");
                }
                DDX(this.printVariationCode, Mapper.PrintVariationCode);
                DDX(this.calcTitleCode, this.CalcTitleCode);
                DDX(this.blockIDCode, this.BlockIDCode);
                DDX(this.summaryPageCode, this.SummaryPageCode);
                DDX(this.controlPageCode, X1_CONTROLPAGECODE);
                DDX(this.pretextPageNo, X1_PRETEXTPAGENO);
                DDX(this.compressVariant, this.CompressVariant);

                if (Mapper.AdditionalOutput90)
                {
                    DDX(this.secondPrintCode, "90");
                    
                }                    

                if (Mapper.Claim.FIRNumber == null)
                    Mapper.Claim.FIRNumber = "2 ";

                char[] firNum = Mapper.Claim.FIRNumber.ToString().ToCharArray();

                if (firNum.Length == 0 || firNum[0].ToString().Trim() == "")
                    DDX(this.alternativeTextCode, X1_ALTERNATIVETEXTCODE);
                else
                    DDX(this.alternativeTextCode, firNum[0].ToString());

                DDX(this.countryCode, Mapper.CountryCode);
                DDX(this.languageCode, this.LanguageCode);
                DDX(this.printRateCode, X1_PRINTRATECODE);
                DDX(this.labourRateCode, X1_LABOURRATECODE);
                DDX(this.labourRate1, Mapper.Rate.Attributes["LabourRate"], Mapper.IsReading);
                DDX(this.labourRate2, Mapper.Rate.Attributes["LabourRate2"], Mapper.IsReading);
                DDX(this.labourRate3, Mapper.Rate.Attributes["LabourRate3"], Mapper.IsReading);
                DDX(this.paintRate1, Mapper.Rate.Attributes["PaintRate"], Mapper.IsReading);
                DDX(this.paintRate2, Mapper.Rate.Attributes["PaintRate2"], Mapper.IsReading);

                if (Mapper.IsFullVehicle)
                {
                    if (Mapper.IsPhantomCalculation)
                        DDX(this.calcMethod, 2);
                    else
                        DDX(this.calcMethod, 1);
                }
                else
                {
                    DDX(this.calcMethod, 3);
                }
                DDX(this.productionMasterVersion, X1_PRODUCTIONMASTERVERSION);
                DDX(this.terminalLandCode, this.TerminalLandCode);

                if ((Mapper.MapOptions & XRecordMapOptionsEnum.UseCurrencyConversion) != 0)
                {
                    DDX(this.currencyIdentifierOutput, "1");
                    DDX(this.currencyCodeISOInput, "EUR");
                }
                else
                {
                    DDX(this.currencyIdentifierOutput, "0");
                    DDX(this.currencyCodeISOInput, "   ");
                }

                if (ConfigManager.TryGet<string>("AlternateRepairSystemToUse", out repairMethod) &&
                    ConfigManager.GetBoolean("UseAlternateRepairSystem",false))
                {
                    DDX(this.repairSystemIdentification, repairMethod);
                }
                else
                    DDX(this.repairSystemIdentification, "0");

                if ((Mapper.MapOptions & XRecordMapOptionsEnum.UseXMLOutputFormat) != 0)
                {
                    DDX(this.xmlVariant, "2");
                    DDX(this.xmlDetail, "7");
                }

                // AC databases use special code
                if (m_isSMR)
                    DDX(this.maintenanceCode, "M");
                else
                    DDX(this.maintenanceCode, "");
                
            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Mapping Document in " + "XRec_X1.cs", E);
            }
        }

        //*************************************
        private void DDX_ManufDatCode(ref XRecordMapper Mapper)
        {
            if (Mapper.IsReading)
            {
                if (!manufDatCode.IsBlank)
                {
                    String localManufCode = manufDatCode.Value;

                    ///////////////////////// used for Belgium //////////////
                    if (localManufCode.Length == 4 && localManufCode.StartsWith("0"))
                        localManufCode = localManufCode.Substring(1, 3); 
                    /////////////////////////

                    DDX(ref localManufCode, Mapper.Model.Attributes["ManufDatCode"], Mapper.IsReading);

                    if (Mapper.Model.IsNull.VehicleType || 
                        Mapper.Model.VehicleType == VehicleTypeEnum.Uninitialised)
                    {
                        Mapper.Model.VehicleType = VehicleTypeEnum.Car;
                    }

                }
            }
            else
            {
                string localManufCode = "";

                if (Mapper.Model.Attributes["ManufDatCode"].Value != null)
                {
                    localManufCode = Mapper.Model.Attributes["ManufDatCode"].Value.ToString();
                    localManufCode = localManufCode.Trim();

                    ///// convert 3 chars manuf_dat_code to 4 char used in german applications
                    if (localManufCode.Length == 3 && localManufCode[0] >= '0' && localManufCode[0] <= '9')
                        localManufCode = "0" + localManufCode;

                }

                DDX(manufDatCode, localManufCode);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
