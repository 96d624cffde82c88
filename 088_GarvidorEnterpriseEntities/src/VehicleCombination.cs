/*
 * Holds two string references, CombRef and PanelRef, in the Attributes collection of the base
 * class. The constructor registers both names before it creates the VehicleCombinationIsNull
 * wrapper over that collection, and the properties read and write the entries through the same
 * keys that the nested Attribute class lists.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehicleCombination class

    [System.Serializable]
    [PersistenceInfo( "OBID", "ATVCOM" )]
    public class VehicleCombination: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehicleCombination.
        /// </summary>
        public static class Attribute {
            public const string CombRef = "CombRef";
            public const string PanelRef = "PanelRef";
        }

        #endregion	

        #region Attribute info and IsNull

        VehicleCombinationIsNull m_IsNull;
        public VehicleCombinationIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "CombRef", 6, typeof(string) );
            AddAttributeInfo( "PanelRef", 6, typeof(string) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleCombination() {
			InitialiseAttributes();

            // Created after InitialiseAttributes, so the collection already holds both entries
            // when it is passed in.
            m_IsNull = new VehicleCombinationIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public string CombRef {
            get {
                // The as operator returns null instead of throwing when the entry is unset or
                // holds a value that is not a string.
                return Attributes["CombRef"].Value as string;
            }
            set {
                Attributes["CombRef"].Value = value;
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

        #endregion

    }

#endregion

}
