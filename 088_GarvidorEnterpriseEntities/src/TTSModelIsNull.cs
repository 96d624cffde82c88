/*
 * Wraps a model attribute table with read-only null tests, one for each attribute name listed
 * here. Construction hands the AttributeHashtable to IsNullHelper. Each getter then looks up its
 * own key through the inherited m_Attributes and compares the entry's Value with null. No result
 * is cached, so each read performs a fresh lookup, and the flags can be read in any order.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSModelIsNull : IsNullHelper
    {
        /// <summary>
        /// A single table backs all the flags below, and the class keeps no other state of its own.
        /// </summary>
        public TTSModelIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Every key literal matches its property name letter for letter, so an entry stored under
        /// a different spelling is never reached by these getters.
        /// </summary>
        public bool ABI{get{return m_Attributes["ABI"].Value == null;}}
        /// <summary>
        /// ADBModel, ADBNum, CPTable and IsTraditional also appear on TTSCalcIsNull, but each
        /// instance reads only the table it was constructed with.
        /// </summary>
        public bool ADBModel{get{return m_Attributes["ADBModel"].Value == null;}}
        public bool ADBNum{get{return m_Attributes["ADBNum"].Value == null;}}
        public bool CPTable{get{return m_Attributes["CPTable"].Value == null;}}
        public bool Currency{get{return m_Attributes["Currency"].Value == null;}}
        public bool DataFlags{get{return m_Attributes["DataFlags"].Value == null;}}
        /// <summary>
        /// StartVIN and EndVIN, like StartYear and EndYear, are checked one key at a time; nothing
        /// here tests that both ends of a pair are present together.
        /// </summary>
        public bool EndVIN{get{return m_Attributes["EndVIN"].Value == null;}}
        public bool EndYear{get{return m_Attributes["EndYear"].Value == null;}}
        public bool EngineSizeText{get{return m_Attributes["EngineSizeText"].Value == null;}}
        /// <summary>
        /// The Has getters test whether the flag entry is null, not whether the data it names
        /// exists.
        /// </summary>
        public bool HasLabourData{get{return m_Attributes["HasLabourData"].Value == null;}}
        public bool HasMechanicalData{get{return m_Attributes["HasMechanicalData"].Value == null;}}
        public bool HasPartsData{get{return m_Attributes["HasPartsData"].Value == null;}}
        public bool IsTraditional{get{return m_Attributes["IsTraditional"].Value == null;}}
        public bool LabourUsedDesc{get{return m_Attributes["LabourUsedDesc"].Value == null;}}
        public bool LabourUsedTTS{get{return m_Attributes["LabourUsedTTS"].Value == null;}}
        public bool MainJobAllowance{get{return m_Attributes["MainJobAllowance"].Value == null;}}
        public bool PackageName{get{return m_Attributes["PackageName"].Value == null;}}
        public bool PartsUsedDesc{get{return m_Attributes["PartsUsedDesc"].Value == null;}}
        public bool PartsUsedTPS{get{return m_Attributes["PartsUsedTPS"].Value == null;}}
        public bool PricesDBName{get{return m_Attributes["PricesDBName"].Value == null;}}
        public bool Reference{get{return m_Attributes["Reference"].Value == null;}}
        public bool SecondaryJobAllowance{get{return m_Attributes["SecondaryJobAllowance"].Value == null;}}
        public bool StartVIN{get{return m_Attributes["StartVIN"].Value == null;}}
        public bool StartYear{get{return m_Attributes["StartYear"].Value == null;}}
        public bool TPSLink{get{return m_Attributes["TPSLink"].Value == null;}}
        public bool Trim{get{return m_Attributes["Trim"].Value == null;}}
        public bool TTSLink{get{return m_Attributes["TTSLink"].Value == null;}}
        public bool TTSModelDescription{get{return m_Attributes["TTSModelDescription"].Value == null;}}
        public bool TTSPaintKey{get{return m_Attributes["TTSPaintKey"].Value == null;}}
        public bool VehicleTypeName{get{return m_Attributes["VehicleTypeName"].Value == null;}}
        public bool ManufacturerName{get{return m_Attributes["ManufacturerName"].Value == null;}}
        public bool ManufDatCode{get{return m_Attributes["ManufDatCode"].Value == null;}}
        public bool ModelName{get{return m_Attributes["ModelName"].Value == null;}}
        public bool NumDoors{get{return m_Attributes["NumDoors"].Value == null;}}
        public bool NumSeats{get{return m_Attributes["NumSeats"].Value == null;}}
        /// <summary>
        /// The Original names are separate keys from ManufacturerName, ModelName and SubModelName,
        /// so either set can be null while the other holds values.
        /// </summary>
        public bool OriginalManufacturerName{get{return m_Attributes["OriginalManufacturerName"].Value == null;}}
        public bool OriginalModelName{get{return m_Attributes["OriginalModelName"].Value == null;}}
        public bool OriginalSubModelName{get{return m_Attributes["OriginalSubModelName"].Value == null;}}
        public bool PaintCodes{get{return m_Attributes["PaintCodes"].Value == null;}}
        public bool SubModelName{get{return m_Attributes["SubModelName"].Value == null;}}
        public bool VehicleType{get{return m_Attributes["VehicleType"].Value == null;}}
    }
}
