/*
 * Wraps an array of Vehiculo records as the root of an XML document. The layout is a Root element,
 * then an EntityList element, then one Vehiculo element per record.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	[XmlRoot("Root")]
	public class vehiculoCollection
	{
		#region Static Members
		
		#endregion

		#region Private and protected members
		#endregion

		#region Constructors

		#endregion

		#region Public Properties

		/// <summary>
		/// A null array writes no EntityList element, and an empty array writes an empty one.
		/// </summary>
		[XmlArray("EntityList")]
		[XmlArrayItem("Vehiculo", typeof(Vehiculo))]
		public Vehiculo[] Vehiculo
		{
			get;
			set;
		}

		#endregion

		#region Public Methods
		#endregion

		#region Private Methods
		#endregion
			
		#region Static Helper Methods
		#endregion		
	}
}
