/*
 * Holds a vehicle's identity and condition as one serializable record with plain get/set
 * properties and no checks: manufacturer, model and submodel, paint type, two VIN entries,
 * odometer and plate. It also carries a tow request, an agreed value and a deductible amount.
 * Strings travel as given and the two amounts as doubles. TowRequested is nullable, so a message
 * can leave it undecided.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This contract uses the same Namespace as SoltarexTotalsPaint and SoltarexUpdatedCase, and its
    /// Name is what clients match on.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexVehicle")]
    public class SoltarexVehicle
    {
        /// <summary>
        /// Manufacturer, model and submodel are stored as separate strings, and nothing checks that
        /// the submodel belongs to the model.
        /// </summary>
        private string soltarexmanufacturer;

        private string soltarexmodel;

        private string soltarexsubmodel;

        private string overallCondition;

        private string paintType;

        private string vin;

        /// <summary>
        /// VIN2 is a second VIN string independent of VIN, and nothing compares the two.
        /// </summary>
        private string vin2;

        /// <summary>
        /// Odometer is a string here, as it is in SoltarexUpdatedCase, and no conversion is applied.
        /// </summary>
        private string odometer;

        private string plate;

        /// <summary>
        /// As a bool?, TowRequested can hold a third state, null, distinct from false. Both an
        /// omitted element and an explicit nil read back as null.
        /// </summary>
        private bool? towrequested;

        /// <summary>
        /// ValueAgreed and DeducAmount are doubles that default to 0.0 when omitted, so a sent zero
        /// cannot be told apart from a missing value.
        /// </summary>
        private double valueagreed;

        private double deducamount;

        #region Propiedades

        [DataMember(Name = "SoltarexManufacturer", 
            IsRequired = false, Order = 0)]
        public string SoltarexManufacturer
        {
            get
            {
                return this.soltarexmanufacturer;
            }

            set
            {
                this.soltarexmanufacturer = value;
            }
        }

        [DataMember(Name = "SoltarexModel", 
            IsRequired = false, Order = 1)]
        public string SoltarexModel
        {
            get
            {
                return this.soltarexmodel;
            }

            set
            {
                this.soltarexmodel = value;
            }
        }

        [DataMember(Name = "SoltarexSubmodel", 
            IsRequired = false, Order = 2)]
        public string SoltarexSubmodel
        {
            get
            {
                return this.soltarexsubmodel;
            }

            set
            {
                this.soltarexsubmodel = value;
            }
        }

        [DataMember(Name = "OverallCondition",
            IsRequired = false, Order = 3)]
        public string OverallCondition
        {
            get
            {
                return this.overallCondition;
            }

            set
            {
                this.overallCondition = value;
            }
        }

        [DataMember(Name = "PaintType",
            IsRequired = false, Order = 4)]
        public string PaintType
        {
            get
            {
                return this.paintType;
            }

            set
            {
                this.paintType = value;
            }
        }

        [DataMember(Name = "VIN", 
            IsRequired = false, Order = 5)]
        public string VIN
        {
            get
            {
                return this.vin;
            }

            set
            {
                this.vin = value;
            }
        }

        [DataMember(Name = "VIN2", 
            IsRequired = false, Order = 6)]
        public string VIN2
        {
            get
            {
                return this.vin2;
            }

            set
            {
                this.vin2 = value;
            }
        }

        [DataMember(Name = "Odometer", 
            IsRequired = false, Order = 7)]
        public string Odometer
        {
            get
            {
                return this.odometer;
            }

            set
            {
                this.odometer = value;
            }
        }

        [DataMember(Name = "Plate",
            IsRequired = false, Order = 8)]
        public string Plate
        {
            get
            {
                return this.plate;
            }

            set
            {
                this.plate = value;
            }
        }

        /// <summary>
        /// TowRequested, ValueAgreed and DeducAmount all use Order 9, and the serializer sorts
        /// members of equal Order by name. The three therefore appear as DeducAmount, TowRequested,
        /// ValueAgreed, right after Plate at Order 8. Giving them distinct Orders would change that
        /// sequence for clients.
        /// </summary>
        [DataMember(Name = "TowRequested", 
            IsRequired = false, Order = 9)]
        public bool? TowRequested
        {
            get
            {
                return this.towrequested;
            }

            set
            {
                this.towrequested = value;
            }
        }

        [DataMember(Name = "ValueAgreed", 
            IsRequired = false, Order = 9)]
        public double ValueAgreed
        {
            get
            {
                return this.valueagreed;
            }

            set
            {
                this.valueagreed = value;
            }
        }

        [DataMember(Name = "DeducAmount",
            IsRequired = false, Order = 9)]
        public double DeducAmount
        {
            get
            {
                return this.deducamount;
            }

            set
            {
                this.deducamount = value;
            }
        }
        #endregion
    }
}
