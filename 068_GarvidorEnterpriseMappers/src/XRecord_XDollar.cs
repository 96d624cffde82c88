/*
 * Converts one fixed-width record, whose ID field is set to "X$", between twenty XRecordString
 * fields and a single string. MapDoc gives the fields their starting texts and uses the
 * maintenance flag from the constructor to choose the project code. GetStringFromData joins the
 * fields in a fixed order, each at the width held at the same index of LengthLookup. Load reads
 * them back in that same order. Errors in either direction are rethrown as XRecordMapperException
 * naming the runtime type.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_XDollar : XRecordBase
    {
        /// <summary>
        /// Decides in MapDoc whether ProjectCode gets "M" or an empty text; Load neither reads nor
        /// changes it.
        /// </summary>
        private bool m_isSMR;
        public  bool isSMR
        {
            get { return m_isSMR; }
            set { m_isSMR = value; }
        }

        /// <summary>
        /// Each field starts as its own new XRecordString, so GetStringFromData has an object for
        /// every field even before MapDoc or Load runs; Load replaces these instances with the ones
        /// ReadString returns.
        /// </summary>
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_RecPos = new XRecordString();
        private XRecordString m_TerminalIDHexa = new XRecordString();
        private XRecordString m_FileNumber = new XRecordString();
        private XRecordString m_AidaPadReference = new XRecordString();
        private XRecordString m_AudamailDispatchAddress = new XRecordString();
        private XRecordString m_AudamailReceiverAddress = new XRecordString();
        private XRecordString m_DataExchangeClassVersion = new XRecordString();
        private XRecordString m_OutputVersion = new XRecordString();
        private XRecordString m_UnsedFiller = new XRecordString();
        private XRecordString m_OutputCode = new XRecordString();
        private XRecordString m_OutputType =  new XRecordString();
        private XRecordString m_ProcessingType =  new XRecordString();
        private XRecordString m_IADAudapadOutputNumber = new XRecordString();
        private XRecordString m_Lterm =  new XRecordString();
        private XRecordString m_SystemType = new XRecordString();
        private XRecordString m_ProjectCode = new XRecordString();
        private XRecordString m_Userid = new XRecordString();
        private XRecordString m_IADReferenceNumber = new XRecordString();
      
       
        /// <summary>
        /// is_Maintenance becomes the isSMR flag; no field text is set until MapDoc runs.
        /// </summary>
        public XRecord_XDollar( bool is_Maintenance )
        {
            m_isSMR = is_Maintenance;
        }
        public override void MapDoc(XRecordMapper Mapper)
        {
            // Only RecID ("X$"), RecPos ("2") and, for SMR records, ProjectCode ("M") get
            // non-empty texts here. The order of these calls does not decide the layout, which
            // GetStringFromData and GetFromString fix on their own.
            DDX(m_RecID,  "X$");
            DDX(m_Filler, "");
            DDX(m_RecPos,"2");
            DDX(m_TerminalIDHexa, "");
            DDX(m_FileNumber, "");
            DDX(m_AidaPadReference,"");
            DDX(m_AudamailDispatchAddress,"");
            DDX(m_AudamailReceiverAddress,"");
            DDX(m_DataExchangeClassVersion,"");
            DDX(m_OutputVersion,"" );
            DDX(m_UnsedFiller,"" );
            DDX(m_OutputCode,"" );
            DDX(m_OutputType,"" );
            DDX(m_ProcessingType,"" );
            DDX(m_IADAudapadOutputNumber,"" );
            DDX(m_Lterm,"" );
            DDX(m_SystemType,"" );
            DDX(m_Userid,"" );
            DDX(m_IADReferenceNumber,"" );
            
			// ProjectCode is handled last here but still sits at index 17 of the layout; with
			// isSMR false it gets an empty text.
			if (m_isSMR)
			{
                DDX(m_ProjectCode, "M");
			}
			else
			{
                DDX(m_ProjectCode, "");
			}
        }
        /// <summary>
        /// Width of each field by its position in the record. Index i must match the i-th Append in
        /// GetStringFromData and the i-th ReadString in GetFromString. For example, RecID takes 2,
        /// AidaPadReference takes 35, and all twenty widths sum to 128.
        /// </summary>
        private static int[] LengthLookup = {
		   2,4,1,4,6,35,8,8,5,5,9,1,1,1,10,8,2,2,8,8
		};
        public override string GetStringFromData()
        {
            StringBuilder xRecSb = new StringBuilder();
            try
            {
                // Offsets follow from the running sum of widths: RecID at 0, Filler at 2, RecPos
                // at 6 and TerminalIDHexa at 7, so FileNumber starts at 11 and AidaPadReference at
                // 17.
                xRecSb.Append(AsString(m_RecID, LengthLookup[0]));
                xRecSb.Append(AsString(m_Filler, LengthLookup[1]));
                xRecSb.Append(AsString(m_RecPos, LengthLookup[2]));
                xRecSb.Append(AsString(m_TerminalIDHexa, LengthLookup[3]));
                xRecSb.Append(AsString(m_FileNumber, LengthLookup[4]));
                xRecSb.Append(AsString(m_AidaPadReference, LengthLookup[5]));
                xRecSb.Append(AsString(m_AudamailDispatchAddress, LengthLookup[6]));
                xRecSb.Append(AsString(m_AudamailReceiverAddress, LengthLookup[7]));
                xRecSb.Append(AsString(m_DataExchangeClassVersion, LengthLookup[8]));
                // UnsedFiller (width 5) comes before OutputVersion (width 9) in the record, the
                // reverse of the MapDoc order. GetFromString uses this same order, so writing and
                // reading stay in step.
                xRecSb.Append(AsString(m_UnsedFiller, LengthLookup[9]));
                xRecSb.Append(AsString(m_OutputVersion, LengthLookup[10]));
                xRecSb.Append(AsString(m_OutputCode, LengthLookup[11]));
                xRecSb.Append(AsString(m_OutputType, LengthLookup[12]));
                xRecSb.Append(AsString(m_ProcessingType, LengthLookup[13]));
                xRecSb.Append(AsString(m_IADAudapadOutputNumber, LengthLookup[14]));
                xRecSb.Append(AsString(m_Lterm, LengthLookup[15]));
                xRecSb.Append(AsString(m_SystemType, LengthLookup[16]));
                xRecSb.Append(AsString(m_ProjectCode, LengthLookup[17]));
                xRecSb.Append(AsString(m_Userid, LengthLookup[18]));
                xRecSb.Append(AsString(m_IADReferenceNumber, LengthLookup[19]));
            }
            catch(System.Exception ex)
            {
				// Any exception raised while building the text is wrapped with the runtime type
				// name, so a subclass would report its own name.
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }
            return xRecSb.ToString();
        }
        public override void Load(string xRecDataString)
        {
            // Load parses straight into the fields; it does not call MapDoc, so the texts read
            // replace any set there.
            GetFromString(xRecDataString);
        }
		private void GetFromString(string XRecord)
		{
			// str is a local copy passed by ref, so each ReadString can leave the remaining text
			// in it for the next field while the caller's string stays unchanged.
			string str = XRecord;
			try
			{
                // Fields are read in layout order at the LengthLookup widths, replacing the
                // instances from the field initializers or from MapDoc.
                this.m_RecID = XRecordString.ReadString(ref str, LengthLookup[0]);
                this.m_Filler = XRecordString.ReadString(ref str, LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref str, LengthLookup[2]);
                this.m_TerminalIDHexa = XRecordString.ReadString(ref str, LengthLookup[3]);
                this.m_FileNumber = XRecordString.ReadString(ref str, LengthLookup[4]);
                this.m_AidaPadReference = XRecordString.ReadString(ref str, LengthLookup[5]);
                this.m_AudamailDispatchAddress = XRecordString.ReadString(ref str, LengthLookup[6]);
                this.m_AudamailReceiverAddress = XRecordString.ReadString(ref str, LengthLookup[7]);
                this.m_DataExchangeClassVersion = XRecordString.ReadString(ref str, LengthLookup[8]);
                this.m_UnsedFiller = XRecordString.ReadString(ref str, LengthLookup[9]);
                this.m_OutputVersion = XRecordString.ReadString(ref str, LengthLookup[10]);
                this.m_OutputCode = XRecordString.ReadString(ref str, LengthLookup[11]);
                this.m_OutputType = XRecordString.ReadString(ref str, LengthLookup[12]);
                this.m_ProcessingType = XRecordString.ReadString(ref str, LengthLookup[13]);
                this.m_IADAudapadOutputNumber = XRecordString.ReadString(ref str, LengthLookup[14]);
                this.m_Lterm = XRecordString.ReadString(ref str, LengthLookup[15]);
                this.m_SystemType = XRecordString.ReadString(ref str, LengthLookup[16]);
                this.m_ProjectCode = XRecordString.ReadString(ref str, LengthLookup[17]);
                this.m_Userid = XRecordString.ReadString(ref str, LengthLookup[18]);
                this.m_IADReferenceNumber = XRecordString.ReadString(ref str, LengthLookup[19]);
			}
			catch (Exception ex)
			{
				// The message starts with "Mapping" rather than "Exception mapping", which
				// separates a load failure from a write failure.
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}
		}

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
