/*
 * Holds two string references, PanelRef and TakeOffRef, as entries in the base Attributes
 * collection. Construction follows the same order as the other entities: register the names, then
 * build the VehicleMethodsAdviceIsNull wrapper over the collection. The PanelRef key matches the
 * key of the same name in VehicleCombination, VehiclePanel and VehiclePanelWork.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehicleMethodsAdvice class

    [System.Serializable]
    [PersistenceInfo( "OBID", "ATVMAD" )]
    public class VehicleMethodsAdvice: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehicleMethodsAdvice.
        /// </summary>
        public static class Attribute {
            public const string PanelRef = "PanelRef";
            public const string TakeOffRef = "TakeOffRef";
        }

        #endregion	

        #region Attribute info and IsNull

        VehicleMethodsAdviceIsNull m_IsNull;
        public VehicleMethodsAdviceIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "PanelRef", 6, typeof(string) );
            AddAttributeInfo( "TakeOffRef", 6, typeof(string) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleMethodsAdvice() {
			InitialiseAttributes();

            // Created only after both attributes are in the collection it receives.
            m_IsNull = new VehicleMethodsAdviceIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public string PanelRef {
            get {
                return Attributes["PanelRef"].Value as string;
            }
            set {
                Attributes["PanelRef"].Value = value;
            }
        }
                
        public string TakeOffRef {
            get {
                // Yields null when the value is unset or is not a string.
                return Attributes["TakeOffRef"].Value as string;
            }
            set {
                Attributes["TakeOffRef"].Value = value;
            }
        }

        #endregion

    }

#endregion

}
