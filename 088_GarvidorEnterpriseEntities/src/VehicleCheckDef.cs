/*
 * Describes a check definition with three attributes, an int LookupType, a string Name and an int
 * TypeID, stored in the Attributes collection of the DocumentEntity base. The constructor
 * registers those names and then wraps the same collection in the VehicleCheckDefIsNull object
 * that IsNull returns. Each typed property reads or writes its entry by string key. The
 * class-level Association attribute names VehicleCheckDef_WorkProvider, the link type defined next
 * to it.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {
#region VehicleCheckDef class

    [System.Serializable]
    [PersistenceInfo( "OBID", "VCKDEF" )]
    [Association( "VehicleCheckDef", "VehicleCheckDef_WorkProvider", 1, AggregationType.Composition, false )]
    public class VehicleCheckDef: DocumentEntity {

        #region Nested types

        /// <summary>
        /// Nested class with definitions for all attributes of VehicleCheckDef.
        /// </summary>
        public static class Attribute {
            /// <summary>
            /// The properties and InitialiseAttributes repeat these keys as string literals instead
            /// of using the constants, so a renamed key has to be changed in all three places.
            /// </summary>
            public const string LookupType = "LookupType";
            public const string Name = "Name";
            public const string TypeID = "TypeID";
        }

        #endregion	

        #region Attribute info and IsNull

        VehicleCheckDefIsNull m_IsNull;
        public VehicleCheckDefIsNull IsNull {
			get {
				return m_IsNull;
			}
        }

		private void InitialiseAttributes() {
            AddAttributeInfo( "LookupType", 0, typeof(int) );
            AddAttributeInfo( "Name", 32, typeof(string) );
            AddAttributeInfo( "TypeID", 0, typeof(int) );
        }

        #endregion

		#region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleCheckDef() {
			InitialiseAttributes();

            m_IsNull = new VehicleCheckDefIsNull( Attributes );
		}

		#endregion

		#region Public properties

        public int LookupType {
            get {
                // This is an unboxing cast, so it throws if the stored value is null or is boxed
                // as any type other than int, such as long.
                return (int)Attributes["LookupType"].Value;
            }
            set {
                Attributes["LookupType"].Value = value;
            }
        }
                
        public string Name {
            get {
                return Attributes["Name"].Value as string;
            }
            set {
                Attributes["Name"].Value = value;
            }
        }
                
        public int TypeID {
            get {
                return (int)Attributes["TypeID"].Value;
            }
            set {
                Attributes["TypeID"].Value = value;
            }
        }

        #endregion

    }

#endregion

}
