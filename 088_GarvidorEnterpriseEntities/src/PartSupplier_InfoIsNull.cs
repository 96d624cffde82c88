/*
 * Gives null checks for contact and address attributes held in the inherited m_Attributes table.
 * The constructor forwards the AttributeHashtable to IsNullHelper, and each getter tests one
 * literal key's Value against null on every read.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PartSupplier_InfoIsNull : IsNullHelper
	{
		#region constructor

		public PartSupplier_InfoIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		/// <summary>
		/// The getter reads the key spelled Adrress, and renaming the property does not change the
		/// lookup.
		/// </summary>
		public bool Adrress
		{
			get
			{ return (m_Attributes["Adrress"].Value) == null;}
		}
		public bool City
		{
			get
			{ return (m_Attributes["City"].Value) == null;}
		}
		public bool Email
		{
			get
			{ return (m_Attributes["Email"].Value) == null;}
		}
		/// <summary>
		/// The Number and Ramal entries for phone and fax are separate keys, each tested on its
		/// own.
		/// </summary>
		public bool Fax_Number
		{
			get
			{ return (m_Attributes["Fax_Number"].Value) == null;}
		}
		public bool Fax_Ramal
		{
			get
			{ return (m_Attributes["Fax_Ramal"].Value) == null;}
		}
		public bool Neighborhood
		{
			get
			{ return (m_Attributes["Neighborhood"].Value) == null;}
		}
		public bool Phone_Number
		{
			get
			{ return (m_Attributes["Phone_Number"].Value) == null;}
		}
		public bool Phone_Ramal
		{
			get
			{ return (m_Attributes["Phone_Ramal"].Value) == null;}
		}
		public bool RFC
		{
			get
			{ return (m_Attributes["RFC"].Value) == null;}
		}
		public bool State
		{
			get
			{ return (m_Attributes["State"].Value) == null;}
		}
		public bool Zipcode
		{
			get
			{ return (m_Attributes["Zipcode"].Value) == null;}
		}

		#endregion properties
	}

}
