/*
 * Holds one part read from the estimating output and turns it into a P8003Record. Setters fill the
 * raw fields, and Validate must run before the record is used. Validate resets IsManufPart,
 * HasMutations and the record's supplier code, then works them out again. A part with no supplier
 * code counts as a manufacturer part. Otherwise the supplier code is looked up through the
 * persistence layer. Validate then pads the part number and copies price, part number and guide
 * number into the record.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public class EstimorphPart
	{
		private string m_ManufCode;
		private string m_PartNumber;
		private int m_GuideNumber;
		private string m_Description;
		private double m_Price;
		private string m_SupplierCode;
		private string m_SupplierName;
		private string m_SelectionIndicator;
		private bool m_IsManufPart;
		private bool m_HasMutations;
		private P8003Record m_p8003Record;

		public EstimorphPart()
		{
			m_p8003Record = new P8003Record();
		}

		public bool IsManufPart
		{
			get { return m_IsManufPart; }
		}

		public string SelectionIndicator
		{
			get { return m_SelectionIndicator; }
			set { m_SelectionIndicator = value ;}
		}

		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value ;}
		}

		public string SupplierCode
		{
			get { return m_SupplierCode; }
			set { m_SupplierCode = value ;}
		}

		public string SupplierName
		{
			set { m_SupplierName = value ;}
		}

		public string ManufCode
		{
			set { m_ManufCode = value ;}
		}

		public string Description
		{
			set { m_Description = value ;}
		}

		public string PartNumber
		{
			get { return m_PartNumber; }
			set { m_PartNumber = value; }
		}

		public int MutationCode
		{
			// Reads the record's numeric supplier code. It stays 0 before Validate runs and for
			// manufacturer parts.
			get { return m_p8003Record.SupplierCode; }
		}

		public double Price
		{
			get { return m_Price; }
			set { m_Price = value; }
		}

		public bool HasMutations
		{
			get { return m_HasMutations; }
			set { m_HasMutations = value; }
		}

		public P8003Record P8003Record
		{
			get { return m_p8003Record; }
		}

		public void Validate(IPersistence persistence)
		{
			try
			{
				m_p8003Record.ManufDatCode = m_ManufCode;
				m_p8003Record.SupplierCode = 0;
				m_IsManufPart = false;
				m_HasMutations = false;

				if (m_SupplierCode == null || m_SupplierCode == "")
					m_IsManufPart = true;
				else
					m_p8003Record.SupplierCode = LookupPartSupplierCode(m_SupplierCode, persistence);

				// Pads to 18 characters but never truncates, so "AB12" gains 14 spaces. A null
				// part number throws here, and that is wrapped in a CalculationException.
				m_PartNumber = m_PartNumber.PadRight(18,' ');
				m_p8003Record.PartPrice = m_Price;
				m_p8003Record.PartNumber = m_PartNumber;
				m_p8003Record.GuideNumber = m_GuideNumber;
			}		
			catch(Exception ex)
			{
				throw new CalculationException("Validating estimorph part",ex);
			}

		}

		private int LookupPartSupplierCode(string code, IPersistence persist)
		{
			AxTrace.TraceEnter();
			// The value -1 is only a starting value. A successful search returns the stored code,
			// and a search with no match returns 902.
			int retval = -1;
			try 
			{
				EntityList partSuppliers = persist.Search("REFERENCE=:REFERENCE", null, 
					typeof(PartSupplier), new string[]{"REFERENCE"}, new string[]{code}, 1);
				
				if (partSuppliers != null && partSuppliers.Count > 0)
				{
					PartSupplier ps =  partSuppliers[0] as PartSupplier;
					// Convert.ToInt32 throws when the stored code is not numeric. That error is
					// rethrown with the looked-up reference in the message.
					retval = Convert.ToInt32(ps.Code);
				}
				else
					retval = 902;
			}
			catch (Exception ex)
			{
				throw new CalculationException("Looking up part supplier with code " + code,ex);
			}
	
			AxTrace.TraceExit(retval.ToString());
			return retval;
		}
	}
}
