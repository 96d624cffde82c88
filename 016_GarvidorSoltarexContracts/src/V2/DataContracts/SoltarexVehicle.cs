/*
 * Describes a vehicle's manufacturer, model, submodel, condition, paint type, two VIN values,
 * odometer and plate as a WCF data contract. All nine members are strings that pass through their
 * properties unchanged, in DataMember Order from 0 to 8. Because IsRequired is false throughout,
 * any missing element comes back as null rather than causing a deserialization error.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities.Primitives;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    //Namespace paquete de serializadores
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexVehicle")]
    public class SoltarexVehicle
    {

        #region Private properties

        private string soltarexmanufacturer;

        private string soltarexmodel;

        private string soltarexsubmodel;

        private string overallCondition;

        private string paintType;

        /// <summary>
        /// VIN and VIN2 are separate fields that nothing keeps equal or related. The VIN, Odometer
        /// and Plate here are likewise not linked to the same-named members of SoltarexUpdatedCase,
        /// so each contract carries its own copy.
        /// </summary>
        private string vin;

        private string vin2;

        /// <summary>
        /// Odometer is a string, so readings such as "45,000" or "45000 km" serialize unchanged and
        /// any arithmetic needs parsing first.
        /// </summary>
        private string odometer;

        private string plate;

        #endregion Private properties

        #region Public properties

        [DataMember(Name = "SoltarexManufacturer", IsRequired = false, Order = 0)]
        public string SoltarexManufacturer
        {
            get { return soltarexmanufacturer; }
            set { soltarexmanufacturer = value; }
        }

        [DataMember(Name = "SoltarexModel", IsRequired = false, Order = 1)]
        public string SoltarexModel
        {
            get { return soltarexmodel; }
            set { soltarexmodel = value; }
        }

        [DataMember(Name = "SoltarexSubmodel", IsRequired = false, Order = 2)]
        public string SoltarexSubmodel
        {
            get { return soltarexsubmodel; }
            set { soltarexsubmodel = value; }
        }

        [DataMember(Name = "OverallCondition", IsRequired = false, Order = 3)]
        public string OverallCondition
        {
            get { return overallCondition; }
            set { overallCondition = value; }
        }

        [DataMember(Name = "PaintType", IsRequired = false, Order = 4)]
        public string PaintType
        {
            get { return paintType; }
            set { paintType = value; }
        }

        [DataMember(Name = "VIN", IsRequired = false, Order = 5)]
        public string VIN
        {
            get { return vin; }
            set { vin = value; }
        }

        [DataMember(Name = "VIN2", IsRequired = false, Order = 6)]
        public string VIN2
        {
            get { return vin2; }
            set { vin2 = value; }
        }

        [DataMember(Name = "Odometer", IsRequired = false, Order = 7)]
        public string Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }

        /// <summary>
        /// Plate sits at Order 8, the last position, so a new member placed after it needs an Order
        /// of 9 or higher.
        /// </summary>
        [DataMember(Name = "Plate", IsRequired = false, Order = 8)]
        public string Plate
        {
            get { return plate; }
            set { plate = value; }
        }

        #endregion Public properties

    }

}
