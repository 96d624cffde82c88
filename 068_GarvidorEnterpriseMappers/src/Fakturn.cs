/*
 * Lays out one fixed-width text record as typed properties. Each property has a Field attribute
 * giving a sequence number, a width and a starting offset, and it reads and writes its value
 * through the inherited ReadFieldEntry and WriteFieldEntry under a string key equal to its own
 * name. Offsets chain, so each field starts where the previous one ends, except for a few
 * stretches that no property here covers. Dates, times, whole numbers and amounts use their own
 * field types with padding and format attributes. MapDocument fills three properties from an
 * assessment document, and the stream constructor hands its backing stream to the base class.
 */
namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Neither constructor adds any setup of its own. The parameterless one leaves everything to
	/// FakturnBase, and the other passes its stream straight to the base constructor, so any
	/// reading or writing of that stream happens in the base class and not here.
	/// </summary>
	[Record(1468)]
	public class Fakturn : FakturnBase
	{
		#region Constructors
		/// <summary>
		/// Initialize a new instance of <see cref="Fakturn"/> 
		/// class.
		/// </summary>
		public Fakturn()
		{
		}
	
		/// <summary>
		/// Initialize a new instance of <see cref="Fakturn"/> 
		/// class.
		/// </summary>
		public Fakturn(System.IO.Stream backingStream)
			:base(backingStream)
		{
		}
		#endregion

		/// <summary>
		/// The Field arguments read as sequence number, width and start. RecordId has sequence 0,
		/// is 2 characters wide and starts at offset 1, so it covers offsets 1 and 2 and the next
		/// field starts at 1 + 2 = 3. Every later start is the previous start plus its width,
		/// except where a stretch is left uncovered. Changing one width therefore means shifting
		/// every later start.
		/// </summary>
		[Field(0, 2, 1)]
		public StringField RecordId
		{
			// The getter looks the value up by string key instead of a backing field, so this
			// property holds no state of its own. The value lives wherever ReadFieldEntry and
			// WriteFieldEntry reach in the base class.
			get
			{ 
				// Only this string links the getter to the setter, so it must stay spelled exactly
				// like the key in the setter. The cast requires the entry under that key to be a
				// StringField.
				return (StringField)ReadFieldEntry("RecordId"); 
			}
			set
			{ 
				// The setter passes StringField as the type argument, which matches the type the
				// getter casts to. In every property of this class the getter's cast and the
				// setter's type argument are the same type.
				WriteFieldEntry<StringField>(value, "RecordId"); 
			}
		}
	
		/// <summary>
		/// Starts at 3 = 1 + 2, right after RecordId, and is one character wide.
		/// </summary>
		[Field(1, 1, 3)]
		public StringField Identifier
		{
			get
			{ 
				return (StringField)ReadFieldEntry("Identifier"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "Identifier"); 
			}
		}
	
		/// <summary>
		/// Offset 4 follows the one-character Identifier at 3. With width 6 it covers 4 to 9, so
		/// the next field starts at 10.
		/// </summary>
		[Field(2, 6, 4)]
		public StringField CustomerNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CustomerNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CustomerNumber"); 
			}
		}
	
		/// <summary>
		/// One character at offset 10, so CalculationNumber begins at 11.
		/// </summary>
		[Field(3, 1, 10)]
		public StringField InvoiceStatisticControl
		{
			get
			{ 
				return (StringField)ReadFieldEntry("InvoiceStatisticControl"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "InvoiceStatisticControl"); 
			}
		}
	
		/// <summary>
		/// Ten characters from 11 to 20, so TerminalName starts at 11 + 10 = 21.
		/// </summary>
		[Field(4, 10, 11)]
		public StringField CalculationNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CalculationNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CalculationNumber"); 
			}
		}
	
		/// <summary>
		/// Width 8 from 21 covers 21 to 28, and the one-character country code after it takes 29.
		/// </summary>
		[Field(5, 8, 21)]
		public StringField TerminalName
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TerminalName"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TerminalName"); 
			}
		}
	
		[Field(6, 1, 29)]
		public StringField TerminalCountryCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TerminalCountryCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TerminalCountryCode"); 
			}
		}
	
		/// <summary>
		/// The three two-character master codes sit back to back at 30, 32 and 34, each starting 2
		/// after the one before.
		/// </summary>
		[Field(7, 2, 30)]
		public StringField ManufacturerCodeMaster
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ManufacturerCodeMaster"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ManufacturerCodeMaster"); 
			}
		}
	
		[Field(8, 2, 32)]
		public StringField ModelCodeMaster
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ModelCodeMaster"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ModelCodeMaster"); 
			}
		}
	
		[Field(9, 2, 34)]
		public StringField SubModelCodeMaster
		{
			get
			{ 
				return (StringField)ReadFieldEntry("SubModelCodeMaster"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "SubModelCodeMaster"); 
			}
		}
	
		/// <summary>
		/// The widest field in the record: 152 characters from 36 to 187. SystemCalculationNumber
		/// therefore starts at 36 + 152 = 188, and any change to this width moves every later
		/// offset.
		/// </summary>
		[Field(10, 152, 36)]
		public StringField ModelOptions
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ModelOptions"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ModelOptions"); 
			}
		}
	
		/// <summary>
		/// Four characters from 188 to 191, followed by two one-character codes at 192 and 193.
		/// </summary>
		[Field(11, 4, 188)]
		public StringField SystemCalculationNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("SystemCalculationNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "SystemCalculationNumber"); 
			}
		}
	
		[Field(12, 1, 192)]
		public StringField VehicleTypeCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("VehicleTypeCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "VehicleTypeCode"); 
			}
		}
	
		[Field(13, 1, 193)]
		public StringField CalculationType
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CalculationType"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CalculationType"); 
			}
		}
	
		/// <summary>
		/// This is a DateField rather than a StringField. The format ddMMyyyy is a two-digit day, a
		/// two-digit month and a four-digit year, 2 + 2 + 4 = 8 characters, which matches the
		/// declared width of 8 at offset 194. The attribute also declares left padding with '0'.
		/// </summary>
		[Field(14, 8, 194, '0', PaddingType.Left, '0')]
		[FieldFormat("ddMMyyyy")]
		public DateField SystemIPLDate
		{
			get
			{ 
				// The cast requires the entry under this key to have been written as a DateField,
				// which the setter does through its type argument.
				return (DateField)ReadFieldEntry("SystemIPLDate"); 
			}
			set
			{ 
				WriteFieldEntry<DateField>(value, "SystemIPLDate"); 
			}
		}
	
		/// <summary>
		/// HHmmss is the hour on the 24-hour clock, then minutes, then seconds: 2 + 2 + 2 = 6
		/// characters, matching width 6 at offset 202. The ending time uses the same layout at 208
		/// = 202 + 6.
		/// </summary>
		[Field(15, 6, 202, '0', PaddingType.Left, '0')]
		[FieldFormat("HHmmss")]
		public TimeField CalculationStartingTime
		{
			get
			{ 
				return (TimeField)ReadFieldEntry("CalculationStartingTime"); 
			}
			set
			{ 
				WriteFieldEntry<TimeField>(value, "CalculationStartingTime"); 
			}
		}
	
		[Field(16, 6, 208, '0', PaddingType.Left, '0')]
		[FieldFormat("HHmmss")]
		public TimeField CalculationEndingTime
		{
			get
			{ 
				return (TimeField)ReadFieldEntry("CalculationEndingTime"); 
			}
			set
			{ 
				WriteFieldEntry<TimeField>(value, "CalculationEndingTime"); 
			}
		}
	
		/// <summary>
		/// ErrorCode and the terminal field after it are each 4 characters wide, at 214 and 218,
		/// which brings the next start to 222.
		/// </summary>
		[Field(17, 4, 214)]
		public StringField ErrorCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ErrorCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ErrorCode"); 
			}
		}
	
		[Field(18, 4, 218)]
		public StringField TerminalIdHex
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TerminalIdHex"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TerminalIdHex"); 
			}
		}
	
		/// <summary>
		/// Six characters from 222 to 227, which leaves 228 as the start of the 21-character
		/// vehicle field.
		/// </summary>
		[Field(19, 6, 222)]
		public StringField AllocationNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("AllocationNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "AllocationNumber"); 
			}
		}
	
		/// <summary>
		/// 21 characters from 228 to 248, so the run of one-character codes begins at 249.
		/// </summary>
		[Field(20, 21, 228)]
		public StringField VehicleIdentificationNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("VehicleIdentificationNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "VehicleIdentificationNumber"); 
			}
		}
	
		/// <summary>
		/// Offsets 249, 250, 251 and 252 hold four one-character codes in a row.
		/// </summary>
		[Field(21, 1, 249)]
		public StringField VehicleValuationCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("VehicleValuationCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "VehicleValuationCode"); 
			}
		}
	
		[Field(22, 1, 250)]
		public StringField FraudFileCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("FraudFileCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "FraudFileCode"); 
			}
		}
	
		[Field(23, 1, 251)]
		public StringField VINCallUpCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("VINCallUpCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "VINCallUpCode"); 
			}
		}
	
		[Field(24, 1, 252)]
		public StringField DatasetIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("DatasetIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "DatasetIdentification"); 
			}
		}
	
		/// <summary>
		/// Two characters at 253 and 254, followed by a one-character control code at 255.
		/// </summary>
		[Field(25, 2, 253)]
		public StringField PaintCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("PaintCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "PaintCode"); 
			}
		}
	
		[Field(26, 1, 255)]
		public StringField PaintControlCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("PaintControlCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "PaintControlCode"); 
			}
		}
	
		/// <summary>
		/// An Int32Field declared with '0' and PaddingType.Left in a width of 2, so by that
		/// declaration a one-digit value such as 7 is laid out as 07. It spans 256 and 257, and the
		/// second print option code repeats this layout at 258.
		/// </summary>
		[Field(27, 2, 256, '0', PaddingType.Left)]
		public Int32Field PrintOptionCode
		{
			get
			{ 
				// The Int32Field cast requires the entry under this key to have been written as an
				// Int32Field, which the setter below does.
				return (Int32Field)ReadFieldEntry("PrintOptionCode"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "PrintOptionCode"); 
			}
		}
	
		[Field(28, 2, 258, '0', PaddingType.Left)]
		public Int32Field SecondPrintOptionCode
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("SecondPrintOptionCode"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "SecondPrintOptionCode"); 
			}
		}
	
		[Field(29, 1, 260)]
		public StringField GlassCalculationCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("GlassCalculationCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "GlassCalculationCode"); 
			}
		}
	
		/// <summary>
		/// CountryCodeOld and CoutryCodeISO together take offsets 261 to 264: one character, then
		/// three starting at 262.
		/// </summary>
		[Field(30, 1, 261)]
		public StringField CountryCodeOld
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CountryCodeOld"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CountryCodeOld"); 
			}
		}
	
		[Field(31, 3, 262)]
		public StringField CoutryCodeISO
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CoutryCodeISO"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CoutryCodeISO"); 
			}
		}
	
		/// <summary>
		/// One character at 265, then the two-character LanguageCodeISO at 266 and 267.
		/// </summary>
		[Field(32, 1, 265)]
		public StringField LanguageCodeOld
		{
			get
			{ 
				return (StringField)ReadFieldEntry("LanguageCodeOld"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "LanguageCodeOld"); 
			}
		}
	
		[Field(33, 2, 266)]
		public StringField LanguageCodeISO
		{
			get
			{ 
				return (StringField)ReadFieldEntry("LanguageCodeISO"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "LanguageCodeISO"); 
			}
		}
	
		[Field(34, 1, 268)]
		public StringField SparePartCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("SparePartCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "SparePartCode"); 
			}
		}
	
		[Field(35, 1, 269)]
		public StringField InvoicingTextCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("InvoicingTextCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "InvoicingTextCode"); 
			}
		}
	
		[Field(36, 1, 270)]
		public StringField UniversalTypeCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("UniversalTypeCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "UniversalTypeCode"); 
			}
		}
	
		/// <summary>
		/// Two eight-character fields back to back, from 271 to 278 and from 279 to 286.
		/// </summary>
		[Field(37, 8, 271)]
		public StringField XDollarIADReferenceNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("XDollarIADReferenceNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "XDollarIADReferenceNumber"); 
			}
		}
	
		[Field(38, 8, 279)]
		public StringField XDollarLogicalTerminal
		{
			get
			{ 
				return (StringField)ReadFieldEntry("XDollarLogicalTerminal"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "XDollarLogicalTerminal"); 
			}
		}
	
		[Field(39, 1, 287)]
		public StringField VehicleValuation
		{
			get
			{ 
				return (StringField)ReadFieldEntry("VehicleValuation"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "VehicleValuation"); 
			}
		}
	
		[Field(40, 1, 288)]
		public StringField SupplierIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("SupplierIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "SupplierIdentification"); 
			}
		}
	
		[Field(41, 1, 289)]
		public StringField InputTerminalOrigin
		{
			get
			{ 
				return (StringField)ReadFieldEntry("InputTerminalOrigin"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "InputTerminalOrigin"); 
			}
		}
	
		/// <summary>
		/// Two characters at 290 and 291, so TimeStamp starts at 292.
		/// </summary>
		[Field(42, 2, 290)]
		public StringField TPNumber
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TPNumber"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TPNumber"); 
			}
		}
	
		/// <summary>
		/// Declared as a StringField of width 8 from 292 to 299, so no date or time format
		/// attribute applies to its text, unlike the DateField and TimeField properties above.
		/// </summary>
		[Field(43, 8, 292)]
		public StringField TimeStamp
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TimeStamp"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TimeStamp"); 
			}
		}
	
		/// <summary>
		/// Three characters from 300 to 302.
		/// </summary>
		[Field(44, 3, 300)]
		public StringField TerminalCountryCodeISO
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TerminalCountryCodeISO"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TerminalCountryCodeISO"); 
			}
		}
	
		[Field(45, 1, 303)]
		public StringField ZendarexClickIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ZendarexClickIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ZendarexClickIdentification"); 
			}
		}
	
		[Field(46, 3, 304)]
		public StringField CountryCodeISOOutput
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CountryCodeISOOutput"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CountryCodeISOOutput"); 
			}
		}
	
		/// <summary>
		/// A one-character Int32Field at 307 with no padding arguments. The two-character print
		/// option codes and the four-character counts further down, by contrast, declare '0' and
		/// PaddingType.Left.
		/// </summary>
		[Field(47, 1, 307)]
		public Int32Field CurrencyDecimalPositions
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("CurrencyDecimalPositions"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "CurrencyDecimalPositions"); 
			}
		}
	
		[Field(48, 1, 308)]
		public StringField CurrencyRun
		{
			get
			{ 
				return (StringField)ReadFieldEntry("CurrencyRun"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "CurrencyRun"); 
			}
		}
	
		[Field(49, 1, 309)]
		public StringField InvoiceStatisticOldNew
		{
			get
			{ 
				return (StringField)ReadFieldEntry("InvoiceStatisticOldNew"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "InvoiceStatisticOldNew"); 
			}
		}
	
		[Field(50, 1, 310)]
		public StringField OfflineDatasetInformation
		{
			get
			{ 
				return (StringField)ReadFieldEntry("OfflineDatasetInformation"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "OfflineDatasetInformation"); 
			}
		}
	
		[Field(51, 1, 311)]
		public StringField OptimizationIDE
		{
			get
			{ 
				return (StringField)ReadFieldEntry("OptimizationIDE"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "OptimizationIDE"); 
			}
		}
	
		/// <summary>
		/// Three characters from 312 to 314. It is declared as a StringField, so it has no numeric
		/// format attribute.
		/// </summary>
		[Field(52, 3, 312)]
		public StringField TotalAmountDents
		{
			get
			{ 
				return (StringField)ReadFieldEntry("TotalAmountDents"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "TotalAmountDents"); 
			}
		}
	
		[Field(53, 1, 315)]
		public StringField RepairSystemIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("RepairSystemIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "RepairSystemIdentification"); 
			}
		}
	
		[Field(54, 1, 316)]
		public StringField XMLVariant
		{
			get
			{ 
				return (StringField)ReadFieldEntry("XMLVariant"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "XMLVariant"); 
			}
		}
	
		[Field(55, 1, 317)]
		public StringField XMLDetail
		{
			get
			{ 
				return (StringField)ReadFieldEntry("XMLDetail"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "XMLDetail"); 
			}
		}
	
		[Field(56, 1, 318)]
		public StringField HailSystem2Identification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("HailSystem2Identification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "HailSystem2Identification"); 
			}
		}
	
		/// <summary>
		/// Three characters from 319 to 321.
		/// </summary>
		[Field(57, 3, 319)]
		public StringField MainSupplierCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("MainSupplierCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "MainSupplierCode"); 
			}
		}
	
		[Field(58, 1, 322)]
		public StringField PaintMaterialIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("PaintMaterialIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "PaintMaterialIdentification"); 
			}
		}
	
		/// <summary>
		/// Ends the unbroken run that began at offset 1: one character at 323, so this block
		/// finishes at 324.
		/// </summary>
		[Field(59, 1, 323)]
		public StringField AZTPaintDataIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("AZTPaintDataIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "AZTPaintDataIdentification"); 
			}
		}
	
		/// <summary>
		/// The sequence goes from 59 to 61 and the offset from 324 to 342, so no property here maps
		/// the 18 characters in between. From here on, amounts are ten-wide DoubleField values
		/// declared with '0' left padding and FieldFormat(2, true). Starts step by 10, so sequence
		/// 61 at 342 puts sequence 75 at 342 + 14 × 10 = 482.
		/// </summary>
		[Field(61, 10, 342, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountParts
		{
			get
			{ 
				// The DoubleField cast matches the DoubleField type argument the setter uses under
				// the same key.
				return (DoubleField)ReadFieldEntry("TotalAmountParts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountParts"); 
			}
		}
	
		[Field(62, 10, 352, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountAdditionalCosts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountAdditionalCosts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountAdditionalCosts"); 
			}
		}
	
		[Field(63, 10, 362, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountLabour
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountLabour"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountLabour"); 
			}
		}
	
		[Field(64, 10, 372, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountPaint
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountPaint"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountPaint"); 
			}
		}
	
		/// <summary>
		/// Sequence 65 starts at 382 = 342 + 4 × 10.
		/// </summary>
		[Field(65, 10, 382, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostsWithoutVAT
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostsWithoutVAT"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostsWithoutVAT"); 
			}
		}
	
		[Field(66, 10, 392, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountWasteDisposal
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountWasteDisposal"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountWasteDisposal"); 
			}
		}
	
		[Field(67, 10, 402, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATOnRepairCost
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATOnRepairCost"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATOnRepairCost"); 
			}
		}
	
		[Field(68, 10, 412, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostsIncludingVAT
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostsIncludingVAT"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostsIncludingVAT"); 
			}
		}
	
		[Field(69, 10, 422, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountNewForOldDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountNewForOldDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountNewForOldDeduction"); 
			}
		}
	
		[Field(70, 10, 432, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountBeforeOptimizationWithoutVAT
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountBeforeOptimizationWithoutVAT"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountBeforeOptimizationWithoutVAT"); 
			}
		}
	
		[Field(71, 10, 442, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATOnTotalAmountBeforeOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATOnTotalAmountBeforeOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATOnTotalAmountBeforeOptimization"); 
			}
		}
	
		[Field(72, 10, 452, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATAmountForReplacementParts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATAmountForReplacementParts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATAmountForReplacementParts"); 
			}
		}
	
		[Field(73, 10, 462, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountBeforeOptimizationIncludingVAT
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountBeforeOptimizationIncludingVAT"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountBeforeOptimizationIncludingVAT"); 
			}
		}
	
		[Field(74, 10, 472, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostBeforeOptimizationWithVATAfterExcessDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostBeforeOptimizationWithVATAfterExcessDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostBeforeOptimizationWithVATAfterExcessDeduction"); 
			}
		}
	
		/// <summary>
		/// Closes the first amount block, ending at 482 + 10 = 492.
		/// </summary>
		[Field(75, 10, 482, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField GrandTotalBeforeOptimizationWithVATAfterExcessDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("GrandTotalBeforeOptimizationWithVATAfterExcessDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "GrandTotalBeforeOptimizationWithVATAfterExcessDeduction"); 
			}
		}
	
		/// <summary>
		/// Sequence 76 is not used, and the start moves from 492 to 502, so no property here covers
		/// those 10 characters.
		/// </summary>
		[Field(77, 10, 502, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField IncreaseFlatRateAmount
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("IncreaseFlatRateAmount"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "IncreaseFlatRateAmount"); 
			}
		}
	
		[Field(78, 10, 512, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField DeductionFlatRateAmount
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("DeductionFlatRateAmount"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "DeductionFlatRateAmount"); 
			}
		}
	
		[Field(79, 10, 522, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField SundryPartsTotal
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("SundryPartsTotal"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "SundryPartsTotal"); 
			}
		}
	
		[Field(80, 10, 532, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField SundryPartsMaterial
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("SundryPartsMaterial"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "SundryPartsMaterial"); 
			}
		}
	
		/// <summary>
		/// Sequence 81 at 542 ends this run at 551.
		/// </summary>
		[Field(81, 10, 542, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField DeductionReusableParts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("DeductionReusableParts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "DeductionReusableParts"); 
			}
		}
	
		/// <summary>
		/// The sequence goes from 81 to 83 and the start from 552 to 582, leaving 30 characters
		/// unmapped here. Sequences 83 to 96 then step by 10 up to a start of 712.
		/// </summary>
		[Field(83, 10, 582, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TransportationCosts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TransportationCosts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TransportationCosts"); 
			}
		}
	
		[Field(84, 10, 592, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField Alignment
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("Alignment"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "Alignment"); 
			}
		}
	
		[Field(85, 10, 602, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField UpholsteryWork
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("UpholsteryWork"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "UpholsteryWork"); 
			}
		}
	
		[Field(86, 10, 612, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VehicleTransportation
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VehicleTransportation"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VehicleTransportation"); 
			}
		}
	
		[Field(87, 10, 622, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField EmergencyRepair
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("EmergencyRepair"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "EmergencyRepair"); 
			}
		}
	
		[Field(88, 10, 632, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField AdhesiveSealingMaterial
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("AdhesiveSealingMaterial"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "AdhesiveSealingMaterial"); 
			}
		}
	
		[Field(89, 10, 642, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField Polishing
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("Polishing"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "Polishing"); 
			}
		}
	
		[Field(90, 10, 652, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField UnderbodyLabour
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("UnderbodyLabour"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "UnderbodyLabour"); 
			}
		}
	
		[Field(91, 10, 662, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField UnderbodySealantMaterial
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("UnderbodySealantMaterial"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "UnderbodySealantMaterial"); 
			}
		}
	
		[Field(92, 10, 672, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField HollowCavityLabour
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("HollowCavityLabour"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "HollowCavityLabour"); 
			}
		}
	
		[Field(93, 10, 682, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField HollowCavitySealantMaterial
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("HollowCavitySealantMaterial"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "HollowCavitySealantMaterial"); 
			}
		}
	
		/// <summary>
		/// Sequence 94 starts at 692 = 582 + 11 × 10.
		/// </summary>
		[Field(94, 10, 692, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalUnderbodyHollowCavity
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalUnderbodyHollowCavity"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalUnderbodyHollowCavity"); 
			}
		}
	
		[Field(95, 10, 702, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountExtraItems
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountExtraItems"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountExtraItems"); 
			}
		}
	
		/// <summary>
		/// Ends at 721. The next mapped start is 742.
		/// </summary>
		[Field(96, 10, 712, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField AdditionalCost
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("AdditionalCost"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "AdditionalCost"); 
			}
		}
	
		/// <summary>
		/// Sequence 97 is not used, and the 20 characters from 722 to 741 are not mapped here. The
		/// five labour rates fill 742 to 791, and a one-character code follows at 792.
		/// </summary>
		[Field(98, 10, 742, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourRate1
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourRate1"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourRate1"); 
			}
		}
	
		[Field(99, 10, 752, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourRate2
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourRate2"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourRate2"); 
			}
		}
	
		[Field(100, 10, 762, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourRate3
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourRate3"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourRate3"); 
			}
		}
	
		[Field(101, 10, 772, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourRate4
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourRate4"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourRate4"); 
			}
		}
	
		[Field(102, 10, 782, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourRate5
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourRate5"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourRate5"); 
			}
		}
	
		/// <summary>
		/// One character at 792, right after LabourRate5 ends at 791.
		/// </summary>
		[Field(103, 1, 792)]
		public StringField LabourRateCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("LabourRateCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "LabourRateCode"); 
			}
		}
	
		/// <summary>
		/// Width 8 with FieldFormat(1, true) rather than the (2, true) the ten-wide amounts carry.
		/// The five classification counts start at 793, 801, 809, 817 and 825, each 8 after the one
		/// before, and end at 832.
		/// </summary>
		[Field(104, 8, 793, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUClassification1
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUClassification1"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUClassification1"); 
			}
		}
	
		[Field(105, 8, 801, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUClassification2
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUClassification2"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUClassification2"); 
			}
		}
	
		[Field(106, 8, 809, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUClassification3
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUClassification3"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUClassification3"); 
			}
		}
	
		[Field(107, 8, 817, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUClassification4
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUClassification4"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUClassification4"); 
			}
		}
	
		[Field(108, 8, 825, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUClassification5
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUClassification5"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUClassification5"); 
			}
		}
	
		/// <summary>
		/// Width 10 and FieldFormat(2, true) return at 833. Sequences 109 to 113 step by 10 up to a
		/// start of 873 and end at 882.
		/// </summary>
		[Field(109, 10, 833, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField NumberWULabourTotal
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWULabourTotal"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWULabourTotal"); 
			}
		}
	
		[Field(110, 10, 843, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField SpecialLabour
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("SpecialLabour"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "SpecialLabour"); 
			}
		}
	
		[Field(111, 10, 853, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourDeductionReusableParts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourDeductionReusableParts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourDeductionReusableParts"); 
			}
		}
	
		[Field(112, 10, 863, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourAmountIncreased
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourAmountIncreased"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourAmountIncreased"); 
			}
		}
	
		[Field(113, 10, 873, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField LabourAmountDecreased
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("LabourAmountDecreased"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "LabourAmountDecreased"); 
			}
		}
	
		/// <summary>
		/// Sequence 114 is not used, and the start moves from 883 to 913, a 30-character stretch.
		/// </summary>
		[Field(115, 10, 913, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField PaintRate1
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("PaintRate1"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "PaintRate1"); 
			}
		}
	
		[Field(116, 10, 923, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField PaintRate2
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("PaintRate2"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "PaintRate2"); 
			}
		}
	
		/// <summary>
		/// One character at 933, between the two paint rates and the paint classification counts.
		/// </summary>
		[Field(117, 1, 933)]
		public StringField PaintRateCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("PaintRateCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "PaintRateCode"); 
			}
		}
	
		/// <summary>
		/// Width 6 with FieldFormat(1, true). The two paint classifications take 934 to 939 and 940
		/// to 945.
		/// </summary>
		[Field(118, 6, 934, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUPaintClassification1
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUPaintClassification1"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUPaintClassification1"); 
			}
		}
	
		[Field(119, 6, 940, '0', PaddingType.Left, '0')]
		[FieldFormat(1,true)]
		public DoubleField NumberWUPaintClassification2
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUPaintClassification2"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUPaintClassification2"); 
			}
		}
	
		/// <summary>
		/// Ten-wide amounts resume at 946 and step by 10 up to a start of 996, ending at 1005.
		/// </summary>
		[Field(120, 10, 946, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField NumberWUPaintTotal
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NumberWUPaintTotal"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NumberWUPaintTotal"); 
			}
		}
	
		[Field(121, 10, 956, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField PaintFlatRateExtraItems
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("PaintFlatRateExtraItems"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "PaintFlatRateExtraItems"); 
			}
		}
	
		[Field(122, 10, 966, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField AmountPaintLabourIncreased
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("AmountPaintLabourIncreased"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "AmountPaintLabourIncreased"); 
			}
		}
	
		[Field(123, 10, 976, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField AmountPaintLabourDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("AmountPaintLabourDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "AmountPaintLabourDeduction"); 
			}
		}
	
		[Field(124, 10, 986, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField PaintMaterialIndex
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("PaintMaterialIndex"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "PaintMaterialIndex"); 
			}
		}
	
		[Field(125, 10, 996, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField PaintMaterialCosts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("PaintMaterialCosts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "PaintMaterialCosts"); 
			}
		}
	
		/// <summary>
		/// Sequence 126 is not used, and this field starts at 1036, after a 30-character stretch
		/// that begins at 1006.
		/// </summary>
		[Field(127, 10, 1036, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField NFODeductionParts
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NFODeductionParts"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NFODeductionParts"); 
			}
		}
	
		[Field(128, 10, 1046, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField NFODeductionPaint
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("NFODeductionPaint"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "NFODeductionPaint"); 
			}
		}
	
		[Field(129, 10, 1056, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField Excess
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("Excess"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "Excess"); 
			}
		}
	
		[Field(130, 10, 1066, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField DeductionPreviousAccident
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("DeductionPreviousAccident"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "DeductionPreviousAccident"); 
			}
		}
	
		[Field(131, 10, 1076, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField DeductionPreviousDamage
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("DeductionPreviousDamage"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "DeductionPreviousDamage"); 
			}
		}
	
		[Field(132, 10, 1086, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostsDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostsDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostsDeduction"); 
			}
		}
	
		/// <summary>
		/// One character at 1096, after RepairCostsDeduction's span from 1086 to 1095.
		/// </summary>
		[Field(133, 1, 1096)]
		public StringField ExcessIdentification
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ExcessIdentification"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ExcessIdentification"); 
			}
		}
	
		/// <summary>
		/// Ten characters from 1097 to 1106. The one-character field before it moves this start off
		/// the step of ten the neighbouring amounts follow.
		/// </summary>
		[Field(134, 10, 1097, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VehicleValue
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VehicleValue"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VehicleValue"); 
			}
		}
	
		/// <summary>
		/// One character at 1107.
		/// </summary>
		[Field(135, 1, 1107)]
		public StringField ParticipationVATCode
		{
			get
			{ 
				return (StringField)ReadFieldEntry("ParticipationVATCode"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "ParticipationVATCode"); 
			}
		}
	
		/// <summary>
		/// Sequence 136 is not used, and neither are the 18 characters from 1108 to 1125. Sequences
		/// 137 to 147 then step by 10 from 1126 up to a start of 1226.
		/// </summary>
		[Field(137, 10, 1126, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostsWithoutVATAfterOptimisation
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostsWithoutVATAfterOptimisation"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostsWithoutVATAfterOptimisation"); 
			}
		}
	
		[Field(138, 10, 1136, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountWasteDisposalAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountWasteDisposalAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountWasteDisposalAfterOptimization"); 
			}
		}
	
		[Field(139, 10, 1146, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATOnRepairCostAfterOptimisation
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATOnRepairCostAfterOptimisation"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATOnRepairCostAfterOptimisation"); 
			}
		}
	
		[Field(140, 10, 1156, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostsIncludingVATAfterOptimisation
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostsIncludingVATAfterOptimisation"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostsIncludingVATAfterOptimisation"); 
			}
		}
	
		[Field(141, 10, 1166, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountNewForOldDeductionAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountNewForOldDeductionAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountNewForOldDeductionAfterOptimization"); 
			}
		}
	
		[Field(142, 10, 1176, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountWithoutVATAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountWithoutVATAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountWithoutVATAfterOptimization"); 
			}
		}
	
		[Field(143, 10, 1186, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATOnTotalAmountAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATOnTotalAmountAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATOnTotalAmountAfterOptimization"); 
			}
		}
	
		[Field(144, 10, 1196, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField VATAmountForReplacementPartsAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("VATAmountForReplacementPartsAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "VATAmountForReplacementPartsAfterOptimization"); 
			}
		}
	
		[Field(145, 10, 1206, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField TotalAmountIncludingVATAfterOptimization
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("TotalAmountIncludingVATAfterOptimization"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "TotalAmountIncludingVATAfterOptimization"); 
			}
		}
	
		/// <summary>
		/// Sequence 146 starts at 1216 = 1126 + 9 × 10. Its key string matches the property name
		/// letter for letter, as every key in this class does.
		/// </summary>
		[Field(146, 10, 1216, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RepairCostAfterOptimizationWithVATAfterEzcessDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RepairCostAfterOptimizationWithVATAfterEzcessDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RepairCostAfterOptimizationWithVATAfterEzcessDeduction"); 
			}
		}
	
		[Field(147, 10, 1226, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField GrandTotalAfterOptimizationWithVATAfterExcessDeduction
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("GrandTotalAfterOptimizationWithVATAfterExcessDeduction"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "GrandTotalAfterOptimizationWithVATAfterExcessDeduction"); 
			}
		}
	
		/// <summary>
		/// Sequence 148 is not used, and neither are the 10 characters from 1236. The three counts
		/// are four-wide Int32Field values declared with '0' left padding, at 1246, 1250 and 1254,
		/// so by that declaration a count of 12 is laid out as 0012.
		/// </summary>
		[Field(149, 4, 1246, '0', PaddingType.Left)]
		public Int32Field NumberMutationsRecorded
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("NumberMutationsRecorded"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "NumberMutationsRecorded"); 
			}
		}
	
		[Field(150, 4, 1250, '0', PaddingType.Left)]
		public Int32Field NumberPositionsRecorded
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("NumberPositionsRecorded"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "NumberPositionsRecorded"); 
			}
		}
	
		[Field(151, 4, 1254, '0', PaddingType.Left)]
		public Int32Field NumberPositionsPrinted
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("NumberPositionsPrinted"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "NumberPositionsPrinted"); 
			}
		}
	
		/// <summary>
		/// The four properties at sequences 153 to 156 carry identical FieldSection arguments, both
		/// name and number. The section starts at 1266, after the eight characters from 1258 are
		/// passed over, and its declared fields end at 1287.
		/// </summary>
		[FieldSection("AggregateStatistics", 5)]
		[Field(153, 1, 1266)]
		public Int32Field AggregateCode
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("AggregateCode"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "AggregateCode"); 
			}
		}
	
		/// <summary>
		/// One character at 1267, right after AggregateCode at 1266. Like AggregateCode, it is an
		/// Int32Field with no padding arguments.
		/// </summary>
		[FieldSection("AggregateStatistics", 5)]
		[Field(154, 1, 1267)]
		public Int32Field AggregateStatus
		{
			get
			{ 
				return (Int32Field)ReadFieldEntry("AggregateStatus"); 
			}
			set
			{ 
				WriteFieldEntry<Int32Field>(value, "AggregateStatus"); 
			}
		}
	
		/// <summary>
		/// Amounts in the section use the same ten-wide DoubleField layout as elsewhere: 1268 to
		/// 1277, then 1278 to 1287.
		/// </summary>
		[FieldSection("AggregateStatistics", 5)]
		[Field(155, 10, 1268, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField CostsPartsRepair
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("CostsPartsRepair"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "CostsPartsRepair"); 
			}
		}
	
		[FieldSection("AggregateStatistics", 5)]
		[Field(156, 10, 1278, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField CostsAggregateRepair
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("CostsAggregateRepair"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "CostsAggregateRepair"); 
			}
		}
	
		/// <summary>
		/// Sequence 157 is not used, and the start jumps from 1288 to 1406, leaving 118 characters
		/// that no property here maps.
		/// </summary>
		[Field(158, 10, 1406, '0', PaddingType.Left, '0')]
		[FieldFormat(2,true)]
		public DoubleField RiskAmount
		{
			get
			{ 
				return (DoubleField)ReadFieldEntry("RiskAmount"); 
			}
			set
			{ 
				WriteFieldEntry<DoubleField>(value, "RiskAmount"); 
			}
		}
	
		/// <summary>
		/// The last field, 35 characters from 1416 to 1450. This is the highest offset any property
		/// here reaches.
		/// </summary>
		[Field(159, 35, 1416)]
		public StringField AIDAPadRefernce
		{
			get
			{ 
				return (StringField)ReadFieldEntry("AIDAPadRefernce"); 
			}
			set
			{ 
				WriteFieldEntry<StringField>(value, "AIDAPadRefernce"); 
			}
		}
	
	
		/// <summary>
		/// Copies three values from an assessment document into this record. The document's Root is
		/// narrowed to Assessment, and each value is then assigned through a property setter, so it
		/// is written by WriteFieldEntry under that property's key. No other property is assigned
		/// here.
		/// </summary>
		protected override void MapDocument(Garvidor.Enterprise.Entities.AssessmentDocument assessmentDoc)
		{
			// The as-cast yields null instead of throwing when Root is not an Assessment.
			var assessment = assessmentDoc.Root as Garvidor.Enterprise.Entities.Assessment;
			// Debug.Assert is compiled only into debug builds. In other builds a null assessment
			// reaches the next line and raises a NullReferenceException there.
			System.Diagnostics.Debug.Assert(assessment != null);
			// The assessment's CustomerNumber goes into the six-character field at offset 4.
			CustomerNumber = assessment.CustomerNumber;
			// The assessment's Originator, not a property with a matching name, fills
			// TerminalName, the eight-character field at 21.
			TerminalName = assessment.Originator;
			// The assessment's AssessmentNumber fills CalculationNumber, the ten-character field
			// at offset 11.
			CalculationNumber = assessment.AssessmentNumber;
		}

		protected override void MapOutput90(string output90)
		{
		}
	}
}
