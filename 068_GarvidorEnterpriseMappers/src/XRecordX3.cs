/*
 * Maps the 128-column X3 record, which carries phantom model names, a phantom time basis and up to
 * three extra model option descriptions per line. Load splits a line into fields by the widths in
 * LengthLookup, and GetStringFromData joins them back in the same order. MapDoc moves data between
 * those fields and the mapper's Model and AdditionalModelOption_List, in the direction set by
 * Mapper.IsReading. When writing, options beyond the first three go into a second record built
 * with row 2, which takes list entries three to five.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using Nest = Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecordX3 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_RecPos = new XRecordString();
        private XRecordString m_ManufacturerName = new XRecordString();
        private XRecordString m_ModelName = new XRecordString();
        private XRecordString m_SubmodelName = new XRecordString();
        private XRecordInt    m_TimeBasis = new XRecordInt();
        private XRecordString m_SpecialModelOption1 = new XRecordString();
        private XRecordString m_SpecialModelOption2 = new XRecordString();
        private XRecordString m_SpecialModelOption3 = new XRecordString();
        private XRecordString m_FirstRecord = new XRecordString();
        private XRecordString m_FillerOrExtendedOption  = new XRecordString();
        /// <summary>
        /// Row number written to the FirstRecord field. Row 1 carries the names and options 0 to 2;
        /// row 2 carries options 3 to 5.
        /// </summary>
        private int currentRow = 1;

        /// <summary>
        /// Field widths in record order. They add up to 128 columns, the line length the mapper
        /// pads its output to.
        /// </summary>
        private int[] LengthLookup = { 2, 4, 1, 18, 18, 18, 2, 20, 20, 20, 1, 4 };
        /// <summary>
        /// Controls whether names and the time basis are mapped; the parameterless constructor
        /// turns it on.
        /// </summary>
        bool isPhantom = false;

        public XRecordX3():base()
        {
            isPhantom = true;
        }
		
        public XRecordX3(bool isPhantom)
        {
            this.isPhantom = isPhantom;
        }

        /// <summary>
        /// Used by the mapper when there are more than three additional model options, once with
        /// row 1 and once with row 2. The row is kept for MapDoc and is also written as the
        /// one-character FirstRecord text.
        /// </summary>
        public XRecordX3(bool isPhantom, int row)
        {
            this.isPhantom = isPhantom;
            if (row < 1 && row > 2)
            {
                throw new XRecordMapperException("Row number must be either 1 or 2");
            }
            currentRow = row;
            m_FirstRecord.Value = row.ToString();
        }


        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// Each ReadString or ReadInt call consumes its width from the front of the working copy,
        /// so the calls must stay in the same order as LengthLookup. Any parse failure is wrapped
        /// with the record type's name.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string TempString = XRecord;
            try
            {
                m_RecID = XRecordString.ReadString(ref TempString, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref TempString, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref TempString, LengthLookup[2]);
                m_ManufacturerName = XRecordString.ReadString(ref TempString, LengthLookup[3]);
                m_ModelName = XRecordString.ReadString(ref TempString, LengthLookup[4]);
                m_SubmodelName = XRecordString.ReadString(ref TempString, LengthLookup[5]);
                m_TimeBasis = XRecordInt.ReadInt(ref TempString, LengthLookup[6]);
                m_SpecialModelOption1 = XRecordString.ReadString(ref TempString, LengthLookup[7]);
                m_SpecialModelOption2 = XRecordString.ReadString(ref TempString, LengthLookup[8]);
                m_SpecialModelOption3 = XRecordString.ReadString(ref TempString, LengthLookup[9]);
                m_FirstRecord = XRecordString.ReadString(ref TempString, LengthLookup[10]);
                m_FillerOrExtendedOption = XRecordString.ReadString(ref TempString, LengthLookup[11]);                
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }

        }

        /// <summary>
        /// Appends each field at its fixed width, in the same order used for reading, to produce
        /// one line.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                sb.Append(AsString(m_RecPos, LengthLookup[2]));
                sb.Append(AsString(m_ManufacturerName, LengthLookup[3]));
                sb.Append(AsString(m_ModelName, LengthLookup[4]));
                sb.Append(AsString(m_SubmodelName, LengthLookup[5]));
                sb.Append(AsString(m_TimeBasis, LengthLookup[6]));
                sb.Append(AsString(m_SpecialModelOption1, LengthLookup[7]));
                sb.Append(AsString(m_SpecialModelOption2, LengthLookup[8]));
                sb.Append(AsString(m_SpecialModelOption3, LengthLookup[9]));                
                sb.Append(AsString(m_FirstRecord, LengthLookup[10]));
                sb.Append(AsString(m_FillerOrExtendedOption, LengthLookup[11]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        /// <returns>Returns true if the model supplied represents a phantom model</returns>
        public static bool IsPhantomCalculation(Nest.Model model)
        {
            bool isPhantom = false;
            if (model != null)
            {
				// A model counts as phantom when any of its three names contains an asterisk
				// anywhere, which is the marker MapDoc adds on read. A null model is never
				// phantom.
				if ((!string.IsNullOrEmpty(model.ManufacturerName) &&
					model.ManufacturerName.Contains("*"))
					|| (!string.IsNullOrEmpty(model.ModelName) &&
					model.ModelName.Contains("*"))
					|| (!string.IsNullOrEmpty(model.SubModelName) &&
					model.SubModelName.Contains("*")))
				{
                    isPhantom = true;
                }
            }
            return isPhantom;
        }
        
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(m_RecID, "X3");
                DDX(m_Filler, "");
                DDX(m_RecPos, "2");

                if (Mapper.IsReading)
                {
                    // On read, names are applied only from row 1 or from a record with a blank row
                    // field, so a second row cannot overwrite them.
                    if (isPhantom && (m_FirstRecord.IsBlank || m_FirstRecord.Value == "1"))
                    {
                        // The current names are saved as originals only when they are not already
                        // starred, so a later phantom record does not store starred names as
                        // originals.
                        if (Mapper.Model.ManufacturerName != null && !Mapper.Model.ManufacturerName.StartsWith("*"))
                        {
                            Mapper.Model.OriginalManufacturerName = Mapper.Model.ManufacturerName;
                            Mapper.Model.OriginalModelName = Mapper.Model.ModelName;
                            Mapper.Model.OriginalSubModelName = Mapper.Model.SubModelName;
                        }

                        // Each non-empty field value is stored with a leading asterisk, so "ACME"
                        // becomes "*ACME"; an empty field sets the name to null.
                        if (!string.IsNullOrEmpty(m_ManufacturerName.Value))
                            Mapper.Model.ManufacturerName = "*" + m_ManufacturerName.Value;
                        else
                            Mapper.Model.ManufacturerName = null;

                        if (!string.IsNullOrEmpty(m_ModelName.Value))                    
                            Mapper.Model.ModelName = "*" + m_ModelName.Value;
                        else
                            Mapper.Model.ModelName = null;

                        if (!string.IsNullOrEmpty(m_SubmodelName.Value))
                            Mapper.Model.SubModelName = "*" + m_SubmodelName.Value;
                        else
                            Mapper.Model.SubModelName = null;

                        // When both manufacturer and model are empty, the original names are put
                        // back. They are restored plain when the sub model is also empty, and
                        // starred when a phantom sub model exists, so the model still reads as
                        // phantom.
                        if (Mapper.Model.ManufacturerName == null && Mapper.Model.ModelName == null)
                        {
                            if (string.IsNullOrEmpty(Mapper.Model.SubModelName))
                            {
                                Mapper.Model.ManufacturerName = Mapper.Model.OriginalManufacturerName;
                                Mapper.Model.ModelName = Mapper.Model.OriginalModelName;
                            }
                            else
                            {
                                Mapper.Model.ManufacturerName = "*" + Mapper.Model.OriginalManufacturerName;
                                Mapper.Model.ModelName = "*" + Mapper.Model.OriginalModelName;
                            }
                        }
                    }
                    // Option fields from every X3 record are appended, so two rows can add up to
                    // six entries; AddExtraModelOption skips blank fields.
                    if ((Mapper.Model != null) && (Mapper.Model is Nest.FullModel))
                    {
                        AddExtraModelOption(m_SpecialModelOption1.Value, Mapper);
                        AddExtraModelOption(m_SpecialModelOption2.Value, Mapper);
                        AddExtraModelOption(m_SpecialModelOption3.Value, Mapper);
                    }
                }
                else   // SetValues, create string
                {
                    if (currentRow == 1)
                    {
                        // Writing removes every asterisk from the names, reversing the marker
                        // added on read.
                        if (isPhantom)
                        {
                            m_ManufacturerName.Value = null;
                            if (Mapper.Model.ManufacturerName != null)
                                m_ManufacturerName.Value = Mapper.Model.ManufacturerName.Replace("*", "");
                            if (Mapper.Model.ModelName != null)
                                m_ModelName.Value = Mapper.Model.ModelName.Replace("*", "");
                            if (Mapper.Model.SubModelName != null)
                                m_SubmodelName.Value = Mapper.Model.SubModelName.Replace("*", "");
                        }
                    }
                    if ((Mapper.Model != null) && (Mapper.Model is Nest.FullModel))
                    {
                        if (Mapper.AdditionalModelOption_List != null)
                        {
                            // Row 1 takes list entries 0 to 2 and row 2 takes entries 3 to 5. For
                            // example, five options leave the third slot of row 2 unset. Entries
                            // past index 5 are not written.
                            if (currentRow == 1)
                            {
                                if (Mapper.AdditionalModelOption_List.Count > 0)
                                {
                                    m_SpecialModelOption1.Value =
                                        Mapper.AdditionalModelOption_List[0].Description;
                                }
                                if (Mapper.AdditionalModelOption_List.Count > 1)
                                {
                                    m_SpecialModelOption2.Value =
                                        Mapper.AdditionalModelOption_List[1].Description;
                                }
                                if (Mapper.AdditionalModelOption_List.Count > 2)
                                {
                                    m_SpecialModelOption3.Value =
                                        Mapper.AdditionalModelOption_List[2].Description;
                                }
                            }
                            else if (currentRow == 2)
                            {
                                if (Mapper.AdditionalModelOption_List.Count > 3)
                                {
                                    m_SpecialModelOption1.Value =
                                        Mapper.AdditionalModelOption_List[3].Description;
                                }
                                if (Mapper.AdditionalModelOption_List.Count > 4)
                                {
                                    m_SpecialModelOption2.Value =
                                        Mapper.AdditionalModelOption_List[4].Description;
                                }
                                if (Mapper.AdditionalModelOption_List.Count > 5)
                                {
                                    m_SpecialModelOption3.Value =
                                        Mapper.AdditionalModelOption_List[5].Description;
                                }
                            }
                        }
                    }
                }

                // The time basis is bound to the model's PhantomTimeBasis attribute in both
                // directions, and only for a phantom full model.
                if ((Mapper.Model != null) && (Mapper.Model is Nest.FullModel) && (isPhantom))
                {
                    DDX(m_TimeBasis, Mapper.Model.Attributes["PhantomTimeBasis"], Mapper.IsReading);
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X3.cs", ex);
            }
        }

        /// <summary>
        /// Wraps one non-empty description in a new AddModelOpts entity and appends it to the
        /// mapper's list.
        /// </summary>
        private void AddExtraModelOption(string extraModelOption, XRecordMapper Mapper)
        {
            if (!string.IsNullOrEmpty(extraModelOption))
            {
                Nest.AddModelOpts tempOption = new Nest.AddModelOpts();
                tempOption.Description = extraModelOption;
                Mapper.AdditionalModelOption_List.Add(tempOption);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
