/*
 * Reads one fixed-width repair record from a binary stream into 21 text fields, decoding each as
 * ASCII from a set number of bytes in a fixed order. The field widths add up to 183, which matches
 * RECORD_SIZE, so successive Read calls on one reader step through consecutive records.
 */
using System;
using System.IO;
using System.Text;

namespace Garvidor.Enterprise.Business.TTSEngine 
{
	/// <summary>
	/// A fixed-width Zone 99 repair record.
	/// </summary>
	public class Zone99Record 
	{
		const int RECORD_SIZE = 183;

		private string szRepairOp;
		private string szRepE;
		private string szRepN;
		private string szRepI;			  
		private string szRepL;
		private string szNSPGroup;
		private string szRepairType;
		private string szLeadNo;
		private string szAggrCode; 
		private string szDesignation;
		private string szExtraText;
		private string szPartNumber;
		private string szWorkUnits;
		private string szBetterment;
		private string szPrice;
		private string szKL;
		private string szridxMC;
		private string szMC; 
		private string szDefault;
		private string szEuroPrice;
		private string szReserved;

		public Zone99Record()
		{	
		}

		/// <summary>
		/// Returns false instead of throwing when the read fails: any exception from the reader is
		/// caught, and a short final field marks a truncated record.
		/// </summary>
		public bool Read(BinaryReader br)
		{
			bool ok = true;
			try
			{
				szRepairOp     =  Encoding.ASCII.GetString(br.ReadBytes(4));
				szRepE         =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szRepN		   =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szRepI		   =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szRepL         =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szNSPGroup	   =  Encoding.ASCII.GetString(br.ReadBytes(10));
				szRepairType   =  Encoding.ASCII.GetString(br.ReadBytes(10));
				szLeadNo       =  Encoding.ASCII.GetString(br.ReadBytes(5));
				szAggrCode     =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szDesignation  =  Encoding.ASCII.GetString(br.ReadBytes(21));
				szExtraText    =  Encoding.ASCII.GetString(br.ReadBytes(61));
				szPartNumber   =  Encoding.ASCII.GetString(br.ReadBytes(16));
				szWorkUnits    =  Encoding.ASCII.GetString(br.ReadBytes(5));
				szBetterment   =  Encoding.ASCII.GetString(br.ReadBytes(4));
				szPrice        =  Encoding.ASCII.GetString(br.ReadBytes(9));
				szKL           =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szridxMC       =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szMC           =  Encoding.ASCII.GetString(br.ReadBytes(4));
				szDefault      =  Encoding.ASCII.GetString(br.ReadBytes(2));
				szEuroPrice    =  Encoding.ASCII.GetString(br.ReadBytes(9));
				// BinaryReader.ReadBytes returns fewer bytes at the end of the stream instead of
				// failing, so a record cut short leaves the reserved field under 9 characters. For
				// example, 180 bytes left gives 6, and any shortfall in an earlier field leaves it
				// empty.
				szReserved     =  Encoding.ASCII.GetString(br.ReadBytes(9));
				if (szReserved.Length < 9)
					ok = false;
			}
			catch(Exception) 
			{
				ok = false;
			}
			return ok;
		}
	}
}
