/*
 * Links one VehicleCheckDef to one WorkProvider as a document entity of its own. It registers no
 * attributes, so all of its data is held in the two Associated entries, keyed by the names in the
 * nested Association class. Each getter casts the entry's AsObject result to the expected type,
 * and each setter passes the new value to the entry's AsList.Replace. IsNull is still built over
 * the Attributes collection, which has no entries added here.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehicleCheckDef_WorkProvider class

    [System.Serializable]
    [PersistenceInfo( null, "VCDWRP" )]
    [Association( "VehicleCheckDef", "VehicleCheckDef", 1, AggregationType.Composition, true )]
    [Association( "WorkProvider", "WorkProvider", 1, AggregationType.Composition, true )]
    public class VehicleCheckDef_WorkProvider: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all associations of VehicleCheckDef_WorkProvider.
        /// </summary>
        public static class Association {
            public const string VehicleCheckDef = "VehicleCheckDef";
            public const string WorkProvider = "WorkProvider";
        }

        #endregion	

        #region Attribute info and IsNull

        VehicleCheckDef_WorkProviderIsNull m_IsNull;
        public VehicleCheckDef_WorkProviderIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		/// <summary>
		/// Registers nothing, because everything this record holds is reached through Associated
		/// rather than Attributes.
		/// </summary>
		private void InitialiseAttributes() {
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleCheckDef_WorkProvider() {
			InitialiseAttributes();

            m_IsNull = new VehicleCheckDef_WorkProviderIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public VehicleCheckDef VehicleCheckDef {
            get {
                // This is an explicit reference cast: a null object comes back as null, but an
                // object of another type throws InvalidCastException.
                return (VehicleCheckDef) Associated["VehicleCheckDef"].AsObject;
            }
            set {
                Associated["VehicleCheckDef"].AsList.Replace( value );
            }
        }
                
        public WorkProvider WorkProvider {
            get {
                return (WorkProvider) Associated["WorkProvider"].AsObject;
            }
            set {
                Associated["WorkProvider"].AsList.Replace( value );
            }
        }

        #endregion

    }

#endregion

}
