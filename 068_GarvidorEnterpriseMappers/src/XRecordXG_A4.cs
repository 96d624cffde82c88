using System;
using System.Text;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordXG_A4 : XRecordBase
	{
		// Record Layout
		//Description

		//From            To               
		//Col   Col Length   Description
		//--------------------------------------------------
		//       1-2    2    Record ID, always "XG"
		//       3-6    4    Blanks
		//         7    1    Always "2"
		//      8-9    2    Always "A4"
		//     10-17   8    Network Location ID to send copy1 of this hosted job back to
		//     18-25   8    Network Location ID to send copy 2 of this hosted job back to
		//     26-28   3    Network Branch Code
		//     29-36   8    Network Location ID that sent this job in (a safety check really)
		//     37-71   35   Policy Number (XX/12XXXXXXX)
		//     72-81   10   Row ID on central TTS and ATS systems so that this claim can
		//                  be associated with either of those products
		//     82-101  20   'FFF F RRR WWWWWWWWW/WWWWWWW' 20 Digit code for Vehicle and Body Type
		//    102-102  1    This indicates the claim is associated with another product (TTS or
		//                  ATS etc)
		//    103-110  8    INTERIM, the actual user that does the interim estimate. (Local LDM
		//                  only)
		//    111-118  8    CREATOR, the person creating this estimate
		//    119-120  2    ORDER CODE of "WorkProvider" = UserCode assigned to the Sites in which this
		//                  claim is hosted into.  Codes can be Aplha based (see documentation).
		//    121-123  3    STATUS openstatus


		XRecordString m_RecID = new XRecordString();
		XRecordString m_Filler = new XRecordString();
		XRecordString m_SubType = new XRecordString();
		XRecordString m_NetworkSendCopy01 = new XRecordString();
		XRecordString m_NetworkSendCopy02 = new XRecordString();
		XRecordString m_NetworkBranchCode = new XRecordString();
		XRecordString m_NetworkFromUserID = new XRecordString();
		XRecordString m_PolicyNumber = new XRecordString();
		XRecordString m_TTSModelKey = new XRecordString();
		XRecordString m_TTSPaintKey = new XRecordString();
		XRecordBool m_NetworkAssociate = new XRecordBool();
		XRecordString m_Originator = new XRecordString();
		XRecordString m_Creator = new XRecordString();
		XRecordString m_UserCode = new XRecordString();
		XRecordInt m_AuthorisationStatus = new XRecordInt();

		private static int[] LengthLookup = { 2,4,1,2,8,8,3,8,35,10,20,1,8,8,2,3 };

		public XRecordXG_A4() 
		{
		
		}

		#region Public
		public override string GetStringFromData()
		{
			StringBuilder sbData = new StringBuilder();

			try 
			{
				sbData.Append(AsString(m_RecID,LengthLookup[0]));
				sbData.Append(AsString(m_Filler,LengthLookup[1]));
				sbData.Append(AsString(m_RecCode,LengthLookup[2]));
				sbData.Append(AsString(m_SubType,LengthLookup[3]));
				sbData.Append(AsString(m_NetworkSendCopy01,LengthLookup[4]));
				sbData.Append(AsString(m_NetworkSendCopy02,LengthLookup[5]));
				sbData.Append(AsString(m_NetworkBranchCode,LengthLookup[6]));
				sbData.Append(AsString(m_NetworkFromUserID,LengthLookup[7]));
				sbData.Append(AsString(m_PolicyNumber,LengthLookup[8]));
				sbData.Append(AsString(m_TTSModelKey,LengthLookup[9]));
				sbData.Append(AsString(m_TTSPaintKey,LengthLookup[10]));
				sbData.Append(BoolYNAsString(m_NetworkAssociate,LengthLookup[11],'N'));
				sbData.Append(AsString(m_Originator,LengthLookup[12]));
				sbData.Append(AsString(m_Creator,LengthLookup[13]));
				sbData.Append(StringAsStringRightJS(m_UserCode,LengthLookup[14],'0'));
				sbData.Append(AsString(m_AuthorisationStatus,LengthLookup[15],'0'));
			} 
			catch (Exception exc) 
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exc);
			}

			return sbData.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}
		#endregion

		#region Private
		private void GetFromString(string data)
		{
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
			try
			{
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				m_RecCode = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_NetworkSendCopy01 = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_NetworkSendCopy02 = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_NetworkBranchCode = XRecordString.ReadString(ref data, LengthLookup[6]);
				m_NetworkFromUserID = XRecordString.ReadString(ref data, LengthLookup[7]);
				m_PolicyNumber = XRecordString.ReadString(ref data, LengthLookup[8]);
				m_TTSModelKey = XRecordString.ReadString(ref data, LengthLookup[9]);
				m_TTSPaintKey = XRecordString.ReadString(ref data, LengthLookup[10]);
				m_NetworkAssociate = XRecordBool.ReadBool(ref data, LengthLookup[11]);
				m_Originator = XRecordString.ReadString(ref data, LengthLookup[12]);
				m_Creator = XRecordString.ReadString(ref data, LengthLookup[13]);
				m_UserCode = XRecordString.ReadString(ref data, LengthLookup[14]);
				m_AuthorisationStatus = XRecordInt.ReadInt(ref data, LengthLookup[15]);
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, exc);
			}
		}
		
		public override void MapDoc(XRecordMapper mapper)
		{
			try 
			{
				DDX(m_RecID,"XG");
				DDX(m_Filler,"");
				DDX(m_RecCode,"2");
				DDX(m_SubType,"A4");

				DDX_NetworkFromUserID(mapper);
				DDX_NetworkCopyCodes(mapper);

				DDX(m_NetworkBranchCode,"");

				DDX_PolicyNumber(mapper);

				DDX(m_TTSModelKey,"");
				DDX(m_TTSPaintKey,"");

				DDX(m_NetworkAssociate,"N");

				DDX(m_Originator,mapper.Assessment.Attributes["Originator"],mapper.IsReading);
				DDX(m_Creator,mapper.Assessment.Attributes["CreatorSiteID"],mapper.IsReading);

				DDX_WorkProvider(mapper);
				DDX_AuthorisationStatus(mapper);

				// Set NetworkFromUserID in the mapper so that everything can be set up correctly for sending.
				mapper.NetworkFromUserID = m_NetworkFromUserID.Value;
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A4.cs",exc);
			}
		}

		//DDX_WorkProvider
		private void DDX_WorkProvider(XRecordMapper mapper)
		{
			int  attTemp = 0;

			if (mapper.IsReading)
			{
				if(m_UserCode.Value != "00" && !string.IsNullOrEmpty(m_UserCode.Value))
				{
					if(m_UserCode.Value[0] >= 'A' && m_UserCode.Value[0] <= 'Z')
						attTemp = DecodeBase26Alphas(m_UserCode.Value) + 100;
					else
						attTemp = Convert.ToInt32(m_UserCode.Value);

					EntityList list =  mapper.LookupPersistence.Search("code = " + mapper.QueryParameterChar + "code",
						null, typeof(WorkProvider), new String[] { "code" }, new Object[]{ attTemp },0);

					
					if(list.Count == 1)
						mapper.WorkProvider = (WorkProvider)list[0];

					if (mapper.WorkProvider != null)
						mapper.Assessment.WorkProvider = mapper.WorkProvider;
				}
				else
					mapper.WorkProvider = null;
			}
			else
			{
				mapper.WorkProvider = (WorkProvider)mapper.GetOrCreateAssociated(mapper.Document, mapper.Document.Root, "WorkProvider", mapper.IsReading);

				// Note that the UserCode or WorkProvider is now stored on the Local database so it is already imported / added
				// to the Workflow mapping so we do not have to code that here.  It is important that WorkProvider is mapped
				// with attribute code rather than userid or some other unique attribute so that the reference is informative.
				
				if(mapper.WorkProvider != null)
				{
					m_UserCode.Value = mapper.WorkProvider.Code.ToString();
					if (Convert.ToInt32(m_UserCode.Value) > 99)
					{
						m_UserCode.Value = EncodeBase26Alphas(Convert.ToInt32(m_UserCode.Value) - 100);
					}
				}

				// Always reset it here.
				mapper.WorkProvider = null;
				
			}

		}

		//DDX_AuthorisationStatus
		private void DDX_AuthorisationStatus(XRecordMapper mapper)
		{
			if (mapper.IsReading)
			{
				int recValue = m_AuthorisationStatus.Value;
				AuthorisationStatusEnum codes = AuthorisationStatusEnum.Uninitialised;
				LookupMapWS.AuthorisationStatus(ref codes, ref recValue, mapper.IsReading);
				mapper.Authorisation.AuthorisationStatus = codes;
			}
			else
			{
				AuthorisationStatusEnum codes = mapper.Authorisation.AuthorisationStatus;
				int recValue = 0;
				LookupMapWS.AuthorisationStatus(ref codes, ref recValue, mapper.IsReading);
				DDX(m_AuthorisationStatus,recValue);
			}
			
		}

		//DDX_NetworkCopyCodes
		private void DDX_NetworkCopyCodes(XRecordMapper mapper)
		{
			if (mapper.IsReading)
			{
				if(!m_NetworkSendCopy01.IsBlank)
				{
					NetworkDestination networkDestinationCopy1 = new NetworkDestination();
					mapper.NetworkDestination_List.Add(networkDestinationCopy1);
					DDX(m_NetworkSendCopy01,networkDestinationCopy1.Attributes["ToLocation"],mapper.IsReading);
				}

				if(!m_NetworkSendCopy02.IsBlank)
				{

					NetworkDestination networkDestinationCopy2 = new NetworkDestination();
					mapper.NetworkDestination_List.Add(networkDestinationCopy2);
					DDX(m_NetworkSendCopy02,networkDestinationCopy2.Attributes["ToLocation"],mapper.IsReading);
				}

			}
			else
			{
				for (int i=0;i<mapper.NetworkDestination_List.Count && i < 2;i++)
				{
					if (i==0)
						DDX(m_NetworkSendCopy01,mapper.NetworkDestination_List[i].Attributes["ToLocation"],mapper.IsReading);
					else if (i==1)
						DDX(m_NetworkSendCopy02,mapper.NetworkDestination_List[i].Attributes["ToLocation"],mapper.IsReading);
				}
			}
		}

		//DDX_NetworkFromUserID
		private void DDX_NetworkFromUserID(XRecordMapper mapper)
		{
			if (mapper.IsReading || mapper.NetworkOrigin != null)
				DDX(m_NetworkFromUserID,mapper.NetworkOrigin.Attributes["FromLocation"],mapper.IsReading);
		}

		//DDX_PolicyNumber
		private void DDX_PolicyNumber(XRecordMapper mapper)
		{
			XRecordString slashRemovedPolicyNumber = new XRecordString();

			if (mapper.IsReading)
			{
				// In BC code the policy for "N" is "N/ 123456"/or "N / 123456" so we add a slash which is not
				//there in BC code.
				if(!m_PolicyNumber.IsBlank)
				{
					slashRemovedPolicyNumber.Value = m_PolicyNumber.Value.Substring(0,2) + 
						"/" + m_PolicyNumber.Value.Substring(2,m_PolicyNumber.Value.Length-2);
					DDX(slashRemovedPolicyNumber,mapper.Policy.Attributes["PolicyNumber"],mapper.IsReading);	
				}
			}
			else
			{
				if (mapper.Policy != null && mapper.Policy.Attributes["PolicyNumber"].Value != null)
				{
					slashRemovedPolicyNumber.Value = mapper.Policy.PolicyNumber;
					// In BC code the policy for "N" is "N/ 123456"/or "N / 123456" so we remove a slash if it
					//is there as it is not accepted in BC code.
					if(slashRemovedPolicyNumber.Value.Length > 2 && slashRemovedPolicyNumber.Value[2] == '/')
					{
						slashRemovedPolicyNumber.Value = slashRemovedPolicyNumber.Value.Substring(0,2) + slashRemovedPolicyNumber.Value.Substring(3,slashRemovedPolicyNumber.Value.Length-3);
					}
					DDX(m_PolicyNumber,slashRemovedPolicyNumber.Value);	
				}
			}
		}

		//Convert a base 26 code of "A"-"ZZ" to its numeric value
		private int DecodeBase26Alphas(string data)
		{
			int intRecValue = 0;
			double dblRecValue = 0;

			int exponent = data.Length-1;

			for(int loop = 0;loop < data.Length;loop++)
			{
				dblRecValue = (((int)(data[loop]))-65) *(Math.Pow(26,exponent));
				intRecValue += (int)dblRecValue;
				exponent--;
			}
			return intRecValue;
		}

		//Convert a numeric value to a two character base 26 code "AA"-"ZZ"
		private string EncodeBase26Alphas(int data)
		{
			char[] codeValue = new char[2];

			codeValue[1] = (char)((data % 26) + 65);
			codeValue[0] = (char)((data / 26) + 65);

			return new string(codeValue);
		}

		public override List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
		#endregion
