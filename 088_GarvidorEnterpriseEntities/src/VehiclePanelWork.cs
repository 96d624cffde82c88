/*
 * Records the work on one panel in five attributes: three double times named CAFTime, RepairTime
 * and TotalPaintTime, a PanelRef string and a WorkTypeEnum WrkRef. Construction registers these
 * five in the base Attributes collection, then wraps the collection in VehiclePanelWorkIsNull for
 * IsNull. No code in the class computes TotalPaintTime from the other times; each property stores
 * exactly the value it is given.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehiclePanelWork class

    [System.Serializable]
    [PersistenceInfo( "OBID", "ATVPNW" )]
    public class VehiclePanelWork: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehiclePanelWork.
        /// </summary>
        public static class Attribute {
            /// <summary>
            /// The getters, setters and InitialiseAttributes repeat these keys as literals, so all
            /// of them must stay in step with these constants.
            /// </summary>
            public const string CAFTime = "CAFTime";
            public const string PanelRef = "PanelRef";
            public const string RepairTime = "RepairTime";
            public const string TotalPaintTime = "TotalPaintTime";
            public const string WrkRef = "WrkRef";
        }

        #endregion	

        #region Attribute info and IsNull

        VehiclePanelWorkIsNull m_IsNull;
        public VehiclePanelWorkIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "CAFTime", 0, typeof(double) );
            AddAttributeInfo( "PanelRef", 6, typeof(string) );
            AddAttributeInfo( "RepairTime", 0, typeof(double) );
            AddAttributeInfo( "TotalPaintTime", 0, typeof(double) );
            AddAttributeInfo( "WrkRef", 0, typeof(WorkTypeEnum) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehiclePanelWork() {
			InitialiseAttributes();

            m_IsNull = new VehiclePanelWorkIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public double CAFTime {
            get {
                // A boxed double is required here. A value such as 1.5f stored as a float would
                // make this cast throw.
                return (double)Attributes["CAFTime"].Value;
            }
            set {
                Attributes["CAFTime"].Value = value;
            }
        }
                
        public string PanelRef {
            get {
                // Returns null for an unset value or one that is not a string.
                return Attributes["PanelRef"].Value as string;
            }
            set {
                Attributes["PanelRef"].Value = value;
            }
        }
                
        public double RepairTime {
            get {
                return (double)Attributes["RepairTime"].Value;
            }
            set {
                Attributes["RepairTime"].Value = value;
            }
        }
                
        public double TotalPaintTime {
            get {
                return (double)Attributes["TotalPaintTime"].Value;
            }
            set {
                Attributes["TotalPaintTime"].Value = value;
            }
        }
                
        public WorkTypeEnum WrkRef {
            get {
                // Unboxes to WorkTypeEnum and accepts a boxed value of the enum's underlying type.
                // A null value throws instead of yielding a default.
                return (WorkTypeEnum)Attributes["WrkRef"].Value;
            }
            set {
                Attributes["WrkRef"].Value = value;
            }
        }

        #endregion

    }

#endregion

}
