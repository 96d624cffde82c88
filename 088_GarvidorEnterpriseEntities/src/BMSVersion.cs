/*
 * Declares a persisted entity whose APSCode and Description strings live in the base class
 * Attributes collection. The constructor registers both keys before it creates the IsNull helper
 * over that same collection.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// BMSVersion
    /// </summary>
    [Serializable()]
    [PersistenceInfo("OBID", "BMSVER", "Editorial")]
    [AssociationAttribute(
         "BMSVersion", "BMSModel", 1, AggregationType.Aggregate, false)]
    [AssociationAttribute(
         "BMSVersion", "BMSVehicle", 1, AggregationType.Composite, false)]
    public class BMSVersion : DocumentEntity
    {
	#region Private members

        private BMSVersionIsNull m_IsNull;

        #endregion

	#region Properties

        public BMSVersionIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion

	#region Private methods

        /// <summary>
        /// Both keys are used again, spelled exactly the same, in the property accessors and in the
        /// Attribute constants. All three places must be changed together.
        /// </summary>
        private void InitialiseAttributes()
        {
            // The attributes
            AddAttributeInfo("APSCode", 2, typeof(String));
            AddAttributeInfo("Description", 30, typeof(String));
        }

	#endregion

	#region Constructors

        public BMSVersion()
            : base()
        {
            // Now initialise the object
            InitialiseAttributes();

            // This is built only after registration, so the collection already contains APSCode
            // and Description when the helper receives it.
            m_IsNull = new BMSVersionIsNull(Attributes);
        }

	#endregion

	#region Public properties

        public String APSCode
        {
            get { return Attributes["APSCode"].Value as String; }
            set { Attributes["APSCode"].Value = value; }
        }

        public String Description
        {
            // A null or non-string stored value comes back as null because of the "as" cast; it
            // does not raise an exception.
            get { return Attributes["Description"].Value as String; }
            set { Attributes["Description"].Value = value; }
        }

        #endregion

	#region Attribute names

        /// <summary>
        /// Public names for the two registered keys, so callers can refer to attributes without
        /// typing the strings by hand.
        /// </summary>
        public static class Attribute
        {
            public const String APSCode = "APSCode";
            public const String Description = "Description";
        }

        #endregion

    }
}
