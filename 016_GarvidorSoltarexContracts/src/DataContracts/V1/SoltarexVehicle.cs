/*
 * Describes a vehicle in the Soltarex namespace: manufacturer, model and submodel, condition,
 * paint type, two VIN strings, odometer and plate, all optional strings in Order 0 to 8. The class
 * only stores values. Nothing compares VIN with VIN2 or checks any format, and a missing element
 * leaves its field null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://claims.example/valuationMS/services/2010/09",
                  Name = "SoltarexVehicle")]
    public class SoltarexVehicle
    {
        /// <summary>
        /// The field names are lowercase while the element names are SoltarexManufacturer and so
        /// on. Only the attribute Name reaches the XML, so the field names can change freely.
        /// </summary>
        private string soltarexmanufacturer = null;
        private string soltarexmodel = null;
        private string soltarexsubmodel = null;
        private string overallCondition = null;
        private string paintType = null;
        private string vin = null;
        private string vin2 = null;
        private string odometer = null;
        /// <summary>
        /// Unlike the other fields, plate has no explicit null initializer, but a string field
        /// starts null all the same, so all nine behave alike.
        /// </summary>
        private string plate;


        [DataMemberAttribute(Name = "SoltarexManufacturer", IsRequired = false, Order = 0)]
        public string SoltarexManufacturer
        {
            get { return this.soltarexmanufacturer; }
            set { this.soltarexmanufacturer = value; }
        }
        [DataMemberAttribute(Name = "SoltarexModel", IsRequired = false, Order = 1)]
        public string SoltarexModel
        {
            get { return this.soltarexmodel; }
            set { this.soltarexmodel = value; }
        }
        [DataMemberAttribute(Name = "SoltarexSubmodel", IsRequired = false, Order = 2)]
        public string SoltarexSubmodel
        {
            get { return this.soltarexsubmodel; }
            set { this.soltarexsubmodel = value; }
        }
        [DataMemberAttribute(Name = "OverallCondition", IsRequired = false, Order = 3)]
        public string OverallCondition
        {
            get { return this.overallCondition; }
            set { this.overallCondition = value; }
        }
        [DataMemberAttribute(Name = "PaintType", IsRequired = false, Order = 4)]
        public string PaintType
        {
            get { return this.paintType; }
            set { this.paintType = value; }
        }
        [DataMemberAttribute(Name = "VIN", IsRequired = false, Order = 5)]
        public string VIN
        {
            get { return this.vin; }
            set { this.vin = value; }
        }
        /// <summary>
        /// VIN2 is kept apart from VIN with no rule tying them together; either, both or neither
        /// may be sent.
        /// </summary>
        [DataMemberAttribute(Name = "VIN2", IsRequired = false, Order = 6)]
        public string VIN2
        {
            get { return this.vin2; }
            set { this.vin2 = value; }
        }
        [DataMemberAttribute(Name = "Odometer", IsRequired = false, Order = 7)]
        public string Odometer
        {
            get { return this.odometer; }
            set { this.odometer = value; }
        }
        [DataMemberAttribute(Name = "Plate", IsRequired = false, Order = 8)]
        public string Plate
        {
            get { return this.plate; }
            set { this.plate = value; }
        }
    }
}
