/*
 * Reports, one read-only flag per field, whether a row definition's attribute table holds a null
 * Value under each key. The table is passed through the constructor to the IsNullHelper base as
 * m_Attributes. Each getter looks its key up again on every read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// This class is used to check EditableAttribute of all properties.
	/// </summary>
    [Serializable]
    public class WorkProviderRowDefinitionIsNull: IsNullHelper
	{
		#region Constructor

        /// <summary>
        /// Passes the table to the base; the getters below depend on it.
        /// </summary>
        public WorkProviderRowDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		
		#endregion Constructor

        #region Public Properties

        public bool Align
        {
            get { return (m_Attributes["Align"].Value == null); }
        }

        public bool Field
        {
            get { return (m_Attributes["Field"].Value == null); }
        }

        public bool Image
        {
            get { return (m_Attributes["Image"].Value == null); }
        }

        public bool Orden
        {
            // The key is spelled Orden, matching the property, and the table must use that exact
            // name.
            get { return (m_Attributes["Orden"].Value == null); }
        }

        public bool TextSize
        {
            // A TextSize of 0 is a value, so this reads false; only null reads true.
            get { return (m_Attributes["TextSize"].Value == null); }
        }

        public bool TextStyle
        {
            get { return (m_Attributes["TextStyle"].Value == null); }
        }

        public bool ValueType
        {
            // Inside this class the simple name ValueType means this property, not
            // System.ValueType.
            get { return (m_Attributes["ValueType"].Value == null); }
        }
        #endregion Public Properties
	}
}
