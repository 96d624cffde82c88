/*
 * Converts one fixed-width record line to and from typed fields, and maps those fields onto the
 * claim's driver contact, repairer contact and claim attributes. GetStringFromData and
 * Load/GetFromString walk the same LengthLookup widths in the same order, so each field's index is
 * what ties the two directions together. MapDoc runs after Load when reading and before
 * GetStringFromData when writing, and every DDX call that touches the document is given
 * mapper.IsReading to pick the direction. In MapDoc the header and the m_Unused fields are set
 * from constants, not from document data.
 */
using System;
using System.Diagnostics;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_04.
	/// </summary>
	class XRecordXG_O4 : XRecordBase
	{
		#region Private Variables
		/// <summary>
		/// Field widths in record order. Index 2 is the base SequenceNumber, not a field of this
		/// class. The eighteen widths add up to 91 characters, and both asserts need all 18
		/// entries.
		/// </summary>
		static int[] LengthLookup = new int [] {2, 4, 
												1, 2, 1, 3, 4, 1, 1, 1, 1,
												6 , 6, 1, 1,	  1, 		// DriverDOB, DriverDateOfTest, DriverLicenceType, DriverPolicySeen, RepairerInScheme
												35, 	// DriverOccupation
												20};	// OtherReference (Policy Number)

		XRecordString m_RecID = new XRecordString();					//  2	XG
		XRecordString m_Filler = new XRecordString();					//  4	(blank)		
		XRecordString m_SubType = new XRecordString();					//  2	O4
		XRecordString m_UnusedAssCentreSelectedFlag = new XRecordString();	// 1	T
		XRecordString m_UnusedEngineerInitials = new XRecordString();	//  3
		XRecordString m_UnusedModelCode = new XRecordString();			//  4
		XRecordString m_UnusedUnitNumberNotKnown = new XRecordString();	//  1	F
		XRecordString m_UnusedRadioFitted = new XRecordString();		//  1
		XRecordString m_UnusedSpareFitted = new XRecordString();		//  1
		XRecordString m_UnusedRoadFundLicence = new XRecordString();	//  1
		XRecordDate m_DriverDOB = new XRecordDate();					//  6
		XRecordDate m_DriverDateOfTest = new XRecordDate();				//  6
		XRecordString m_DriverLicenceType = new XRecordString();		//  1
		XRecordBool m_DriverPolicySeen = new XRecordBool();				//  1  Y/N
		XRecordBool m_RepairerInScheme = new XRecordBool();				//  1  Y/N
		XRecordString m_DriverOccupation = new XRecordString();			// 35
		XRecordString m_OtherReference = new XRecordString();			// 20
		#endregion Private Variables

		public XRecordXG_O4()
		{
		}

		#region Public Methods / Functions
		public override string GetStringFromData()
		{
			// Each Append is given the width at its field's index. Inserting a field therefore
			// means inserting its width at the matching position here and reading it at the same
			// position in GetFromString.
			Debug.Assert(LengthLookup.Length > 17,"LengthLookup G O4");

			System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
			try
			{
				xrecord.Append(AsString(m_RecID, LengthLookup[0]));
				xrecord.Append(AsString(m_Filler, LengthLookup[1]));
				xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
				xrecord.Append(AsString(m_SubType, LengthLookup[3]));

				xrecord.Append(AsString(m_UnusedAssCentreSelectedFlag, LengthLookup[4]));
				xrecord.Append(AsString(m_UnusedEngineerInitials, LengthLookup[5]));
				xrecord.Append(AsString(m_UnusedModelCode, LengthLookup[6]));
				xrecord.Append(AsString(m_UnusedUnitNumberNotKnown, LengthLookup[7]));
				xrecord.Append(AsString(m_UnusedRadioFitted, LengthLookup[8]));
				xrecord.Append(AsString(m_UnusedSpareFitted, LengthLookup[9]));
				xrecord.Append(AsString(m_UnusedRoadFundLicence, LengthLookup[10]));

				xrecord.Append(AsString(m_DriverDOB, LengthLookup[11]));
				xrecord.Append(AsString(m_DriverDateOfTest, LengthLookup[12]));
				xrecord.Append(AsString(m_DriverLicenceType, LengthLookup[13]));
				// Both Y/N flags go through BoolYNAsString, with 'N' passed as the default
				// character.
				xrecord.Append(BoolYNAsString(m_DriverPolicySeen, LengthLookup[14], 'N'));
				xrecord.Append(BoolYNAsString(m_RepairerInScheme, LengthLookup[15],'N'));
				xrecord.Append(AsString(m_DriverOccupation, LengthLookup[16]));
				xrecord.Append(AsString(m_OtherReference, LengthLookup[17]));
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with the class name, and the original exception is kept
				// as the inner exception.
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
			// The same data string is passed by ref to every reader in turn, so this order must
			// match GetStringFromData field for field.
			Debug.Assert(LengthLookup.Length > 17,"LengthLookup G O4");

			try
			{
				m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);

				m_UnusedAssCentreSelectedFlag = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_UnusedEngineerInitials = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_UnusedModelCode = XRecordString.ReadString(ref data, LengthLookup[6]);
				m_UnusedUnitNumberNotKnown = XRecordString.ReadString(ref data, LengthLookup[7]);
				m_UnusedRadioFitted = XRecordString.ReadString(ref data, LengthLookup[8]);
				m_UnusedSpareFitted = XRecordString.ReadString(ref data, LengthLookup[9]);
				m_UnusedRoadFundLicence = XRecordString.ReadString(ref data, LengthLookup[10]);

				// DriverDOB is read with ReadDateAlternative while DriverDateOfTest uses ReadDate,
				// so the two dates are not parsed alike; keep each reader paired with its own
				// field.
				m_DriverDOB = XRecordDate.ReadDateAlternative(ref data, LengthLookup[11]);
				m_DriverDateOfTest = XRecordDate.ReadDate(ref data, LengthLookup[12]);
				m_DriverLicenceType = XRecordString.ReadString(ref data, LengthLookup[13]);
				m_DriverPolicySeen = XRecordBool.ReadBool(ref data, LengthLookup[14]);
				m_RepairerInScheme = XRecordBool.ReadBool(ref data, LengthLookup[15]);
				m_DriverOccupation = XRecordString.ReadString(ref data, LengthLookup[16]);
				m_OtherReference = XRecordString.ReadString(ref data, LengthLookup[17]);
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
				// These header fields are filled from constants in both directions. Only the
				// driver, repairer and OtherReference fields below reach the document.
				DDX(m_RecID, "XG");
				DDX(m_Filler, "");
				DDX(base.SequenceNumber, "2");				// 2	Constant "2"
				DDX(m_SubType, "O4");						// 2	Constant "O4"
				DDX(m_UnusedAssCentreSelectedFlag, "F");
				DDX(m_UnusedEngineerInitials, "");
				DDX(m_UnusedModelCode, "");
				DDX(m_UnusedUnitNumberNotKnown, "F");
				DDX(m_UnusedRadioFitted, "");
				DDX(m_UnusedSpareFitted, "");
				DDX(m_UnusedRoadFundLicence, "");

				// The mapping order here does not need to follow the record layout, because every
				// DDX targets a named field rather than a position.
				DDX_DriverFields(mapper);
				DDX_RepairerInScheme(mapper);
				DDX(m_OtherReference, mapper.Claim.Attributes["OtherReference"], mapper.IsReading);			// 20
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_O4.cs", ex);
			}
		}

		private void DDX_RepairerInScheme(XRecordMapper mapper)
		{
			// GetOrCreatePOCType is told the direction. When it returns null, the InScheme flag is
			// simply not mapped.
			RepairerContact contact = (RepairerContact)mapper.GetOrCreatePOCType(ContactTypeEnum.Repairer, mapper.IsReading);
			if (contact != null)
				DDX(m_RepairerInScheme, contact.Attributes["InScheme"], mapper.IsReading);
		}

		private void DDX_DriverFields(XRecordMapper mapper)
		{
			// All five driver fields hang on this one contact lookup, so a null result skips all
			// of them together.
			DriverContact driverContact = (DriverContact)mapper.GetOrCreatePOCType(ContactTypeEnum.UserDriver,mapper.IsReading);
			if (driverContact != null)
			{
				DDX(m_DriverDOB, driverContact.Attributes["DriverDOB"], mapper.IsReading);
				DDX(m_DriverDateOfTest, driverContact.Attributes["DriverDateOfTest"], mapper.IsReading);
				DDX(m_DriverPolicySeen, driverContact.Attributes["DriverPolicySeen"], mapper.IsReading);
				DDX(m_DriverOccupation, driverContact.Attributes["DriverOccupation"], mapper.IsReading);
				// The licence type goes through DDX_Enum with DriverLicenceEnum, and it receives
				// the whole mapper instead of only the direction flag.
				DDX_Enum(mapper,m_DriverLicenceType,driverContact.Attributes["DriverLicenceType"],typeof(DriverLicenceEnum));
			}
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion Public Methods / Functions
	}

}
