/*
 * Parses a fixed-width X3 record into fourteen XRecordString fields (Load calls GetFromString),
 * writes the fields back out in GetStringFromData, and in MapDoc moves values between those fields
 * and the mapper's model attributes. MapDoc branches on Mapper.IsReading, then on
 * Mapper.XRec3Index (1 for manufacturer, build date, name, size and doors; 2 for an engine
 * description), then on Mapper.VehicleType for car, truck or cycle. On reading, packed text such
 * as "4 DOOR Saloon" or "TON 7.5 AX 2 WH 6" is split by the private Get* parsers. On writing, the
 * same shapes are rebuilt from attributes, so each parser and its builder must change together.
 * Failures are rethrown wrapped in XRecordMapperException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecordX3_UK : XRecordBase
    {
        /// <summary>
        /// Field widths in read order: entry i is the width of the i-th field read in
        /// GetFromString, so the record spans 205 characters in all. Changing a width moves every
        /// later field.
        /// </summary>
        private int[] LengthLookup = { 2, 4, 1, 18, 19, 19, 20, 20, 19, 2, 4, 1, 56, 20 }; 
        
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        /// <summary>
        /// The SpecialModelOption fields hold different content depending on XRec3Index and vehicle
        /// type, as laid out in MapDoc.
        /// </summary>
        private XRecordString m_SpecialModelOption1 = new XRecordString();
        private XRecordString m_SpecialModelOption2 = new XRecordString();
        private XRecordString m_Filler2 = new XRecordString();
        private XRecordString m_SpecialModelOption3 = new XRecordString();
        private XRecordString m_SpecialModelOption4 = new XRecordString();
        private XRecordString m_SpecialModelOption5 = new XRecordString();
        private XRecordString m_RecID2 = new XRecordString();
        private XRecordString m_Filler3 = new XRecordString();
        private XRecordString m_RecPos2 = new XRecordString();
        private XRecordString m_UnusedFiller1 = new XRecordString();
        private XRecordString m_SpecialModelOption6 = new XRecordString();


        public XRecordX3_UK()
        {
        }

        /// <summary>
        /// Only splits the raw text into fields; moving values into the model happens later, in
        /// MapDoc.
        /// </summary>
        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        private void GetFromString(string XRecord)
        {
            string XrecString = XRecord;

            try
            {
                // The calls share one string passed by ref and each uses the LengthLookup entry at
                // its own index, so this order must match the index order of LengthLookup.
                m_RecID = XRecordString.ReadString(ref XrecString,LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref XrecString,LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref XrecString, LengthLookup[2]);
                m_SpecialModelOption1 = XRecordString.ReadString(ref XrecString,LengthLookup[3]);
                m_SpecialModelOption2 = XRecordString.ReadString(ref XrecString,LengthLookup[4]);
                m_Filler2 = XRecordString.ReadString(ref XrecString,LengthLookup[5]);
                m_SpecialModelOption3 = XRecordString.ReadString(ref XrecString,LengthLookup[6]);
                m_SpecialModelOption4 = XRecordString.ReadString(ref XrecString,LengthLookup[7]);
                m_SpecialModelOption5 = XRecordString.ReadString(ref XrecString,LengthLookup[8]);
                m_RecID2 = XRecordString.ReadString(ref XrecString,LengthLookup[9]);
                m_Filler3 = XRecordString.ReadString(ref XrecString,LengthLookup[10]);
                m_RecPos2 = XRecordString.ReadString(ref XrecString,LengthLookup[11]);
                m_UnusedFiller1 = XRecordString.ReadString(ref XrecString,LengthLookup[12]);
                m_SpecialModelOption6 = XRecordString.ReadString(ref XrecString,LengthLookup[13]);
            }                        
            catch (Exception e)
            {
                // Any read failure surfaces as an XRecordMapperException naming the concrete
                // class, with the original exception kept as the inner exception.
                throw new XRecordMapperException("Mapping " + this.GetType().Name, e);
            }     
        }
        
        public override string GetStringFromData()
        {
              
                StringBuilder XRecord = new StringBuilder() ;
              
                try
                {
                    // Appends fields in the same order as GetFromString reads them, each through
                    // AsString with its LengthLookup width.
                    XRecord.Append(AsString(m_RecID, LengthLookup[0]));
                    XRecord.Append(AsString(m_Filler, LengthLookup[1]));
                    XRecord.Append(AsString(m_RecPos, LengthLookup[2]));
                    XRecord.Append(AsString(m_SpecialModelOption1, LengthLookup[3]));
                    XRecord.Append(AsString(m_SpecialModelOption2, LengthLookup[4]));
                    XRecord.Append(AsString(m_Filler2, LengthLookup[5]));
                    XRecord.Append(AsString(m_SpecialModelOption3, LengthLookup[6]));
                    XRecord.Append(AsString(m_SpecialModelOption4, LengthLookup[7]));
                    XRecord.Append(AsString(m_SpecialModelOption5, LengthLookup[8]));
                    XRecord.Append(AsString(m_RecID2, LengthLookup[9]));
                    XRecord.Append(AsString(m_Filler3, LengthLookup[10]));
                }             
                catch (Exception e)
                {
                    // Wrapped the same way as read failures, with the class name in the message.
                    throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
                }            
            return XRecord.ToString();
        }

        /// <summary>
        /// Returns the trimmed text before the first '*', e.g. "FIESTA*1.4 LX" gives "FIESTA". Text
        /// without '*' is returned unchanged.
        /// </summary>
        private string GetCarModelName(string completeName)
        {
            string temp = completeName;
            int pos = completeName.IndexOf("*");

            if (pos > -1)
            {
                temp = completeName.Substring(0, pos).Trim();

                if (temp == "")
                    temp = completeName;	// cope with cases where the model name is ***Crime Scene Tester***
                // therefore don't strip anything out of the name
            }

            return temp;
        }

        /// <summary>
        /// Returns the trimmed text after the first '*', e.g. "FIESTA*1.4 LX" gives "1.4 LX". A '*'
        /// in first position (pos 0) or no '*' gives "", matching the case where GetCarModelName
        /// keeps the whole name.
        /// </summary>
        private string GetCarDerivative(string inValue)
        {
            string der = "";
            int pos = inValue.IndexOf("*");

            if (pos > 0)
            {
                string temp = inValue.Substring(pos + 1, inValue.Length - (pos + 1)).Trim();

                if (temp != "")
                    der = temp;
            }

            return der;
        }

        /// <summary>
        /// Reads the number before "DOOR", e.g. "4 DOOR Saloon": p1 is 2, and Substring(0, 1) gives
        /// "4". A missing number or "DOOR" at the start yields 0.
        /// </summary>
        private int GetDoors(string inValue)
        {
            int num = 0;
            int p1 = inValue.IndexOf("DOOR");

            // p1 - 1 drops the single space expected before "DOOR"; p1 must be above 0, otherwise
            // the text is "" and conversion fails to 0.
            string numD = p1 > 0 ? inValue.Substring(0, (p1 - 1)).Trim() : "";

            try
            {
                num = Convert.ToInt32(numD);
            }
            catch
            {
                num = 0;
            }

            return num;
        }

        /// <summary>
        /// Parses the tonnes from text built as "TON 7.5 AX 2 WH 6": "AX" is at 8, so Substring(3,
        /// 4) gives " 7.5", which trims to 7.5.
        /// </summary>
        private double GetTonnes(string inValue)
        {
            double tonnes = 0;
            int p1 = inValue.IndexOf("AX");
            // This Substring runs outside the try, so text without "AX" makes the length negative
            // and throws instead of returning 0. MapDoc then wraps the exception.
            string ton = inValue.Substring(3, p1 - 1 - 3).Trim();

            try
            {
                tonnes = Convert.ToDouble(ton);
            }
            catch
            {
                tonnes = 0;
            }

            return tonnes;
        }

        /// <summary>
        /// Takes the text between "AX" and "WH": for "TON 7.5 AX 2 WH 6", p1 is 8 and p2 is 13, so
        /// Substring(10, 3) gives " 2 ", which parses as 2. Only a failed conversion returns 0.
        /// </summary>
        private int GetAxles(string inValue)
        {
            int axle = 0;
            int p1 = inValue.IndexOf("AX");
            int p2 = inValue.IndexOf("WH");
            string ax = inValue.Substring(p1 + 2, p2 - (p1 + 2)).Trim();

            try
            {
                axle = Convert.ToInt32(ax);
            }
            catch
            {
                axle = 0;
            }

            return axle;
        }

        /// <summary>
        /// Takes everything after "WH": for "TON 7.5 AX 2 WH 6" that is " 6", which gives 6.
        /// </summary>
        private int GetWheels(string inValue)
        {
            int wheels = 0;
            int p1 = inValue.IndexOf("WH");
            string wh = inValue.Substring(p1 + 2).Trim();

            try
            {
                wheels = Convert.ToInt32(wh);
            }
            catch
            {
                wheels = 0;
            }

            return wheels;
        }

        /// <summary>
        /// Parses the number before "LTR", e.g. "1.6 LTR PETROL " gives "1.6 " and so 1.6. Text
        /// without "LTR" makes Substring throw, since it is outside the try.
        /// </summary>
        private double GetCVorCarEngineSize(string inValue)
        {
            double eSize = 0;

            int p1 = inValue.IndexOf("LTR");
            string eng = inValue.Substring(0, p1);

            try
            {
                eSize = Convert.ToDouble(eng);
            }
            catch
            {
                eSize = 0;
            }

            return eSize;
        }

        /// <summary>
        /// Same pattern with "CC": "125 CC TURBO " gives "125 ", which parses as 125.
        /// </summary>
        private int GetBikeEngineSize(string inValue)
        {
            

            int p1 = inValue.IndexOf("CC");

            string size = inValue.Substring(0, p1);

            int eSize = 0;

            try
            {
                eSize = Convert.ToInt32(size);
            }
            catch
            {
                eSize = 0;
            }

            return eSize;
        }

        /// <summary>
        /// Maps a two-letter BodyCode to a body style name. An unmatched code or a null value gives
        /// "". Used only when writing, to finish the car door text.
        /// </summary>
        private string GetCarBodyStyle(XRecordMapper mapper)
        {
            string key = "";
            if(mapper.Model.Attributes["BodyCode"].Value != null)
            {
                string ch = (string) mapper.Model.Attributes["BodyCode"].Value;

                if (ch == "TA")
                    key = "Cabriolet";

                if (ch == "TD")
                    key = "Estate";

                if (ch == "TE")
                    key = "Hatchback";

                if (ch == "TH")
                    key = "Coupe";

                if (ch == "TJ")
                    key = "Saloon";
            }    
            return key;
        }

        /// <summary>
        /// Maps two-letter BodyCode values to cycle style names; unmatched or null gives "".
        /// </summary>
        private string GetBikeStyle(XRecordMapper mapper)
        {
            string key = "";
             
                if(mapper.Model.Attributes["BodyCode"].Value != null)
                {
                    string ch = (string)mapper.Model.Attributes["BodyCode"].Value;

                    if (ch == "VA")
                        key = "Moped";

                    if (ch == "VB")
                        key = "Scooter";

                    if (ch == "VC")
                        key = "Off Road";

                    if (ch == "VD")
                        key = "Tricycle";

                    if (ch == "VE")
                        key = "Motor Cycle";

                    if (ch == "VF")
                        key = "M. Cycle & Side Car";
                }
            return key;
        }

        /// <summary>
        /// These helpers each return a word with a trailing space, or "" when the attribute is
        /// null, false or an unlisted enum value, so their results can be appended one after
        /// another into an engine description.
        /// </summary>
        private string GetFuelStrPlusSPACE(XRecordMapper mapper)
        {
            string key = "";

            if(mapper.Model.Attributes["Fuel"].Value != null)
            {
                FuelEnum enumF = (FuelEnum)mapper.Model.Attributes["Fuel"].Value;

                switch(enumF)
                {
                    case FuelEnum.Petrol:
                        key = "PETROL ";
                        break;

                    case FuelEnum.Diesel:
                        key = "DIESEL ";
                        break;
                }
            }
            return key;
        }

        private string GetInjectionStrPlusSPACE(XRecordMapper mapper)
        {
            string key = "";
            if(mapper.Model.Attributes["Injection"].Value != null)
            {
                if ((bool) mapper.Model.Attributes["Injection"].Value)
                    key = "INJECTION ";
            }
            return key;
        }

        private string GetTurboStrPlusSPACE(XRecordMapper mapper)
        {
            string key = "";
            if(mapper.Model.Attributes["Turbo"].Value != null)
            {
                if ((bool) mapper.Model.Attributes["Turbo"].Value)
                    key = "TURBO ";
            }
            return key;
        }

        private string GetCATStrPlusSPACE(XRecordMapper mapper)
        {
            string key = "";
            if(mapper.Model.Attributes["Cat"].Value != null)
            {
                if ((bool) mapper.Model.Attributes["Cat"].Value)
                    key = "CAT ";
            }
            return key;
        }

        /// <summary>
        /// Only Air and Water produce text; used in the cycle engine description only.
        /// </summary>
        private string GetCoolingStrPlusSPACE(XRecordMapper mapper)               
        {
             string key = "";
                if(mapper.Model.Attributes["Cooling"].Value != null)
                {
                    VehicleCoolingEnum enumV = (VehicleCoolingEnum)mapper.Model.Attributes["Cooling"].Value;

                    switch(enumV)
                    {
                        case VehicleCoolingEnum.Air:
                            key = "AIR COOLED ";
                            break;

                        case VehicleCoolingEnum.Water:
                            key = "WATER COOLED ";
                            break;
                    }
                }
            return key;
        }
        /// <summary>
        /// Moves data between the fields and the model in the direction given by Mapper.IsReading.
        /// Fields must already be loaded when reading. XRec3Index values other than 1 and 2, and
        /// vehicle types other than car, truck and cycle, map nothing beyond the fixed fields.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            // Set when the build year field had to be replaced by the default. It stops that
            // default from being copied into BuildDate.
            bool carbuilddatesoptionsfilledwithdefaultvalue = false;
            
            try
            {
                // The record id, filler and position go through DDX before the read/write split,
                // so they are handled in both directions.
                DDX(m_RecID, "X3");
                DDX(m_Filler, "");

                DDX(m_RecPos, "2");
                if (Mapper.IsReading)
                {
                    try
                    {
                        // Only checks that the year field is an integer; the result is discarded.
                        Convert.ToInt32(m_SpecialModelOption5.Value);
                    }
                    catch (Exception)
                    {
                        // An unparsable year is replaced with "1979" in the field itself, so a
                        // later GetStringFromData would write that value.
                        m_SpecialModelOption5.Value = "1979";
                        carbuilddatesoptionsfilledwithdefaultvalue = true;
                    }

                    switch (Mapper.XRec3Index)
                    {
                        case 1:
                            DDX(m_SpecialModelOption1, Mapper.Model.Attributes["ManufacturerName"], Mapper.IsReading);

                            //Check the filled in date is valid, otherwise use default value
                            if ((!carbuilddatesoptionsfilledwithdefaultvalue) &&
                                (((Mapper.MapOptions & XRecordMapOptionsEnum.PadMigration) == XRecordMapOptionsEnum.PadMigration) == false))
                            {
                            // Runs only when the year was valid and PadMigration is not set;
                            // otherwise BuildDate is not touched here.
                            DDX(m_SpecialModelOption5, Mapper.Model.Attributes["BuildDate"], Mapper.IsReading);
                            }


                            switch(Mapper.VehicleType)
                            {
                                case VehicleTypeEnum.Car:
                                    // The car name field packs model and derivative as
                                    // "MODEL*DERIVATIVE", which is the same shape the writing
                                    // branch builds.
                                    string carModelName = GetCarModelName(m_SpecialModelOption3.Value);
                                    DDX(ref carModelName, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);

                                    string carDerivative = GetCarDerivative(m_SpecialModelOption3.Value);
                                    DDX(ref carDerivative, Mapper.Model.Attributes["Derivative"], Mapper.IsReading);

                                    int carDoors = GetDoors(m_SpecialModelOption4.Value);
                                    DDX(ref carDoors, Mapper.Model.Attributes["NumDoors"], Mapper.IsReading);
                                    break;
                                case VehicleTypeEnum.Truck:
                                    // All three truck values come from the one packed text in
                                    // SpecialModelOption2, e.g. "TON 7.5 AX 2 WH 6" gives 7.5, 2
                                    // and 6.
                                    double tonnes = GetTonnes(m_SpecialModelOption2.Value);
                                    DDX(ref tonnes, Mapper.Model.Attributes["Tonnes"], Mapper.IsReading);

                                    int axles = GetAxles(m_SpecialModelOption2.Value);
                                    DDX(ref axles, Mapper.Model.Attributes["Axles"], Mapper.IsReading);

                                    int wheels = GetWheels(m_SpecialModelOption2.Value);
                                    DDX(ref wheels, Mapper.Model.Attributes["Wheels"], Mapper.IsReading);

                                    DDX(m_SpecialModelOption3, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);

                                    int truckDoors = GetDoors(m_SpecialModelOption4.Value);
                                    DDX(ref truckDoors, Mapper.Model.Attributes["NumDoors"], Mapper.IsReading);
                                    break;
                                case VehicleTypeEnum.CycleType:
                                    DDX(m_SpecialModelOption3, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);
                                    break;
                            }
                            break;
                        case 2:
                            // Index 2 records carry the engine description in SpecialModelOption3;
                            // car and truck read litres, cycles read CC.
                            switch(Mapper.VehicleType)
                            {
                                case VehicleTypeEnum.Car:
                                    double carEngSize = GetCVorCarEngineSize(m_SpecialModelOption3.Value);
                                    DDX(ref carEngSize, Mapper.Model.Attributes["EngineSize"], Mapper.IsReading);
                                    break;
                                case VehicleTypeEnum.Truck:
                                    double truckEngSize = GetCVorCarEngineSize(m_SpecialModelOption3.Value);
                                    DDX(ref truckEngSize, Mapper.Model.Attributes["EngineSize"], Mapper.IsReading);
                                    break;
                                case VehicleTypeEnum.CycleType:
                                    int bikeEngSize = GetBikeEngineSize(m_SpecialModelOption3.Value);
                                    DDX(ref bikeEngSize, Mapper.Model.Attributes["BikeEngine"], Mapper.IsReading);
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // Writing branch: builds the field text from model attributes in the formats
                    // the reading parsers expect.
                    switch (Mapper.XRec3Index)
                    {
                        case 1:
                            DDX(m_SpecialModelOption1, Mapper.Model.Attributes["ManufacturerName"], Mapper.IsReading);
                            DDX(m_SpecialModelOption5, Mapper.Model.Attributes["BuildDate"], Mapper.IsReading);

                            switch(Mapper.VehicleType)
                            {
                                case VehicleTypeEnum.Car:
                                    DDX(m_SpecialModelOption2, "0");

                                    // Joined with '*' so GetCarModelName and GetCarDerivative can
                                    // split it again, and cut to 20 characters, the width of this
                                    // field. A long derivative may therefore be shortened on the
                                    // way back.
                                    string carFullName = Mapper.Model.ModelName + "*" + (Mapper.Model as MACEModel).Derivative;
                                    if (carFullName.Length > 20)
                                        carFullName = carFullName.Substring(0, 20);
                                    DDX(m_SpecialModelOption3, carFullName);

                                    int carDoorCount = GetAttributeInteger(Mapper.Model.Attributes["NumDoors"]);
                                    // E.g. 4 doors with BodyCode "TJ" gives "4 DOOR Saloon".
                                    // GetDoors later reads back the 4.
                                    m_SpecialModelOption4.Value = carDoorCount.ToString() + " DOOR " + GetCarBodyStyle(Mapper);
                                    break;
                                case VehicleTypeEnum.Truck:
                                    double truckTonnes = GetAttributeDouble(Mapper.Model.Attributes["Tonnes"]);
                                    int truckAxles = GetAttributeInteger(Mapper.Model.Attributes["Axles"]);
                                    int truckWheels = GetAttributeInteger(Mapper.Model.Attributes["Wheels"]);

                                    // Builds "TON 7.5 AX 2 WH 6" from 7.5 tonnes, 2 axles and 6
                                    // wheels. F1 always writes one decimal.
                                    StringBuilder truckInfo = new StringBuilder();
                                    truckInfo.Append("TON ");
                                    truckInfo.Append(truckTonnes.ToString("F1"));
                                    truckInfo.Append(" AX ");
                                    truckInfo.Append(truckAxles.ToString());
                                    truckInfo.Append(" WH ");
                                    truckInfo.Append(truckWheels.ToString());
                                    m_SpecialModelOption2.Value = truckInfo.ToString();

                                    DDX(m_SpecialModelOption3, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);

                                    int truckDoorCount = GetAttributeInteger(Mapper.Model.Attributes["NumDoors"]);
                                    // Truck door text has no body style, e.g. "3 DOOR".
                                    m_SpecialModelOption4.Value = truckDoorCount + " DOOR";
                                    break;
                                case VehicleTypeEnum.CycleType:
                                    DDX(m_SpecialModelOption2, "0");
                                    DDX(m_SpecialModelOption3, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);

                                    // The cycle style name is written directly into
                                    // SpecialModelOption4.
                                    string bikeStyle = GetBikeStyle(Mapper);
                                    DDX(m_SpecialModelOption4, bikeStyle);
                                    break;
                            }
                            break;
                        case 2:
                            // Index 2 records carry no manufacturer or build date, so those fields
                            // are blanked.
                            DDX(m_SpecialModelOption1, "");
                            DDX(m_SpecialModelOption5, "");

                            switch(Mapper.VehicleType)
                            {
                                case VehicleTypeEnum.Car:
                                case VehicleTypeEnum.Truck:
                                    double engineSize = GetAttributeDouble(Mapper.Model.Attributes["EngineSize"]);
                                    string engineText;

                                    // A fractional size keeps one decimal and a whole one drops
                                    // it: 1.6 gives "1.6 LTR " and 2.0 gives "2 LTR ". Fuel,
                                    // injection, turbo and cat words follow.
                                    if (engineSize - (int)engineSize > 0)
                                        engineText = engineSize.ToString("F1") + " LTR ";
                                    else
                                        engineText = Convert.ToString(Convert.ToInt32(engineSize)) + " LTR ";

                                    StringBuilder engineDescription = new StringBuilder();
                                    engineDescription.Append(engineText);
                                    engineDescription.Append(GetFuelStrPlusSPACE(Mapper));
                                    engineDescription.Append(GetInjectionStrPlusSPACE(Mapper));
                                    engineDescription.Append(GetTurboStrPlusSPACE(Mapper));
                                    engineDescription.Append(GetCATStrPlusSPACE(Mapper));

                                    // PadRight widens the text to at least 20 characters but never
                                    // shortens it, so a long description stays longer than 20.
                                    engineText = engineDescription.ToString().PadRight(20, ' ');
                                    DDX(m_SpecialModelOption3, engineText);
                                    break;
                                case VehicleTypeEnum.CycleType:
                                    StringBuilder bikeEngineDescription = new StringBuilder();
                                    // E.g. BikeEngine 125 with turbo and air cooling gives "125 CC
                                    // TURBO AIR COOLED ".
                                    bikeEngineDescription.Append(Convert.ToString(GetAttributeInteger(Mapper.Model.Attributes["BikeEngine"])) + " CC ");
                                    bikeEngineDescription.Append(GetInjectionStrPlusSPACE(Mapper));
                                    bikeEngineDescription.Append(GetTurboStrPlusSPACE(Mapper));
                                    bikeEngineDescription.Append(GetCATStrPlusSPACE(Mapper));
                                    bikeEngineDescription.Append(GetCoolingStrPlusSPACE(Mapper));

                                    string bikeEngineText = bikeEngineDescription.ToString().PadRight(20, ' ');
                                    DDX(m_SpecialModelOption3, bikeEngineText);
                                    break;
                            }
                            break;
                    }
                }
            }                 
            catch (Exception e)
            {
                // Every mapping failure, including those from the parsers, is rethrown as
                // XRecordMapperException.
                throw new XRecordMapperException("Mapping Document in XRec_X3.cs", e);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
