/*
 * Holds a Manuf_Reference's codes, description, paint method and three rates in a serializable
 * object. Every value is a string. The constructor copies OBID and each value not flagged null.
 * CopyBack writes OID.OBID and then every value back, assigning null wherever a value was skipped.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class Manuf_ReferenceDataObject
	{
		//duplicate InternalCode
		private string m_InternalCode;


		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate ManufCode
		private string m_ManufCode;


		//duplicate ManufDesc
		private string m_ManufDesc;


		//duplicate PntMeth
		private string m_PntMeth;


		//duplicate Y1Rate
		private string m_Y1Rate;


		//duplicate Y2Rate
		private string m_Y2Rate;


		//duplicate Y4Rate
		private string m_Y4Rate;


		//live entities constructor - create a Manuf_ReferenceDataObject from a Manuf_Reference
		public Manuf_ReferenceDataObject(Manuf_Reference copyFrom)
		{
			// Copied before the IsNull checks; a null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.InternalCode) m_InternalCode = copyFrom.InternalCode;
			if (!copyFrom.IsNull.ManufCode) m_ManufCode = copyFrom.ManufCode;
			if (!copyFrom.IsNull.ManufDesc) m_ManufDesc = copyFrom.ManufDesc;
			if (!copyFrom.IsNull.PntMeth) m_PntMeth = copyFrom.PntMeth;
			// The rates are held and passed on as strings; nothing here parses them or checks that
			// they are numeric, so any text the entity holds round-trips unchanged.
			if (!copyFrom.IsNull.Y1Rate) m_Y1Rate = copyFrom.Y1Rate;
			if (!copyFrom.IsNull.Y2Rate) m_Y2Rate = copyFrom.Y2Rate;
			if (!copyFrom.IsNull.Y4Rate) m_Y4Rate = copyFrom.Y4Rate;

		}
		//default constructir for serialization
		public Manuf_ReferenceDataObject(){}

		//copy back to Manuf_Reference
		public void CopyBack(Manuf_Reference copyTo)
		{
			// Every value is written, so a rate skipped as null replaces the target's rate with
			// null.
			copyTo.OID.OBID = m_OBID;

			copyTo.InternalCode = m_InternalCode;
			copyTo.ManufCode = m_ManufCode;
			copyTo.ManufDesc = m_ManufDesc;
			copyTo.PntMeth = m_PntMeth;
			copyTo.Y1Rate = m_Y1Rate;
			copyTo.Y2Rate = m_Y2Rate;
			copyTo.Y4Rate = m_Y4Rate;
		}




		public string InternalCode
		{
			get { return m_InternalCode; }
			set { m_InternalCode = value; }
		}
		public string ManufCode
		{
			get { return m_ManufCode; }
			set { m_ManufCode = value; }
		}
		public string ManufDesc
		{
			get { return m_ManufDesc; }
			set { m_ManufDesc = value; }
		}
		/// <summary>
		/// PntMeth is a string here, and the setter accepts any text.
		/// </summary>
		public string PntMeth
		{
			get { return m_PntMeth; }
			set { m_PntMeth = value; }
		}
		public string Y1Rate
		{
			get { return m_Y1Rate; }
			set { m_Y1Rate = value; }
		}
		public string Y2Rate
		{
			get { return m_Y2Rate; }
			set { m_Y2Rate = value; }
		}
		public string Y4Rate
		{
			get { return m_Y4Rate; }
			set { m_Y4Rate = value; }
		}
	}
}
