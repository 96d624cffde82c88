/*
 * Records a vehicle's condition in ten attributes: Brakes, Handbrake and Steering typed as
 * ConditionEnum, an Immobile flag, free-text Notes, and five double tread readings named NSFTread,
 * NSRTread, OSFTread, OSRTread and SpareTread. The constructor registers all ten, then wraps the
 * Attributes collection in a VehicleConditionIsNull object exposed as IsNull. Each property is a
 * typed view over one entry, keyed by its name. The class-level Association attribute names
 * ATVehicle and uses AggregationType.Aggregation, where the check definition link uses
 * Composition.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehicleCondition class

    [System.Serializable]
    [PersistenceInfo( "OBID", "ATVCON" )]
    [Association( "VehicleCondition", "ATVehicle", 1, AggregationType.Aggregation, false )]
    public class VehicleCondition: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehicleCondition.
        /// </summary>
        public static class Attribute {
            /// <summary>
            /// There are ten keys, one for each entry registered in InitialiseAttributes and one
            /// for each property. The literals used in both of those places must stay equal to
            /// these constants.
            /// </summary>
            public const string Brakes = "Brakes";
            public const string Handbrake = "Handbrake";
            public const string Immobile = "Immobile";
            public const string Notes = "Notes";
            public const string NSFTread = "NSFTread";
            public const string NSRTread = "NSRTread";
            public const string OSFTread = "OSFTread";
            public const string OSRTread = "OSRTread";
            public const string SpareTread = "SpareTread";
            public const string Steering = "Steering";
        }

        #endregion	

        #region Attribute info and IsNull

        VehicleConditionIsNull m_IsNull;
        public VehicleConditionIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "Brakes", 0, typeof(ConditionEnum) );
            AddAttributeInfo( "Handbrake", 0, typeof(ConditionEnum) );
            AddAttributeInfo( "Immobile", 0, typeof(bool) );
            AddAttributeInfo( "Notes", 0, typeof(string) );
            AddAttributeInfo( "NSFTread", 0, typeof(double) );
            AddAttributeInfo( "NSRTread", 0, typeof(double) );
            AddAttributeInfo( "OSFTread", 0, typeof(double) );
            AddAttributeInfo( "OSRTread", 0, typeof(double) );
            AddAttributeInfo( "SpareTread", 0, typeof(double) );
            AddAttributeInfo( "Steering", 0, typeof(ConditionEnum) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleCondition() {
			InitialiseAttributes();

            m_IsNull = new VehicleConditionIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public ConditionEnum Brakes {
            get {
                // Unboxing to an enum works for a boxed ConditionEnum or a boxed value of its
                // underlying integer type, but it throws on null or on any other type.
                return (ConditionEnum)Attributes["Brakes"].Value;
            }
            set {
                Attributes["Brakes"].Value = value;
            }
        }
                
        public ConditionEnum Handbrake {
            get {
                return (ConditionEnum)Attributes["Handbrake"].Value;
            }
            set {
                Attributes["Handbrake"].Value = value;
            }
        }
                
        public bool Immobile {
            get {
                // Throws if the stored value is null, because null cannot be unboxed to bool.
                return (bool)Attributes["Immobile"].Value;
            }
            set {
                Attributes["Immobile"].Value = value;
            }
        }
                
        public string Notes {
            get {
                // Returns null when Notes holds no string, whereas the value-type getters throw in
                // that case.
                return Attributes["Notes"].Value as string;
            }
            set {
                Attributes["Notes"].Value = value;
            }
        }
                
        public double NSFTread {
            get {
                // Needs a boxed double exactly. A tread stored as a boxed int, say 3, throws
                // InvalidCastException here, even though ordinary code would convert 3 to 3.0
                // implicitly.
                return (double)Attributes["NSFTread"].Value;
            }
            set {
                Attributes["NSFTread"].Value = value;
            }
        }
                
        public double NSRTread {
            get {
                return (double)Attributes["NSRTread"].Value;
            }
            set {
                Attributes["NSRTread"].Value = value;
            }
        }
                
        public double OSFTread {
            get {
                return (double)Attributes["OSFTread"].Value;
            }
            set {
                Attributes["OSFTread"].Value = value;
            }
        }
                
        public double OSRTread {
            get {
                return (double)Attributes["OSRTread"].Value;
            }
            set {
                Attributes["OSRTread"].Value = value;
            }
        }
                
        public double SpareTread {
            get {
                return (double)Attributes["SpareTread"].Value;
            }
            set {
                // Assigning a double boxes it as a double, so a value written through a setter
                // like this one reads back without a cast error.
                Attributes["SpareTread"].Value = value;
            }
        }
                
        public ConditionEnum Steering {
            get {
                return (ConditionEnum)Attributes["Steering"].Value;
            }
            set {
                Attributes["Steering"].Value = value;
            }
        }

        #endregion

    }

#endregion

}
