/*
 * Twenty-five bool properties report which attributes are null. Each getter indexes the inherited
 * m_Attributes table with a literal key identical to the property name and returns true when that
 * entry's Value is null, false otherwise. The result is recomputed on every read with no caching,
 * and the class declares no fields of its own.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable must be declared per class because the attribute is not inherited;
	/// serialization also requires IsNullHelper and the objects it holds to be serializable.
	/// </summary>
	[Serializable()]
	public class CvpModelOptionIsNull : IsNullHelper
	{
		/// <summary>
		/// No setup happens here; the table is passed to IsNullHelper as received.
		/// </summary>
		public CvpModelOptionIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		/// <summary>
		/// Key and property name are kept identical, including case (Ac, not AC); renaming one
		/// without the other makes the getter query a different key.
		/// </summary>
		public bool Ac
		{
			get
			{
				return	m_Attributes["Ac"].Value == null;
			}
		}
		
		public bool Airbag
		{
			get
			{
				return	m_Attributes["Airbag"].Value == null;
			}
		}
		
		public bool Cabtype
		{
			get
			{
				return	m_Attributes["Cabtype"].Value == null;
			}
		}
		
		public bool Cylinders
		{
			get
			{
				return	m_Attributes["Cylinders"].Value == null;
			}
		}
		
		public bool Directiontype
		{
			get
			{
				return	m_Attributes["Directiontype"].Value == null;
			}
		}
		
		public bool Electricelevators
		{
			get
			{
				return	m_Attributes["Electricelevators"].Value == null;
			}
		}
		
		public bool Enginedesc
		{
			get
			{
				return	m_Attributes["Enginedesc"].Value == null;
			}
		}
		
		public bool Frontbrakes
		{
			get
			{
				return	m_Attributes["Frontbrakes"].Value == null;
			}
		}
		
		public bool Frontsuspension
		{
			get
			{
				return	m_Attributes["Frontsuspension"].Value == null;
			}
		}
		
		public bool Fuel
		{
			get
			{
				return	m_Attributes["Fuel"].Value == null;
			}
		}
		
		public bool Interior
		{
			get
			{
				return	m_Attributes["Interior"].Value == null;
			}
		}
		
		public bool Ndoors
		{
			get
			{
				return	m_Attributes["Ndoors"].Value == null;
			}
		}
		
		public bool Passengers
		{
			get
			{
				return	m_Attributes["Passengers"].Value == null;
			}
		}
		
		public bool Potency
		{
			get
			{
				return	m_Attributes["Potency"].Value == null;
			}
		}
		
		public bool Rearbrakes
		{
			get
			{
				return	m_Attributes["Rearbrakes"].Value == null;
			}
		}
		
		public bool Rearsuspension
		{
			get
			{
				return	m_Attributes["Rearsuspension"].Value == null;
			}
		}
		
		public bool Roof
		{
			get
			{
				return	m_Attributes["Roof"].Value == null;
			}
		}
		
		public bool Stereo
		{
			get
			{
				return	m_Attributes["Stereo"].Value == null;
			}
		}
		
		public bool Sunroof
		{
			get
			{
				return	m_Attributes["Sunroof"].Value == null;
			}
		}
		
		public bool Tires
		{
			get
			{
				return	m_Attributes["Tires"].Value == null;
			}
		}
		
		public bool Traction
		{
			get
			{
				return	m_Attributes["Traction"].Value == null;
			}
		}
		
		public bool Transmission
		{
			get
			{
				return	m_Attributes["Transmission"].Value == null;
			}
		}
		
		public bool Valves
		{
			get
			{
				return	m_Attributes["Valves"].Value == null;
			}
		}
		
		public bool Wheelsize
		{
			get
			{
				return	m_Attributes["Wheelsize"].Value == null;
			}
		}
		
		public bool Wheeltype
		{
			get
			{
				// A new attribute needs its own property in this same pattern, with its key
				// spelled exactly as the attribute name.
				return	m_Attributes["Wheeltype"].Value == null;
			}
		}
	}
}
