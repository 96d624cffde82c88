/*
 * Reports whether the Description, Name and TPSCategories entries of a zone definition's attribute
 * table hold a null Value. The lookup is repeated on each property read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// This class is used to check EditableAttribute of all properties.
	/// </summary>
	[Serializable]
	public class ZoneDefinitionIsNull: IsNullHelper
	{
		#region Constructor

		/// <summary>
		/// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
		/// </summary>
		public ZoneDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		
		#endregion Constructor

		#region Public Properties

		public bool Description
		{
			get { return (m_Attributes["Description"].Value == null); }
		}

		public bool Name
		{
			get { return (m_Attributes["Name"].Value == null); }
		}

		public bool TPSCategories
		{
			// True only for a null Value; an empty category string still reads as false.
			get { return (m_Attributes["TPSCategories"].Value == null); }
		}
		#endregion Public Properties
	}
}
