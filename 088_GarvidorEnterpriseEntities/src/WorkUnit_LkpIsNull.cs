/*
 * Reports, one read-only flag per field, whether a work-unit lookup's attribute table holds a null
 * Value under each key. The table reaches the IsNullHelper base through the constructor. Each
 * getter looks its key up again on every read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// This class is used to check EditableAttribute of all properties.
	/// </summary>
    [Serializable]
    public class WorkUnit_LkpIsNull: IsNullHelper
	{
		#region Constructor

        /// <summary>
        /// Passes the table to the base; the getters below depend on it.
        /// </summary>
        public WorkUnit_LkpIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		
		#endregion Constructor

        #region Public Properties

        public bool Manufacturer
        {
            get { return (m_Attributes["Manufacturer"].Value == null); }
        }

        public bool ModelSheet
        {
            get { return (m_Attributes["ModelSheet"].Value == null); }
        }

        public bool ModelSheetVersion
        {
            // ModelSheet and ModelSheetVersion are checked separately; one being null says nothing
            // of the other.
            get { return (m_Attributes["ModelSheetVersion"].Value == null); }
        }

        public bool OldManufacturer
        {
            // OldManufacturer and Manufacturer are different keys, so each can be null on its own.
            get { return (m_Attributes["OldManufacturer"].Value == null); }
        }

        public bool PaintUnits
        {
            // A unit count of 0 is a value and reads false; only null gives true.
            get { return (m_Attributes["PaintUnits"].Value == null); }
        }

        public bool PanelUnits
        {
            get { return (m_Attributes["PanelUnits"].Value == null); }
        }
        #endregion Public Properties
	}
}
