/*
 * Describes a panel with six attributes: a CorProtEnum CPType, two flags IsCombination and Repair,
 * two ints MethodOps and PanelSize, and a string PanelRef. The constructor registers all six in
 * the base Attributes collection, then wraps that collection in VehiclePanelIsNull, and each
 * property reads or writes the entry with its name. Unlike VehicleCheckDef and VehicleCondition,
 * this class declares no Association attribute.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehiclePanel class

    [System.Serializable]
    [PersistenceInfo( "OBID", "ATVPAN" )]
    public class VehiclePanel: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehiclePanel.
        /// </summary>
        public static class Attribute {
            public const string CPType = "CPType";
            public const string IsCombination = "IsCombination";
            public const string MethodOps = "MethodOps";
            public const string PanelRef = "PanelRef";
            public const string PanelSize = "PanelSize";
            public const string Repair = "Repair";
        }

        #endregion	

        #region Attribute info and IsNull

        VehiclePanelIsNull m_IsNull;
        public VehiclePanelIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "CPType", 0, typeof(CorProtEnum) );
            AddAttributeInfo( "IsCombination", 0, typeof(bool) );
            AddAttributeInfo( "MethodOps", 0, typeof(int) );
            // PanelRef is the only entry here registered with a nonzero second argument. It is the
            // same 6 that VehicleCombination, VehicleMethodsAdvice and VehiclePanelWork pass for
            // their PanelRef.
            AddAttributeInfo( "PanelRef", 6, typeof(string) );
            AddAttributeInfo( "PanelSize", 0, typeof(int) );
            AddAttributeInfo( "Repair", 0, typeof(bool) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehiclePanel() {
			InitialiseAttributes();

            m_IsNull = new VehiclePanelIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public CorProtEnum CPType {
            get {
                // Unboxes to CorProtEnum, and a boxed value of the enum's underlying type also
                // works, but null or any other type throws.
                return (CorProtEnum)Attributes["CPType"].Value;
            }
            set {
                Attributes["CPType"].Value = value;
            }
        }
                
        public bool IsCombination {
            get {
                // Null cannot be unboxed to bool, so this getter throws on an unset value instead
                // of returning false.
                return (bool)Attributes["IsCombination"].Value;
            }
            set {
                Attributes["IsCombination"].Value = value;
            }
        }
                
        public int MethodOps {
            get {
                // Throws InvalidCastException if the value was stored boxed as another numeric
                // type, such as short or long, even when the number fits in an int.
                return (int)Attributes["MethodOps"].Value;
            }
            set {
                Attributes["MethodOps"].Value = value;
            }
        }
                
        public string PanelRef {
            get {
                return Attributes["PanelRef"].Value as string;
            }
            set {
                Attributes["PanelRef"].Value = value;
            }
        }
                
        public int PanelSize {
            get {
                return (int)Attributes["PanelSize"].Value;
            }
            set {
                Attributes["PanelSize"].Value = value;
            }
        }
                
        public bool Repair {
            get {
                return (bool)Attributes["Repair"].Value;
            }
            set {
                Attributes["Repair"].Value = value;
            }
        }

        #endregion

    }

#endregion

}
