using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    ///<summary>
    /// Size of the CAF file per driver (ATCAFS).
    ///</summary>
    [Serializable()]
    [PersistenceInfo("OBID", "ATCAFS")]
    public class CAFSize : DocumentEntity
    {
	#region Private members

        private CAFSizeIsNull m_IsNull;

        #endregion

	#region Properties

        ///<summary>
        /// Contains the null indicators for the attribute values in this entity.
        ///</summary>
        public CAFSizeIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion

	#region Private methods

        private void InitialiseAttributes()
        {
            AddAttributeInfo("PanelSize", 0, typeof(Int32));
            AddAttributeInfo("Reference", 10, typeof(String));
        }

	#endregion

	#region Constructors

        public CAFSize()
            : base()
        {
            // Now initialise the object
            InitialiseAttributes();

            m_IsNull = new CAFSizeIsNull(Attributes);
        }

	#endregion

	#region Public properties

        ///<summary>
        /// Panel size of this entry.
        ///</summary>
        public Int32 PanelSize
        {
            get { return (Int32)Attributes["PanelSize"].Value; }
            set { Attributes["PanelSize"].Value = value; }
        }

        ///<summary>
        /// Reference of this entry.
        ///</summary>
        public String Reference
        {
            get { return Attributes["Reference"].Value as String; }
            set { Attributes["Reference"].Value = value; }
        }

        #endregion

	#region Attribute names

        public static class Attribute
        {
            public const String PanelSize = "PanelSize";
            public const String Reference = "Reference";
        }

        #endregion

    }
}
