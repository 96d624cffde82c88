/*
 * Turns the comma-separated record strings of one named table into typed entities held in an
 * EntityList, optionally indexed by one field. The constructor fills a table of converters keyed
 * by table name, creates the list, sets its hash index and then calls ConvertFromCSV.
 * ConvertFromCSV looks up the table's converter, splits each record with ParseCSV and adds
 * whatever the converter returns. Converters read fields by position, so each record's field order
 * must match its converter. A table name with no converter, or a null record list, leaves the list
 * empty.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using System;
using System.Collections;
using System.Diagnostics;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    /// <summary>
    /// Summary description for ModelDataList.
    /// </summary>
    public class ModelDataList
    {
        protected EntityList dataList;
        /// <summary>
        /// Maps a table name to the CSVToObject converter for that table's records.
        /// </summary>
        private Hashtable htDelegates = null;

        public ModelDataList(string tableName, ArrayList csvDataList, string hashField)
        {
            // As an instance field initialised to null, htDelegates is null here for every new
            // object, so each instance builds its own converter table before ConvertFromCSV needs
            // it.
            if (htDelegates == null)
                InitialiseDelegates();

            // Every converter result is cast to DocumentEntity when added, which matches the
            // element type given here.
            dataList = new EntityList(0, typeof(DocumentEntity), null);

            // With a null hashField, HashIndex is left as EntityList sets it; either way the index
            // is set before ConvertFromCSV adds any records.
            if (hashField != null)
            {
                dataList.HashIndex = hashField;
            }

            ConvertFromCSV(tableName, csvDataList);
        }

        public ModelDataList(string tableName, ArrayList csvDataList)
            : this(tableName, csvDataList, null)
        {
        }

        public EntityList InnerList
        {
            get { return dataList; }
        }

        public int Count
        {
            get { return dataList.Count; }
        }

        /// <summary>
        /// Takes the fields ParseCSV produced for one record and returns the entity built from
        /// them.
        /// </summary>
        delegate object CSVToObject(string[] csvData);

        /// <summary>
        /// Keys must equal the table names passed to the constructor, as ProjectFile stores them;
        /// Hashtable.Add throws on a repeated key.
        /// </summary>
        protected void InitialiseDelegates()
        {
            htDelegates = new Hashtable();

            htDelegates.Add("ObservedOccurrence", new CSVToObject(CSVToObservedOccurrence));
            htDelegates.Add("VehiclePanel", new CSVToObject(CSVToVehiclePanel));
            htDelegates.Add("CombinationPanel", new CSVToObject(CSVToCombinationPanel));
            htDelegates.Add("VehicleSubPart", new CSVToObject(CSVToVehicleSubPart));
            htDelegates.Add("VehiclePartWork", new CSVToObject(CSVToVehiclePartWork));
            htDelegates.Add("VehiclePanelWork", new CSVToObject(CSVToVehiclePanelWork));
            htDelegates.Add("VehicleSubPanel", new CSVToObject(CSVToVehicleSubPanel));
            htDelegates.Add("VehicleMethodsAdvice", new CSVToObject(CSVToVehicleMethodsAdvice));
            htDelegates.Add("VehiclePart", new CSVToObject(CSVToVehiclePart));
			htDelegates.Add("VehicleBlendPanel", new CSVToObject(CSVToVehicleBlendPanel));
		}

        /// <summary>
        /// Parse each line in csv format, splitting the data into an array of fields.
        /// Fields are surrounded by single quotes
        /// </summary>
        /// <param name="csvData"></param>
        /// <returns></returns>
        protected string[] ParseCSV(string csvData)
        {
            ArrayList result = new ArrayList();
            bool ignoreSeperator = false;
            int start = 0;

            // Runs to Length inclusive so the last field is emitted at the end of the string.
            // Example: 'a,b',null,3 gives "a,b" (its comma is inside quotes), "" (the literal
            // null) and "3". An empty string gives a single empty field. All single quotes are
            // removed before the null check, so 'null' also becomes "".
            for (int index = 0; index < csvData.Length + 1; index++)
            {
                // The end test comes first so csvData[index] is never read at index == Length.
                if (index == csvData.Length || (!ignoreSeperator && csvData[index] == ','))
                {
                    string field = csvData.Substring(start, index - start).Replace("'", "");
                    if (field == "null")
                        field = "";
                    result.Add(field);
                    start = index + 1;
                }
                else if (csvData[index] == '\'')
                {
                    // Each quote flips whether commas count as separators, so a quoted stretch can
                    // hold commas.
                    if (ignoreSeperator)
                        ignoreSeperator = false;
                    else
                        ignoreSeperator = true;
                }
            }

            return (string[])result.ToArray(typeof(string));
        }

        #region csv to object delegates
        /// <summary>
        /// Field order is panel ref, part ref, dummy ref, work type number, date as MM-dd-yyyy,
        /// element time. An empty work type gives enum value 0, while an empty element time or a
        /// date in another shape throws.
        /// </summary>
        protected object CSVToObservedOccurrence(string[] csvData)
        {
            ObservedOccurrence obsOcc = new ObservedOccurrence();

            obsOcc.PanelRef = csvData[0];
            obsOcc.PartRef = csvData[1];
            obsOcc.DummyRef = csvData[2];
            obsOcc.WrkRef = (WorkTypeEnum)Enum.ToObject(typeof(WorkTypeEnum), ToInt(csvData[3]));
            obsOcc.DummyDate = DateTime.ParseExact(csvData[4], "MM-dd-yyyy", null);
            obsOcc.ElementTime = Convert.ToDouble(csvData[5]);

            return obsOcc;
        }

        /// <summary>
        /// Empty maps to 0; any other text must be an integer or Convert.ToInt32 throws.
        /// </summary>
        protected int ToInt(string data)
        {
            if (data == "") return 0;
            else return Convert.ToInt32(data);
        }

        /// <summary>
        /// Empty and "1" both give true, so a missing flag reads as set; "0", "true" or anything
        /// else gives false.
        /// </summary>
        protected bool ToBoolean(string data)
        {
            if (data == "" || data == "1") return true;
            else return false;
        }

        protected object CSVToVehiclePanel(string[] csvData)
        {
            VehiclePanel panel = new VehiclePanel();

            panel.PanelRef = csvData[0];
            panel.PanelSize = ToInt(csvData[1]);
            panel.IsCombination = ToBoolean(csvData[2]);
            panel.CPType = (CorProtEnum)Enum.ToObject(typeof(CorProtEnum), ToInt(csvData[3]));
			// Fields 4 and 5 are optional: a four-field row leaves MethodOps and Repair at
			// whatever VehiclePanel starts with.
			if (csvData.Length >= 5)
				panel.MethodOps = ToInt(csvData[4]);
            if (csvData.Length >= 6)
                panel.Repair = ToBoolean(csvData[5]);
			return panel;
        }

        protected object CSVToCombinationPanel(string[] csvData)
        {
            VehicleCombination combination = new VehicleCombination();

            combination.CombRef = csvData[0];
            combination.PanelRef = csvData[1];

            return combination;
        }

        /// <summary>
        /// Unlike the panel tables, the work type comes first here, followed by panel, parent and
        /// part refs.
        /// </summary>
        protected object CSVToVehicleSubPart(string[] csvData)
        {
            VehicleSubPart part = new VehicleSubPart();

            part.WrkRef = (WorkTypeEnum)Enum.ToObject(typeof(WorkTypeEnum), ToInt(csvData[0]));
            part.PanelRef = csvData[1];
            part.ParentRef = csvData[2];
            part.PartRef = csvData[3];
            
            return part;
        }

        protected object CSVToVehiclePartWork(string[] csvData)
        {
            VehiclePartWork partWork = new VehiclePartWork();

            // Repair time sits before the part ref and has no empty check, so a blank time throws
            // FormatException.
            partWork.WrkRef = (WorkTypeEnum)Enum.ToObject(typeof(WorkTypeEnum), ToInt(csvData[0]));
            partWork.PanelRef = csvData[1];
            partWork.RepairTime = Convert.ToDouble(csvData[2]);
            partWork.PartRef = csvData[3];

            return partWork;
        }

        protected object CSVToVehicleBlendPanel(string[] csvData)
        {
            VehicleBlend blendPanel = new VehicleBlend();

            blendPanel.PanelRef = csvData[0];
            blendPanel.BlendRef = csvData[1];

            return blendPanel;
        }

        protected object CSVToVehiclePanelWork(string[] csvData)
        {
            VehiclePanelWork panelWork = new VehiclePanelWork();

			// Blank times are skipped, leaving each property's initial value. A short row stops at
			// the first missing index: a three-field row sets work type, panel ref and repair
			// time. The catch then writes the partly filled entity as XML to the console, and it
			// is still returned and added.
			try
			{
				panelWork.WrkRef = (WorkTypeEnum)Enum.ToObject(typeof(WorkTypeEnum), ToInt(csvData[0]));
				panelWork.PanelRef = csvData[1];
                if (csvData[2].Trim() != "")
    				panelWork.RepairTime = Convert.ToDouble(csvData[2]);
                if (csvData[3].Trim() != "")
    				panelWork.CAFTime = Convert.ToDouble(csvData[3]);
                if (csvData[4].Trim() != "")
    				panelWork.TotalPaintTime = Convert.ToDouble(csvData[4]);
			}
			catch (IndexOutOfRangeException)
			{
				Console.WriteLine(panelWork.ToXml());
			}

			return panelWork;
        }

        protected object CSVToVehicleSubPanel(string[] csvData)
        {
            VehicleSubPanel subPanel = new VehicleSubPanel();

            subPanel.SubPanelRef = csvData[0];
            subPanel.PanelRef = csvData[1];

            return subPanel;
        }

        protected object CSVToVehicleMethodsAdvice(string[] csvData)
        {
            VehicleMethodsAdvice methodsAdvice = new VehicleMethodsAdvice();

            methodsAdvice.TakeOffRef = csvData[0];
            methodsAdvice.PanelRef = csvData[1];

            return methodsAdvice;
        }

        /// <summary>
        /// Needs seven fields; the two dates are optional when blank and are otherwise parsed with
        /// Convert.ToDateTime under the current culture.
        /// </summary>
        protected object CSVToVehiclePart(string[] csvData)
        {
            VehiclePart vehiclePart = new VehiclePart();

            vehiclePart.PartRef = csvData[0];
            vehiclePart.ManufacturerID = ToInt(csvData[1]);
            vehiclePart.OEPartNumber = csvData[2];
            vehiclePart.TPSCategory = csvData[3];
            vehiclePart.TTSRef = csvData[4];
            if (csvData[5].Trim().Length > 0)
                vehiclePart.UsedFrom = Convert.ToDateTime(csvData[5]);
            if (csvData[6].Trim().Length > 0)
                vehiclePart.UsedTo = Convert.ToDateTime(csvData[6]);

            return vehiclePart;
        }

        #endregion

        protected void ConvertFromCSV(string tableName, ArrayList csvDataList)
        {
            CSVToObject csvToCSV = (CSVToObject)htDelegates[tableName];

            if (csvToCSV != null && csvDataList != null)
            {
                foreach (string csvData in csvDataList)
                {
                    string[] parsedData = ParseCSV(csvData);
                    object entity = csvToCSV(parsedData);

                    // The assertion only runs in debug builds; in any build the cast on the next
                    // line throws if a converter returns something else.
                    Debug.Assert(entity is DocumentEntity);
                    dataList.Add((DocumentEntity)entity);
                }
            }
        }
    }
}
