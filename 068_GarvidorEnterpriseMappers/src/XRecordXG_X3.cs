/*
 * Converts an address record to and from text and maps it onto a contact of the claim. The record
 * holds the header plus an address type code, a name, two address lines, a postcode and a
 * reference type flag. In MapDoc the address type code and mapper.POC.ContactType are translated
 * into each other through LookupMapWS.ContactType. The contact found or created for that type
 * becomes mapper.ContactDetail, which the name, address and postcode fields then read or fill. The
 * reference type flag maps onto mapper.Claim instead of the contact, and when reading, a record
 * with a blank address type is ignored entirely.
 */
using System;
using System.Diagnostics;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_X3.
	/// </summary>
    class XRecordXG_X3 : XRecordBase
    {
        #region Private Variables
        /// <summary>
        /// Ten widths totalling 126 characters. The 7-character postcode width matches the 4+3
        /// layout built in DDX_PostCode.
        /// </summary>
        static int[] LengthLookup = new int[] {2, 4,
												1, 2, 4,    // AddressType
												35,	// Name
												35,	// Address line 1
												35,	// Address line 2
												7,  // Postcode
												1}; // Reference Type

        XRecordString m_RecID = new XRecordString();					//  2	XG
        XRecordString m_Filler = new XRecordString();					//  4	(blank)		
        XRecordString m_SubType = new XRecordString();					//  2	X3
        XRecordString m_AddressType = new XRecordString();				//  4	
        XRecordString m_Name = new XRecordString();						// 35
        XRecordString m_AddressLine01 = new XRecordString();			// 35
        XRecordString m_AddressLine02 = new XRecordString();			// 35
        XRecordString m_PostCode = new XRecordString();					// 7
        XRecordString m_ReferenceType = new XRecordString();			// 1 	I/O/T
        #endregion Private Variables

        public XRecordXG_X3()
        {
        }

        #region Public Methods / Functions
        public override string GetStringFromData()
        {
            // Length > 9 requires all ten widths before indexes 0 to 9 are used.
            Debug.Assert(LengthLookup.Length > 9, "LengthLookup 2XG-X3");

            System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
            try
            {
                xrecord.Append(AsString(m_RecID, LengthLookup[0]));
                xrecord.Append(AsString(m_Filler, LengthLookup[1]));
                xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
                xrecord.Append(AsString(m_SubType, LengthLookup[3]));
                xrecord.Append(AsString(m_AddressType, LengthLookup[4]));
                xrecord.Append(AsString(m_Name, LengthLookup[5]));
                xrecord.Append(AsString(m_AddressLine01, LengthLookup[6]));
                xrecord.Append(AsString(m_AddressLine02, LengthLookup[7]));
                xrecord.Append(AsString(m_PostCode, LengthLookup[8]));
                xrecord.Append(AsString(m_ReferenceType, LengthLookup[9]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return xrecord.ToString();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            Debug.Assert(LengthLookup.Length > 9, "LengthLookup 2XG-X3");

            try
            {
                // Read order and widths match GetStringFromData field for field.
                m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
                base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
                m_AddressType = XRecordString.ReadString(ref data, LengthLookup[4]);
                m_Name = XRecordString.ReadString(ref data, LengthLookup[5]);
                m_AddressLine01 = XRecordString.ReadString(ref data, LengthLookup[6]);
                m_AddressLine02 = XRecordString.ReadString(ref data, LengthLookup[7]);
                m_PostCode = XRecordString.ReadString(ref data, LengthLookup[8]);
                m_ReferenceType = XRecordString.ReadString(ref data, LengthLookup[9]);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }
        }

        public override void MapDoc(XRecordMapper mapper)
        {
            try
            {
                // Writing always maps. Reading maps only when an address type was read, since
                // without one there is no contact type to look up.
                if (mapper.IsReading == false || m_AddressType.IsBlank == false)
                {
                    DDX(m_RecID, "XG");
                    DDX(m_Filler, "");
                    DDX(base.SequenceNumber, "2");				// 2	Constant "2"
                    DDX(m_SubType, "X3");						// 2	Constant "X3"
                    if (mapper.IsReading)
                    {
                        // The lookup is given the code with eContactType starting as
                        // Uninitialised. The type it leaves there picks the contact and is also
                        // stored on mapper.POC.
                        string strAddressType = m_AddressType.Value;
						ContactTypeEnum eContactType = ContactTypeEnum.Uninitialised;
                        LookupMapWS.ContactType(ref eContactType, ref strAddressType, mapper.IsReading);

                        mapper.ContactDetail = mapper.GetOrCreateContactType(eContactType, mapper.IsReading);
                        mapper.POC.ContactType = eContactType;
                    }
                    else
                    {
                        // With the direction flag set for writing, the same lookup starts from the
                        // POC's contact type and leaves the code in strContactType for the
                        // AddressType field.
                        string strContactType = "";
                        ContactTypeEnum eContactType = mapper.POC.ContactType;
                        LookupMapWS.ContactType(ref eContactType, ref strContactType, mapper.IsReading);

                        mapper.ContactDetail = mapper.GetOrCreateContactType(eContactType, mapper.IsReading);
						
                        DDX(m_AddressType, strContactType);
                    }

                    // A null contact leaves the name, address lines, postcode and reference type
                    // unmapped.
                    if (mapper.ContactDetail != null)
                    {
                        DDX(m_Name, mapper.ContactDetail.Attributes["Name"], mapper.IsReading);
                        DDX(m_AddressLine01, mapper.ContactDetail.Attributes["Line01"], mapper.IsReading);
                        DDX(m_AddressLine02, mapper.ContactDetail.Attributes["Line02"], mapper.IsReading);

                        DDX_PostCode(mapper);

                        DDX_ReferenceType(mapper);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_X3.cs", ex);
            }
        }

        private void DDX_ReferenceType(XRecordMapper mapper)
        {
            if (mapper.IsReading)
            {
                if (m_ReferenceType.IsBlank == false)
                {
                    // Only the first character decides, and any value other than I, O or T leaves
                    // the claim unchanged.
                    switch (m_ReferenceType.Value[0])
                    {
                        case 'I':
                            // Associated with the Claim document
                            mapper.Claim.IOTReference = IOTReferenceEnum.Insured;
							// ReferenceName comes from this record only when its address type is
							// the code paired with the flag (AD22 for I, AD23 for O, AD31 for T)
							// and the name is not blank.
							if (m_AddressType.Value == "AD22" && m_Name.IsBlank == false)
								mapper.Claim.ReferenceName = m_Name.Value;
                            break;
                        case 'O':
                            // Associated with the Claim document
                            mapper.Claim.IOTReference = IOTReferenceEnum.Owner;
							if (m_AddressType.Value == "AD23" && m_Name.IsBlank == false)
								mapper.Claim.ReferenceName = m_Name.Value;
							break;
                        case 'T':
                            // Associated with the Claim document
                            mapper.Claim.IOTReference = IOTReferenceEnum.ThirdParty;
							if (m_AddressType.Value == "AD31" && m_Name.IsBlank == false)
								mapper.Claim.ReferenceName = m_Name.Value;
                            break;
                    }
                }
            }
            else
            {
                //  Do we have claim? &
                //  Do we have a valid IOTReference? 
                if (mapper.Claim != null
                     && mapper.Claim.Attributes["IOTReference"].Value != null)
                {
                    switch (mapper.Claim.IOTReference)
                    {
                        case IOTReferenceEnum.Insured:
                            DDX(m_ReferenceType, "I");
                            break;
                        case IOTReferenceEnum.Owner:
                            DDX(m_ReferenceType, "O");
                            break;
                        case IOTReferenceEnum.ThirdParty:
                            DDX(m_ReferenceType, "T");
                            break;
                    }
                }
            }
        }

        private void DDX_PostCode(XRecordMapper mapper)
        {
            // Can't uasge DDX_String for temporary solution for long postcodes.  DDX_String  checks to ensure LengthLookup not exceeded
            if (mapper.IsReading)
            {
                if (m_PostCode.IsBlank == false)
                {
                    // Reading removes all spaces and, for more than 4 characters, puts one space
                    // before the last three, so 'AB123CD' becomes 'AB12 3CD'. Postcodes of 4
                    // characters or fewer stay unspaced.
                    string NewPostcode = m_PostCode.Value.Replace(" ", "");
                    if (NewPostcode.Length > 4)
                    {
                        string OutCode = NewPostcode.Substring(0, NewPostcode.Length - 3);
                        string InCode = NewPostcode.Substring(NewPostcode.Length - 3, 3);
                        NewPostcode = OutCode + " " + InCode;
                    }
                    mapper.ContactDetail.PostCode = NewPostcode;
                }

            }
            else
            {
                string temPostcode = "";
                string strOut = "";
                string strIn = "";

                // Writing builds a fixed 4+3 layout. Spaces are removed, the last three characters
                // form the second part, and up to four leading characters form the first.
                if (mapper.ContactDetail.Attributes["PostCode"].Value != null)
                {
                    temPostcode = mapper.ContactDetail.PostCode.Replace(" ", "");
					if (temPostcode.Length > 4)
                    {
                        // When more than 7 characters remain, only the first four and the last
                        // three are kept, so 'ABCDE123' gives 'ABCD' and '123'. With 4 characters
                        // or fewer, all of them go in the first part and the second stays empty.
                        if (temPostcode.Length - 3 > 4) strOut = temPostcode.Substring(0, 4);
                        else strOut = temPostcode.Substring(0, temPostcode.Length - 3);
						
						strIn = temPostcode.Substring(temPostcode.Length - 3, 3);						
                    }
                    else
                        strOut = temPostcode;
				}


				// Left-aligned padding to 4 and 3 always gives exactly 7 characters, the postcode
				// width. For example, 'AB12CD' splits into 'AB1' and '2CD', giving 'AB1 2CD', and
				// a missing postcode gives 7 blanks.
				temPostcode = String.Format("{0,-4}{1,-3}",strOut, strIn);
		   	   	DDX(m_PostCode, temPostcode);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion Public Methods / Functions

    }

}
