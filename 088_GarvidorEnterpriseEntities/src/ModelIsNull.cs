/*
 * Tells whether each of eleven model attributes has a null Value in the inherited m_Attributes
 * table. Every getter does its own keyed lookup on each read, so the flags are independent and are
 * never cached here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ModelIsNull : IsNullHelper
    {
        public ModelIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// A stored empty name still gives false; only null gives true.
		/// </summary>
		public bool ManufacturerName
        {
            get { return m_Attributes["ManufacturerName"].Value == null; }
        }
		public bool ManufDatCode
        {
            get { return m_Attributes["ManufDatCode"].Value == null; }
        }
		public bool ModelName
        {
            get { return m_Attributes["ModelName"].Value == null; }
        }
		/// <summary>
		/// NumDoors and NumSeats are checked for null only; a stored zero counts as a value.
		/// </summary>
		public bool NumDoors
        {
            get { return m_Attributes["NumDoors"].Value == null; }
        }
		public bool NumSeats
        {
            get { return m_Attributes["NumSeats"].Value == null; }
        }
		/// <summary>
		/// The Original names are separate keys from ManufacturerName, ModelName and SubModelName,
		/// so each pair is reported independently.
		/// </summary>
		public bool OriginalManufacturerName
        {
            get { return m_Attributes["OriginalManufacturerName"].Value == null; }
        }
		public bool OriginalModelName
        {
            get { return m_Attributes["OriginalModelName"].Value == null; }
        }
		public bool OriginalSubModelName
        {
            get { return m_Attributes["OriginalSubModelName"].Value == null; }
        }
		public bool PaintCodes
        {
            get { return m_Attributes["PaintCodes"].Value == null; }
        }
		public bool SubModelName
        {
            get { return m_Attributes["SubModelName"].Value == null; }
        }
		public bool VehicleType
        {
            get { return m_Attributes["VehicleType"].Value == null; }
        }
    }
}
