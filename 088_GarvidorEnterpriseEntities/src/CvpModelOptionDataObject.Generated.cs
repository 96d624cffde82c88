/*
 * Serializable copy of a vehicle model-option record made of twenty-five string fields, from Ac to
 * Wheeltype. The copying constructor takes the identifier and each field whose IsNull flag is
 * false, so unset options stay null. CopyBack writes the identifier into OID.OBID and all
 * twenty-five strings into a target record, nulls included. The parameterless constructor and the
 * properties let a serializer rebuild an instance field by field.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CvpModelOptionDataObject
    {
                 /// <summary>
                 /// Guid.Empty until the copying constructor or a caller sets it.
                 /// </summary>
                 public Guid OBID { get; set; } = Guid.Empty;
        
		/// <summary>
		/// Every option is a string, including Cylinders, Ndoors, Passengers and Valves, so no
		/// numeric conversion or range check happens in this class.
		/// </summary>
		private System.String m_Ac;
		private System.String m_Airbag;
		private System.String m_Cabtype;
		private System.String m_Cylinders;
		private System.String m_Directiontype;
		private System.String m_Electricelevators;
		private System.String m_Enginedesc;
		private System.String m_Frontbrakes;
		private System.String m_Frontsuspension;
		private System.String m_Fuel;
		private System.String m_Interior;
		private System.String m_Ndoors;
		private System.String m_Passengers;
		/// <summary>
		/// Like the other option fields, this defaults to null when the instance is built without a
		/// record.
		/// </summary>
		private System.String m_Potency;
		private System.String m_Rearbrakes;
		private System.String m_Rearsuspension;
		private System.String m_Roof;
		private System.String m_Stereo;
		private System.String m_Sunroof;
		private System.String m_Tires;
		private System.String m_Traction;
		private System.String m_Transmission;
		private System.String m_Valves;
		private System.String m_Wheelsize;
		private System.String m_Wheeltype;
		
		/// <summary>
		/// Each check is independent. A record with only Fuel and Transmission set gives an
		/// instance where those two hold the source text and the other twenty-three are null.
		/// Passing null fails on the first member read.
		/// </summary>
		public CvpModelOptionDataObject(CvpModelOption copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Ac) m_Ac = copyFrom.Ac;
            if (!copyFrom.IsNull.Airbag) m_Airbag = copyFrom.Airbag;
            if (!copyFrom.IsNull.Cabtype) m_Cabtype = copyFrom.Cabtype;
            if (!copyFrom.IsNull.Cylinders) m_Cylinders = copyFrom.Cylinders;
            if (!copyFrom.IsNull.Directiontype) m_Directiontype = copyFrom.Directiontype;
            if (!copyFrom.IsNull.Electricelevators) m_Electricelevators = copyFrom.Electricelevators;
            if (!copyFrom.IsNull.Enginedesc) m_Enginedesc = copyFrom.Enginedesc;
            if (!copyFrom.IsNull.Frontbrakes) m_Frontbrakes = copyFrom.Frontbrakes;
            if (!copyFrom.IsNull.Frontsuspension) m_Frontsuspension = copyFrom.Frontsuspension;
            if (!copyFrom.IsNull.Fuel) m_Fuel = copyFrom.Fuel;
            if (!copyFrom.IsNull.Interior) m_Interior = copyFrom.Interior;
            if (!copyFrom.IsNull.Ndoors) m_Ndoors = copyFrom.Ndoors;
            if (!copyFrom.IsNull.Passengers) m_Passengers = copyFrom.Passengers;
            if (!copyFrom.IsNull.Potency) m_Potency = copyFrom.Potency;
            if (!copyFrom.IsNull.Rearbrakes) m_Rearbrakes = copyFrom.Rearbrakes;
            if (!copyFrom.IsNull.Rearsuspension) m_Rearsuspension = copyFrom.Rearsuspension;
            if (!copyFrom.IsNull.Roof) m_Roof = copyFrom.Roof;
            if (!copyFrom.IsNull.Stereo) m_Stereo = copyFrom.Stereo;
            if (!copyFrom.IsNull.Sunroof) m_Sunroof = copyFrom.Sunroof;
            if (!copyFrom.IsNull.Tires) m_Tires = copyFrom.Tires;
            if (!copyFrom.IsNull.Traction) m_Traction = copyFrom.Traction;
            if (!copyFrom.IsNull.Transmission) m_Transmission = copyFrom.Transmission;
            if (!copyFrom.IsNull.Valves) m_Valves = copyFrom.Valves;
            if (!copyFrom.IsNull.Wheelsize) m_Wheelsize = copyFrom.Wheelsize;
            // This is the last of the twenty-five checks. A field added to the record needs a line
            // here, a line in CopyBack, a field and a property, or it is left out of the copy.
            if (!copyFrom.IsNull.Wheeltype) m_Wheeltype = copyFrom.Wheeltype;
		}
		
		/// <summary>
		/// Needed by serializers that create the object first and then set properties; it leaves
		/// all options null and OBID empty.
		/// </summary>
		public CvpModelOptionDataObject()
		{
			
		}
		
		/// <summary>
		/// Assigns every option unconditionally. In the example above, the target gets Fuel and
		/// Transmission back and null for the other twenty-three, replacing anything it held
		/// before.
		/// </summary>
		public void CopyBack(CvpModelOption copyTo)
		{
		    
		    
               // The identifier goes into the target's OID.OBID, while the constructor read it
               // from OBID.
               copyTo.OID.OBID = OBID;
            copyTo.Ac = m_Ac;
            copyTo.Airbag = m_Airbag;
            copyTo.Cabtype = m_Cabtype;
            copyTo.Cylinders = m_Cylinders;
            copyTo.Directiontype = m_Directiontype;
            copyTo.Electricelevators = m_Electricelevators;
            copyTo.Enginedesc = m_Enginedesc;
            copyTo.Frontbrakes = m_Frontbrakes;
            copyTo.Frontsuspension = m_Frontsuspension;
            copyTo.Fuel = m_Fuel;
            copyTo.Interior = m_Interior;
            copyTo.Ndoors = m_Ndoors;
            copyTo.Passengers = m_Passengers;
            copyTo.Potency = m_Potency;
            copyTo.Rearbrakes = m_Rearbrakes;
            copyTo.Rearsuspension = m_Rearsuspension;
            copyTo.Roof = m_Roof;
            copyTo.Stereo = m_Stereo;
            copyTo.Sunroof = m_Sunroof;
            copyTo.Tires = m_Tires;
            copyTo.Traction = m_Traction;
            copyTo.Transmission = m_Transmission;
            copyTo.Valves = m_Valves;
            copyTo.Wheelsize = m_Wheelsize;
            copyTo.Wheeltype = m_Wheeltype;
		}
		

		/// <summary>
		/// Plain pass-through properties from here on; none of them validates, trims or converts
		/// the text.
		/// </summary>
		public string Ac
		{
			get { return m_Ac; }
			set { m_Ac = value; }
		}
		
		public string Airbag
		{
			get { return m_Airbag; }
			set { m_Airbag = value; }
		}
		
		public string Cabtype
		{
			get { return m_Cabtype; }
			set { m_Cabtype = value; }
		}
		
		public string Cylinders
		{
			get { return m_Cylinders; }
			set { m_Cylinders = value; }
		}
		
		public string Directiontype
		{
			get { return m_Directiontype; }
			set { m_Directiontype = value; }
		}
		
		public string Electricelevators
		{
			get { return m_Electricelevators; }
			set { m_Electricelevators = value; }
		}
		
		public string Enginedesc
		{
			get { return m_Enginedesc; }
			set { m_Enginedesc = value; }
		}
		
		public string Frontbrakes
		{
			get { return m_Frontbrakes; }
			set { m_Frontbrakes = value; }
		}
		
		public string Frontsuspension
		{
			get { return m_Frontsuspension; }
			set { m_Frontsuspension = value; }
		}
		
		public string Fuel
		{
			get { return m_Fuel; }
			set { m_Fuel = value; }
		}
		
		public string Interior
		{
			get { return m_Interior; }
			set { m_Interior = value; }
		}
		
		/// <summary>
		/// Text like the rest, so a caller wanting a number must parse it.
		/// </summary>
		public string Ndoors
		{
			get { return m_Ndoors; }
			set { m_Ndoors = value; }
		}
		
		public string Passengers
		{
			get { return m_Passengers; }
			set { m_Passengers = value; }
		}
		
		public string Potency
		{
			get { return m_Potency; }
			set { m_Potency = value; }
		}
		
		public string Rearbrakes
		{
			get { return m_Rearbrakes; }
			set { m_Rearbrakes = value; }
		}
		
		public string Rearsuspension
		{
			get { return m_Rearsuspension; }
			set { m_Rearsuspension = value; }
		}
		
		public string Roof
		{
			get { return m_Roof; }
			set { m_Roof = value; }
		}
		
		public string Stereo
		{
			get { return m_Stereo; }
			set { m_Stereo = value; }
		}
		
		public string Sunroof
		{
			get { return m_Sunroof; }
			set { m_Sunroof = value; }
		}
		
		public string Tires
		{
			get { return m_Tires; }
			set { m_Tires = value; }
		}
		
		public string Traction
		{
			get { return m_Traction; }
			set { m_Traction = value; }
		}
		
		public string Transmission
		{
			get { return m_Transmission; }
			set { m_Transmission = value; }
		}
		
		public string Valves
		{
			get { return m_Valves; }
			set { m_Valves = value; }
		}
		
		public string Wheelsize
		{
			get { return m_Wheelsize; }
			set { m_Wheelsize = value; }
		}
		
		/// <summary>
		/// Wheelsize and Wheeltype are separate strings. Either can be null while the other is set,
		/// since each is copied on its own IsNull flag.
		/// </summary>
		public string Wheeltype
		{
			get { return m_Wheeltype; }
			set { m_Wheeltype = value; }
		}
		

     }
}
