/*
 * Maps one fixed-width X5 record, holding seven rate fields, calculation and spare-part dates, a
 * VIN and a run of supplier, locale and currency codes, between its text form and the mapper's
 * claim entities. Load hands the text to GetFromString, which slices it into the XRecord fields in
 * LengthLookup order and keeps the raw text in m_X5Record. MapDoc then exchanges those fields with
 * the Mapper.Rate, Mapper.Vehicle and Mapper.Calculation attributes through DDX and gives the
 * remaining codes fixed values. GetStringFromData pads each field back to its LengthLookup width.
 * The rate precision in m_NumberOfRateDecimalPlaces is used both for parsing and for formatting,
 * so it has to match on both sides.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Configuration;
using Garvidor.Common.DbAccess.Databases.IntegratedDB.OwnerDataSet;
using Garvidor.Common.DbAccess.Framework;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Enums;
using Garvidor.Enterprise.Common;
using Garvidor.Common;
using Garvidor.Common.Exceptions;
using Garvidor.Common.EnumFiltering;
using Garvidor.Common.Logging;

using Garvidor.Enterprise.Mappers.Internal;

namespace Garvidor.Enterprise.Mappers
{
	//Sub class for XRecord type X5.
	internal class XRecordX5 : XRecordBase
	{
        public XRecordString  m_RecID ;
        public XRecordString  m_system_kalk_nr ;
        public XRecordString  m_recordposition;
        public XRecordString  m_Filler ;
        /// <summary>
        /// The seven rates are doubles rather than text; they are parsed and formatted with
        /// m_NumberOfRateDecimalPlaces implied decimals instead of as plain strings.
        /// </summary>
        public XRecordDouble  m_LabourRate1 ;
        public XRecordDouble  m_LabourRate2 ;
        public XRecordDouble  m_LabourRate3 ;
        public XRecordDouble  m_LabourRate4 ;
        public XRecordDouble  m_LabourRate5 ;
        public XRecordDouble  m_PaintRate1 ;
        public XRecordDouble  m_PaintRate2 ;
        public XRecordString  m_CalculationDateYYYYMMDD ;
        public XRecordString  m_SparepartPriceDateYYYYMMDD ;
        public XRecordString  m_VinNumber ;
        public XRecordString  m_MainSupplierCode ;
        public XRecordString  m_isoCountryCode ;
        public XRecordString  m_isoLanguageCode ;
        public XRecordString  m_noOptimizationCode ;
        public XRecordString  m_priceCompareCode ;
        public XRecordString  m_priceComparePcnt ;
        public XRecordString  m_currency2 ;
        public XRecordString  m_currConvFactor ;
        public XRecordString  m_currConvPcntFactor ;
        public XRecordString  m_currConvDecPos ;
        public XRecordString m_currConvPcntFlag ;
        public XRecordString  m_currConvDate ;
        public XRecordString  m_paintSupplierCode ;
        public XRecordString  m_cdFpaintSupplierCode ;
        public XRecordString  m_SGNCode ;
        public XRecordString  m_partPriceFactor ;
        public XRecordString m_noPaintAutoCode ;
        public XRecordString m_secondFiller;

        /// <summary>
        /// Decimal count passed to ReadDoubleND and the DoubleND formatters. The constructor may
        /// replace the default of 2 from configuration, and MapDoc replaces it again from the
        /// mapper.
        /// </summary>
        private int m_NumberOfRateDecimalPlaces = 2;
        /// <summary>
        /// Raw text of the last parsed record, empty until Load runs. MapDoc parses it a second
        /// time when reading, so a record loaded before the mapper's precision was known is decoded
        /// again with that precision.
        /// </summary>
        private string m_X5Record = "";

        // Last entry: length for 'Second Filler' field - 'm_secondFiller'.
        private int[] LengthLookup = new int[] { 2, 4, 1, 2, 6, 6, 6, 6, 6, 6, 6, 8, 8, 21, 3, 3, 2, 1, 1, 3, 1, 6, 1, 6, 2, 1, 1,
                                                 5, 1, 3};

		//------------------------------------------------------------------------
		// FUNCTION: XRecordX5
		// Constructor
		//------------------------------------------------------------------------
		public XRecordX5()
		{
			// Every field starts as an empty object, so MapDoc and GetStringFromData can run on a
			// record that was never loaded.
			m_RecID		            = new XRecordString() ;
			m_system_kalk_nr	    = new XRecordString() ;
			m_RecPos		                = new XRecordString() ;
			m_Filler		        = new XRecordString() ;
			m_LabourRate1		    = new XRecordDouble() ;
			m_LabourRate2		    = new XRecordDouble() ;
			m_LabourRate3		    = new XRecordDouble() ;
			m_LabourRate4		    = new XRecordDouble() ;
			m_LabourRate5		    = new XRecordDouble() ;
			m_PaintRate1		    = new XRecordDouble() ;
			m_PaintRate2		    = new XRecordDouble() ;
			m_CalculationDateYYYYMMDD	= new XRecordString() ;
			m_SparepartPriceDateYYYYMMDD = new XRecordString() ;
			m_VinNumber		            = new XRecordString() ;
			m_MainSupplierCode		    = new XRecordString() ;
			m_isoCountryCode		    = new XRecordString() ;
			m_isoLanguageCode	        = new XRecordString() ;
			m_noOptimizationCode	    = new XRecordString() ;
			m_priceCompareCode          = new XRecordString() ;
			m_priceComparePcnt	        = new XRecordString() ;
			m_currency2		            = new XRecordString() ;
			m_currConvFactor		    = new XRecordString() ;
			m_currConvPcntFactor		= new XRecordString() ;
			m_currConvDecPos		    = new XRecordString() ;
			m_currConvPcntFlag		    = new XRecordString() ;
			m_currConvDate		        = new XRecordString() ;
			m_paintSupplierCode		    = new XRecordString() ;
			m_cdFpaintSupplierCode		= new XRecordString() ;
			m_SGNCode		            = new XRecordString() ;
            m_partPriceFactor           = new XRecordString();
			m_noPaintAutoCode		    = new XRecordString() ;
			m_secondFiller		        = new XRecordString() ;

			// The configured precision only governs parsing done by Load before MapDoc, because
			// MapDoc overwrites this value from the mapper.
			ConfigManager.TryGet<int>("NumberOfPriceDecimalPlaces", out m_NumberOfRateDecimalPlaces);
		}

		//------------------------------------------------------------------------
		// FUNCTION: MapDoc
		//
		// Perform two-way mapping of the record.
		//------------------------------------------------------------------------
		public override void MapDoc(XRecordMapper Mapper)
		{
			// The mapper's precision is taken first, so both the parse below and a later
			// GetStringFromData use it.
			m_NumberOfRateDecimalPlaces = Mapper.NumberOfRateDecimalPlaces;

			String paintSupplier = String.Empty;
			// NumberOfTPs is used only when it is set and between 1 and 4; a null count, zero or 5
			// and above fall back to 2. The value is then padded to two digits, so 3 gives "03"
			// and a null count gives "02".
			int    toPaintSupplier = (!Mapper.Claim.IsNull.NumberOfTPs && Mapper.Claim.NumberOfTPs > 0 && Mapper.Claim.NumberOfTPs < 5) ? Mapper.Claim.NumberOfTPs : 2;
			paintSupplier = Convert.ToString(toPaintSupplier).PadLeft(2, '0');
			  
			// The stored text is parsed again only in reading mode and only when text was loaded;
			// in writing mode the fields are built from the entities instead.
			if ((Mapper.IsReading == true) && !string.IsNullOrEmpty(m_X5Record))
			{
				// Parsing replaces every field object, so any value set on the fields before
				// MapDoc is discarded.
				GetFromString(m_X5Record);
			}

			// Header fields get fixed values: record id X5 and position 2, with the
			// calculation-number and filler fields left empty.
			DDX(m_RecID		                             , "X5"                                                     );
			DDX(m_system_kalk_nr		                 , ""                                                       );
			DDX(m_RecPos		                                 , "2"                                                      );
			DDX(m_Filler		                         , ""                                                       );
			// The IsReading flag passed to DDX decides the direction: either the parsed rate goes
			// into Mapper.Rate or the attribute fills the field.
			DDX(m_LabourRate1		                     , Mapper.Rate.Attributes["LabourRate"]                     , Mapper.IsReading);
			DDX(m_LabourRate2		                     , Mapper.Rate.Attributes["LabourRate2"]                    , Mapper.IsReading);
			DDX(m_LabourRate3		                     , Mapper.Rate.Attributes["LabourRate3"]                    , Mapper.IsReading);
			DDX(m_LabourRate4		                     , Mapper.Rate.Attributes["LabourRate4"]                    , Mapper.IsReading);
			DDX(m_LabourRate5		                     , Mapper.Rate.Attributes["LabourRate5"]                    , Mapper.IsReading);
			DDX(m_PaintRate1		                     , Mapper.Rate.Attributes["PaintRate"]                      , Mapper.IsReading);
			DDX(m_PaintRate2		                     , Mapper.Rate.Attributes["PaintRate2"]                     , Mapper.IsReading);

            // When writing, only the VIN is taken from the vehicle. When reading, only the
            // calculation date is brought in, and only if the record had one. The VIN is not read
            // back, and the calculation date is not written from the entity.
            if (Mapper.IsReading == false) {
                DDX(m_VinNumber, Mapper.Vehicle.Attributes["VIN"], Mapper.IsReading);
            } else {
                if (!string.IsNullOrEmpty(m_CalculationDateYYYYMMDD.Value)) {
                    XRecordDate x = new XRecordDate();
                    // ConvertToDDMMYY needs at least eight characters, so a shorter non-empty date
                    // throws. MapDoc has no try block, so that exception reaches the caller
                    // unwrapped.
                    string s = ConvertToDDMMYY(m_CalculationDateYYYYMMDD.Value);
                    x = XRecordDate.ReadDate(ref s, 6);
                    DDX(m_CalculationDateYYYYMMDD, Mapper.Calculation.Attributes["CalculationDate"], Mapper.IsReading);
                }                
            }

	        // The remaining fields get fixed values. A single space leaves a field blank, and
	        // GetStringFromData fills it out to its width with the ' ' filler.
	        DDX(m_paintSupplierCode, paintSupplier);                
			DDX(m_SGNCode		, "1");
			DDX(m_noOptimizationCode    , "1");
			DDX(m_priceCompareCode      , " ");
			DDX(m_priceComparePcnt	    , " ");
			DDX(m_currency2		        , " ");
			DDX(m_currConvFactor		, " ");
			DDX(m_currConvPcntFactor	, " ");
			DDX(m_currConvDecPos		, " ");
			DDX(m_currConvPcntFlag		, " ");
			DDX(m_currConvDate		    , " ");			
			DDX(m_cdFpaintSupplierCode	, " ");
            DDX(m_SparepartPriceDateYYYYMMDD, " ");
			DDX(m_MainSupplierCode		, " ");
			DDX(m_isoCountryCode		, " ");
			DDX(m_isoLanguageCode	    , " ");						
            DDX(m_partPriceFactor       , " ");
			DDX(m_noPaintAutoCode		, " ");
			DDX(m_secondFiller		    , "");
		}

		//------------------------------------------------------------------------
		// FUNCTION: GetStringFromData
		//
		// Returns the string of the record with the type and format.
		//------------------------------------------------------------------------
		public override string GetStringFromData()
		{
			// Fields are appended in LengthLookup order, using all 30 widths, which add up to 128
			// characters.
			StringBuilder xRecordString = new StringBuilder() ;

			try
			{
				// Sub Section m_recordID
                xRecordString.Append(StringAsString(m_RecID, LengthLookup[0], ' '));
                xRecordString.Append(StringAsString(m_system_kalk_nr, LengthLookup[1], ' '));
                xRecordString.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));
                xRecordString.Append(StringAsString(m_Filler, LengthLookup[3], ' '));

				// 01/09/2004 #3213. Added the following line.
	            if (m_NumberOfRateDecimalPlaces > 0)
                {
					// With a positive precision the seven rates go through DoubleNDAsString, and
					// with zero they go through DoubleNDAsStringX5. A negative precision appends
					// none of the seven 6-character rate fields, which shortens the text by 42
					// characters.
					xRecordString.Append(DoubleNDAsString(m_LabourRate1, LengthLookup[4], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_LabourRate2, LengthLookup[5], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_LabourRate3, LengthLookup[6], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_LabourRate4, LengthLookup[7], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_LabourRate5, LengthLookup[8], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_PaintRate1, LengthLookup[9], m_NumberOfRateDecimalPlaces, '0'));
					xRecordString.Append(DoubleNDAsString(m_PaintRate2, LengthLookup[10], m_NumberOfRateDecimalPlaces, '0'));
                } 
                else if (m_NumberOfRateDecimalPlaces == 0) {
	                    xRecordString.Append(DoubleNDAsStringX5(m_LabourRate1, LengthLookup[4], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_LabourRate2, LengthLookup[5], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_LabourRate3, LengthLookup[6], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_LabourRate4, LengthLookup[7], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_LabourRate5, LengthLookup[8], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_PaintRate1, LengthLookup[9], m_NumberOfRateDecimalPlaces, '0'));
	                    xRecordString.Append(DoubleNDAsStringX5(m_PaintRate2, LengthLookup[10], m_NumberOfRateDecimalPlaces, '0'));
		                }

                xRecordString.Append(StringAsString(m_CalculationDateYYYYMMDD, LengthLookup[11], ' '));
                xRecordString.Append(StringAsString(m_SparepartPriceDateYYYYMMDD, LengthLookup[12], ' '));
                xRecordString.Append(StringAsString(m_VinNumber, LengthLookup[13], ' '));
                xRecordString.Append(StringAsString(m_MainSupplierCode, LengthLookup[14], ' '));
                // Only for Sweden and Albania are the ISO country and language codes taken from
                // the resolver. This overwrites whatever MapDoc or Load put in those fields; other
                // countries keep the existing values, which MapDoc sets to a blank.
                CountryCodeEnum tmpCountry = Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetCountryCode();
                if (tmpCountry == CountryCodeEnum.Sweden || tmpCountry == CountryCodeEnum.Albania) {
                    m_isoCountryCode.Value = Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetIsoCountryCode().ToString();
                    m_isoLanguageCode.Value = Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetIsoLenguageCode();                
                }
                xRecordString.Append(StringAsString(m_isoCountryCode, LengthLookup[15], ' '));
                xRecordString.Append(StringAsString(m_isoLanguageCode, LengthLookup[16], ' '));
                xRecordString.Append(StringAsString(m_noOptimizationCode, LengthLookup[17], ' '));
                xRecordString.Append(StringAsString(m_priceCompareCode, LengthLookup[18], ' '));
                xRecordString.Append(StringAsString(m_priceComparePcnt, LengthLookup[19], ' '));
                xRecordString.Append(StringAsString(m_currency2, LengthLookup[20], ' '));
                xRecordString.Append(StringAsString(m_currConvFactor, LengthLookup[21], ' '));
                xRecordString.Append(StringAsString(m_currConvDecPos, LengthLookup[22], ' '));
                xRecordString.Append(StringAsString(m_currConvDate, LengthLookup[23], ' '));
                xRecordString.Append(StringAsString(m_paintSupplierCode, LengthLookup[24], ' '));
                xRecordString.Append(StringAsString(m_cdFpaintSupplierCode, LengthLookup[25], ' '));
                xRecordString.Append(StringAsString(m_SGNCode, LengthLookup[26], ' '));
                xRecordString.Append(StringAsString(m_partPriceFactor, LengthLookup[27], ' '));
                xRecordString.Append(StringAsString(m_noPaintAutoCode, LengthLookup[28], ' '));
                xRecordString.Append(StringAsString(m_secondFiller, LengthLookup[29], ' '));
			}
            catch (Exception ex)
            {
                // Any formatting failure is wrapped in XRecordMapperException together with the
                // concrete type name.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }

			return xRecordString.ToString();
		}

		//------------------------------------------------------------------------------------
		// FUNCTION: Load
		//
		// Load the XRecord based on the XRecord input string.
		//------------------------------------------------------------------------------------
		public override void Load( string X5Record )
		{
			// Parses at once with the current precision and also stores the text, which MapDoc
			// parses again.
			GetFromString(X5Record);
		}

		//------------------------------------------------------------------------------------
		// FUNCTION: GetFromString
		//
		// Load the XRecord based on the XRecord input string.
		//------------------------------------------------------------------------------------
		private void GetFromString( string XRecord )
		{
			// Each reader takes s by ref and advances it past its field, so the calls must stay in
			// LengthLookup order. Reordering them shifts every later field.
			String	s = XRecord;
			// The raw text is stored before parsing starts, so it is kept even when parsing
			// throws.
			m_X5Record = s;

			try
			{
				m_RecID		                = XRecordString.ReadString(ref s, LengthLookup[0]);
				m_system_kalk_nr	        = XRecordString.ReadString(ref s, LengthLookup[1]);
				m_RecPos		                    = XRecordString.ReadString(ref s, LengthLookup[2]);
				m_Filler		            = XRecordString.ReadString(ref s, LengthLookup[3]);

				// 01/09/2004 #3213. Added the following lines related to
				//                  PriceEngineRateFilter change.
				m_LabourRate1		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[4], m_NumberOfRateDecimalPlaces);
				m_LabourRate2		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[5], m_NumberOfRateDecimalPlaces);
				m_LabourRate3		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[6], m_NumberOfRateDecimalPlaces);
				m_LabourRate4		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[7], m_NumberOfRateDecimalPlaces);
				m_LabourRate5		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[8], m_NumberOfRateDecimalPlaces);
				m_PaintRate1		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[9], m_NumberOfRateDecimalPlaces);
				m_PaintRate2		        = XRecordDouble.ReadDoubleND(ref s, LengthLookup[10], m_NumberOfRateDecimalPlaces);

				m_CalculationDateYYYYMMDD	= XRecordString.ReadString(ref s, LengthLookup[11]);
				m_SparepartPriceDateYYYYMMDD = XRecordString.ReadString(ref s, LengthLookup[12]);
				m_VinNumber		            = XRecordString.ReadString(ref s, LengthLookup[13]);
				m_MainSupplierCode		    = XRecordString.ReadString(ref s, LengthLookup[14]);
				m_isoCountryCode		    = XRecordString.ReadString(ref s, LengthLookup[15]);
				m_isoLanguageCode	        = XRecordString.ReadString(ref s, LengthLookup[16]);
				m_noOptimizationCode	    = XRecordString.ReadString(ref s, LengthLookup[17]);
				m_priceCompareCode          = XRecordString.ReadString(ref s, LengthLookup[18]);
				m_priceComparePcnt	        = XRecordString.ReadString(ref s, LengthLookup[19]);
				m_currency2		            = XRecordString.ReadString(ref s, LengthLookup[20]);
				m_currConvFactor		    = XRecordString.ReadString(ref s, LengthLookup[21]);
				m_currConvDecPos		    = XRecordString.ReadString(ref s, LengthLookup[22]);
				m_currConvDate		        = XRecordString.ReadString(ref s, LengthLookup[23]);
				m_paintSupplierCode		    = XRecordString.ReadString(ref s, LengthLookup[24]);
				m_cdFpaintSupplierCode		= XRecordString.ReadString(ref s, LengthLookup[25]);
				m_SGNCode		            = XRecordString.ReadString(ref s, LengthLookup[26]);
				m_partPriceFactor           = XRecordString.ReadString(ref s, LengthLookup[27]);
				m_noPaintAutoCode		    = XRecordString.ReadString(ref s, LengthLookup[28]);
				m_secondFiller		        = XRecordString.ReadString(ref s, LengthLookup[29]);
			}
			catch (Exception e)
			{
				// Parsing failures are wrapped with the type name. The message starts with
				// "Mapping" rather than "Exception mapping", so read failures can be told apart
				// from write failures.
				throw new XRecordMapperException("Mapping " + GetType().Name, e);
			}
		}

        /// <summary>
        /// Rebuilds an eight-character YYYYMMDD string as DDMMYY by taking characters 6-7, then
        /// 4-5, then 2-3, which drops the first two year digits. For example, "12345678" becomes
        /// "785634".
        /// </summary>
        private string ConvertToDDMMYY(string YYYYMMDD) {
            string day = YYYYMMDD.Substring(6, 2);
            string month = YYYYMMDD.Substring(4, 2);
            string year = YYYYMMDD.Substring(2, 2);

            return day + month + year;
        }

        public override List<String> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
