/*
 * Defines a persisted, versioned vehicle record whose data lives in the attribute store inherited
 * from DocumentEntity rather than in C# fields. The constructor registers 66 named, typed
 * attributes and only then wraps that same collection in a VehicleIsNull object. After that, every
 * typed property is a cast read or a plain write against the entry keyed by its name. Related
 * entities are declared through class attributes and reached through the inherited Associated
 * store, either as a single object or as an EntityList. The nested Association and Attribute
 * classes hold the same key strings as constants, so callers can name entries without literals.
 */
using System;
using System.Xml.Schema;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// PersistenceInfo names a key column and a table code, and each AssociationAttribute names a
	/// related entity. Where the third argument is 1, the matching property reads a single object
	/// through AsObject (CvpModelOption, InspectionType, Salvage). Where it is 0, the property
	/// returns an EntityList through AsList (ImpactDirection, Valuation, ImpactArea, VehicleCheck).
	/// The last declaration, whose final argument is false, has no property and no Association
	/// constant in this class.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VEHCLE")]
	[Versioned]
	[AssociationAttribute("CvpModelOption", "CvpModelOption", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InspectionType", "InspectionType", 1, AggregationType.AssociatedNonComposition, true)]
	[AssociationAttribute("ImpactDirection", "ImpactDirection", 0, AggregationType.Composition, true)]
	[AssociationAttribute("Valuation", "Valuation", 0, AggregationType.Composition, true)]
	[AssociationAttribute("Salvage", "Salvage", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ImpactArea", "ImpactArea", 0, AggregationType.Composition, true)]
	[AssociationAttribute("VehicleCheck", "VehicleCheck", 0, AggregationType.Composition, true)]
	[AssociationAttribute("Vehicle", "Assessment", 1, AggregationType.Composition, false)]
	public class Vehicle : DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor and never again, so IsNull refers to the same object
		/// for the life of the entity.
		/// </summary>
		private VehicleIsNull m_IsNull;

		/// <summary>
		/// Read-only. With no setter, callers cannot swap the wrapper for one built over a
		/// different collection.
		/// </summary>
		public VehicleIsNull IsNull 
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers each attribute with a name, a number and a CLR type in the inherited store.
		/// The number is 0 for every non-string attribute and positive for every string one. The
		/// names given here are the keys that the properties and the nested Attribute constants
		/// must match exactly.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("AccessoriesValueAmt", 0, typeof(Currency));
			base.AddAttributeInfo("AirBagDeployedDriver", 0, typeof(bool));
			base.AddAttributeInfo("AirBagDeployedNearside", 0, typeof(bool));
			base.AddAttributeInfo("AirBagDeployedOffside", 0, typeof(bool));
			base.AddAttributeInfo("AirBagDeployedPassenger", 0, typeof(bool));
			base.AddAttributeInfo("AirBagFittedDriver", 0, typeof(bool));
			base.AddAttributeInfo("AirBagFittedNearside", 0, typeof(bool));
			base.AddAttributeInfo("AirBagFittedOffside", 0, typeof(bool));
			base.AddAttributeInfo("AirBagFittedPassenger", 0, typeof(bool));
			// This enum-typed attribute is kept apart from the eight per-position AirBagFitted and
			// AirBagDeployed booleans above. Nothing in this class keeps them consistent with each
			// other.
			base.AddAttributeInfo("AirbagsFitted", 0, typeof(AirbagsFittedEnum));
			base.AddAttributeInfo("AirConFitted", 0, typeof(bool));
			base.AddAttributeInfo("AirConOperational", 0, typeof(bool));
			// BodyColour is the first string entry. String numbers vary, for example 12 here, 2
			// for RegCode and 65 for Cvp_Segment.
			base.AddAttributeInfo("BodyColour", 12, typeof(string));
			base.AddAttributeInfo("BodyStyle", 32, typeof(string));
			base.AddAttributeInfo("CDPlayerPresent", 0, typeof(bool));
			base.AddAttributeInfo("CherishedPlateIndicator", 0, typeof(bool));
			base.AddAttributeInfo("Cvp_Bdresult", 25, typeof(string));
			base.AddAttributeInfo("Cvp_Commvalue", 20, typeof(string));
			base.AddAttributeInfo("Cvp_Dbversion", 25, typeof(string));
			base.AddAttributeInfo("Cvp_Manufyear", 9, typeof(string));
			base.AddAttributeInfo("Cvp_PurchasePrice", 0, typeof(Currency));
			base.AddAttributeInfo("Cvp_SalePrice", 0, typeof(Currency));
			base.AddAttributeInfo("Cvp_Segment", 65, typeof(string));
			base.AddAttributeInfo("Cvp_Uniquekey", 55, typeof(string));
			base.AddAttributeInfo("Cvp_Vehtype", 15, typeof(string));
			// Dates are registered as DateTime, a value type, so their getters unbox and cannot
			// hand back an absent date as null.
			base.AddAttributeInfo("DateOfCarTax", 0, typeof(DateTime));
			base.AddAttributeInfo("DateOfMOT", 0, typeof(DateTime));
			base.AddAttributeInfo("DateOfSale", 0, typeof(DateTime));
			base.AddAttributeInfo("EngineCC", 0, typeof(int));
			base.AddAttributeInfo("EngineDesc", 50, typeof(string));
			base.AddAttributeInfo("EngineNumber", 35, typeof(string));
			base.AddAttributeInfo("EngineOutput", 0, typeof(int));
			base.AddAttributeInfo("EngineOutputUnit", 0, typeof(EngineOutputUnitEnum));
			base.AddAttributeInfo("FuelType", 0, typeof(FuelEnum));
			base.AddAttributeInfo("FullServiceHistoryAvail", 0, typeof(bool));
			base.AddAttributeInfo("GearBox", 0, typeof(VehicleGearBoxEnum));
			base.AddAttributeInfo("ICEValueAmt", 0, typeof(Currency));
			// Registered with a lower-case first letter. The property and the constant reuse that
			// exact spelling because every lookup is by string.
			base.AddAttributeInfo("isMiles", 0, typeof(bool));
			base.AddAttributeInfo("KeysAvailable", 0, typeof(bool));
			base.AddAttributeInfo("MonthManufacture", 0, typeof(int));
			base.AddAttributeInfo("MonthReg", 0, typeof(int));
			base.AddAttributeInfo("NumAxles", 0, typeof(int));
			base.AddAttributeInfo("Odometer", 0, typeof(int));
			base.AddAttributeInfo("OdometerStatus", 0, typeof(OdometerStatusEnum));
			base.AddAttributeInfo("OdometerTBA", 0, typeof(bool));
			base.AddAttributeInfo("PaintNumber", 35, typeof(string));
			base.AddAttributeInfo("RadioPresent", 0, typeof(bool));
			base.AddAttributeInfo("RegCode", 2, typeof(string));
			base.AddAttributeInfo("Registration", 21, typeof(string));
			base.AddAttributeInfo("SpareWheelPresent", 0, typeof(bool));
			base.AddAttributeInfo("TaxDiscPresent", 0, typeof(bool));
			base.AddAttributeInfo("TmisBillingGroup", 0, typeof(int));
			base.AddAttributeInfo("TmisDerivativeCode", 30, typeof(string));
			base.AddAttributeInfo("TmisReference", 0, typeof(int));
			base.AddAttributeInfo("TmisSerialNumber", 20, typeof(string));
			base.AddAttributeInfo("TmisSubscriberTerminalId", 8, typeof(string));
			base.AddAttributeInfo("TowRequested", 0, typeof(bool));
			base.AddAttributeInfo("UnderWarranty", 0, typeof(UnderWarrantyEnum));
			base.AddAttributeInfo("VehicleRegistrationDate", 0, typeof(DateTime));
			base.AddAttributeInfo("VIN", 21, typeof(string));
			base.AddAttributeInfo("VIN2", 21, typeof(string));
			base.AddAttributeInfo("VINSearchDone", 0, typeof(bool));
			base.AddAttributeInfo("VINTBA", 0, typeof(bool));
			base.AddAttributeInfo("WarrantyDate", 0, typeof(DateTime));
			base.AddAttributeInfo("YearManufacture", 0, typeof(int));
			base.AddAttributeInfo("YearReg", 0, typeof(int));
		}

		/// <summary>
		/// Order matters here. base() runs first, then InitialiseAttributes fills Attributes, and
		/// only after that is VehicleIsNull given the collection, so it is built once all 66
		/// entries exist.
		/// </summary>
		public Vehicle() : base()
		{
			// Must run before any property is touched, because every property indexes Attributes
			// by a name that is registered only by this call.
			InitialiseAttributes();
			m_IsNull = new VehicleIsNull(this.Attributes);
		}

		/// <summary>
		/// Each property below is a thin typed view over one entry in Attributes. The getter looks
		/// the entry up by name and casts Value. The setter stores value into Value with no checks
		/// of its own.
		/// </summary>
		public Currency AccessoriesValueAmt
		{
			get
			{
				return (Currency)base.Attributes["AccessoriesValueAmt"].Value;
			}
			set
			{
				base.Attributes["AccessoriesValueAmt"].Value = value;
			}
		}

		public bool AirBagDeployedDriver
		{
			get
			{
				// bool is a value type, so this unboxing cast throws if Value holds null or
				// anything other than a boxed bool.
				return (bool)base.Attributes["AirBagDeployedDriver"].Value;
			}
			set
			{
				base.Attributes["AirBagDeployedDriver"].Value = value;
			}
		}

		public bool AirBagDeployedNearside
		{
			get
			{
				return (bool)base.Attributes["AirBagDeployedNearside"].Value;
			}
			set
			{
				base.Attributes["AirBagDeployedNearside"].Value = value;
			}
		}

		public bool AirBagDeployedOffside
		{
			get
			{
				return (bool)base.Attributes["AirBagDeployedOffside"].Value;
			}
			set
			{
				base.Attributes["AirBagDeployedOffside"].Value = value;
			}
		}

		public bool AirBagDeployedPassenger
		{
			get
			{
				return (bool)base.Attributes["AirBagDeployedPassenger"].Value;
			}
			set
			{
				base.Attributes["AirBagDeployedPassenger"].Value = value;
			}
		}

		public bool AirBagFittedDriver
		{
			get
			{
				return (bool)base.Attributes["AirBagFittedDriver"].Value;
			}
			set
			{
				base.Attributes["AirBagFittedDriver"].Value = value;
			}
		}

		public bool AirBagFittedNearside
		{
			get
			{
				return (bool)base.Attributes["AirBagFittedNearside"].Value;
			}
			set
			{
				base.Attributes["AirBagFittedNearside"].Value = value;
			}
		}

		public bool AirBagFittedOffside
		{
			get
			{
				return (bool)base.Attributes["AirBagFittedOffside"].Value;
			}
			set
			{
				base.Attributes["AirBagFittedOffside"].Value = value;
			}
		}

		public bool AirBagFittedPassenger
		{
			get
			{
				return (bool)base.Attributes["AirBagFittedPassenger"].Value;
			}
			set
			{
				base.Attributes["AirBagFittedPassenger"].Value = value;
			}
		}

		/// <summary>
		/// Enum-typed like the other enum properties. The cast unboxes Value and throws if it is
		/// null.
		/// </summary>
		public AirbagsFittedEnum AirbagsFitted
		{
			get
			{
				return (AirbagsFittedEnum)base.Attributes["AirbagsFitted"].Value;
			}
			set
			{
				base.Attributes["AirbagsFitted"].Value = value;
			}
		}

		public bool AirConFitted
		{
			get
			{
				return (bool)base.Attributes["AirConFitted"].Value;
			}
			set
			{
				base.Attributes["AirConFitted"].Value = value;
			}
		}

		public bool AirConOperational
		{
			get
			{
				return (bool)base.Attributes["AirConOperational"].Value;
			}
			set
			{
				base.Attributes["AirConOperational"].Value = value;
			}
		}

		public string BodyColour
		{
			get
			{
				// String getters use as rather than a cast, so a null or non-string Value yields
				// null instead of throwing.
				return (base.Attributes["BodyColour"].Value as string);
			}
			set
			{
				// The string is stored exactly as given. There is no trimming here and no length
				// check against the number registered for it, so a 20-character value is passed to
				// the store unchanged despite the 12 registered.
				base.Attributes["BodyColour"].Value = value;
			}
		}

		public string BodyStyle
		{
			get
			{
				return (base.Attributes["BodyStyle"].Value as string);
			}
			set
			{
				base.Attributes["BodyStyle"].Value = value;
			}
		}

		public bool CDPlayerPresent
		{
			get
			{
				return (bool)base.Attributes["CDPlayerPresent"].Value;
			}
			set
			{
				base.Attributes["CDPlayerPresent"].Value = value;
			}
		}

		public bool CherishedPlateIndicator
		{
			get
			{
				return (bool)base.Attributes["CherishedPlateIndicator"].Value;
			}
			set
			{
				base.Attributes["CherishedPlateIndicator"].Value = value;
			}
		}

		/// <summary>
		/// The Cvp_ group is mostly strings, but Cvp_PurchasePrice and Cvp_SalePrice are Currency.
		/// String getters here return null where the value-type getters would throw.
		/// </summary>
		public string Cvp_Bdresult
		{
			get
			{
				return (base.Attributes["Cvp_Bdresult"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Bdresult"].Value = value;
			}
		}

		public string Cvp_Commvalue
		{
			get
			{
				return (base.Attributes["Cvp_Commvalue"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Commvalue"].Value = value;
			}
		}

		public string Cvp_Dbversion
		{
			get
			{
				return (base.Attributes["Cvp_Dbversion"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Dbversion"].Value = value;
			}
		}

		/// <summary>
		/// Held as a string even though YearManufacture is an int. The two are separate entries,
		/// and neither setter updates the other.
		/// </summary>
		public string Cvp_Manufyear
		{
			get
			{
				return (base.Attributes["Cvp_Manufyear"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Manufyear"].Value = value;
			}
		}

		public Currency Cvp_PurchasePrice
		{
			get
			{
				return (Currency)base.Attributes["Cvp_PurchasePrice"].Value;
			}
			set
			{
				base.Attributes["Cvp_PurchasePrice"].Value = value;
			}
		}

		public Currency Cvp_SalePrice
		{
			get
			{
				return (Currency)base.Attributes["Cvp_SalePrice"].Value;
			}
			set
			{
				base.Attributes["Cvp_SalePrice"].Value = value;
			}
		}

		public string Cvp_Segment
		{
			get
			{
				return (base.Attributes["Cvp_Segment"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Segment"].Value = value;
			}
		}

		public string Cvp_Uniquekey
		{
			get
			{
				return (base.Attributes["Cvp_Uniquekey"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Uniquekey"].Value = value;
			}
		}

		public string Cvp_Vehtype
		{
			get
			{
				return (base.Attributes["Cvp_Vehtype"].Value as string);
			}
			set
			{
				base.Attributes["Cvp_Vehtype"].Value = value;
			}
		}

		/// <summary>
		/// Unboxes to DateTime, so a null Value throws. There is no nullable date anywhere in this
		/// class.
		/// </summary>
		public DateTime DateOfCarTax
		{
			get
			{
				return (DateTime)base.Attributes["DateOfCarTax"].Value;
			}
			set
			{
				base.Attributes["DateOfCarTax"].Value = value;
			}
		}

		public DateTime DateOfMOT
		{
			get
			{
				return (DateTime)base.Attributes["DateOfMOT"].Value;
			}
			set
			{
				base.Attributes["DateOfMOT"].Value = value;
			}
		}

		public DateTime DateOfSale
		{
			get
			{
				return (DateTime)base.Attributes["DateOfSale"].Value;
			}
			set
			{
				base.Attributes["DateOfSale"].Value = value;
			}
		}

		/// <summary>
		/// A plain int with no range check. EngineOutput and EngineOutputUnit are separate
		/// attributes, so changing the unit does not rescale EngineOutput.
		/// </summary>
		public int EngineCC
		{
			get
			{
				return (int)base.Attributes["EngineCC"].Value;
			}
			set
			{
				base.Attributes["EngineCC"].Value = value;
			}
		}

		public string EngineDesc
		{
			get
			{
				return (base.Attributes["EngineDesc"].Value as string);
			}
			set
			{
				base.Attributes["EngineDesc"].Value = value;
			}
		}

		public string EngineNumber
		{
			get
			{
				return (base.Attributes["EngineNumber"].Value as string);
			}
			set
			{
				base.Attributes["EngineNumber"].Value = value;
			}
		}

		public int EngineOutput
		{
			get
			{
				return (int)base.Attributes["EngineOutput"].Value;
			}
			set
			{
				base.Attributes["EngineOutput"].Value = value;
			}
		}

		public EngineOutputUnitEnum EngineOutputUnit
		{
			get
			{
				return (EngineOutputUnitEnum)base.Attributes["EngineOutputUnit"].Value;
			}
			set
			{
				base.Attributes["EngineOutputUnit"].Value = value;
			}
		}

		public FuelEnum FuelType
		{
			get
			{
				return (FuelEnum)base.Attributes["FuelType"].Value;
			}
			set
			{
				base.Attributes["FuelType"].Value = value;
			}
		}

		public bool FullServiceHistoryAvail
		{
			get
			{
				return (bool)base.Attributes["FullServiceHistoryAvail"].Value;
			}
			set
			{
				base.Attributes["FullServiceHistoryAvail"].Value = value;
			}
		}

		public VehicleGearBoxEnum GearBox
		{
			get
			{
				return (VehicleGearBoxEnum)base.Attributes["GearBox"].Value;
			}
			set
			{
				base.Attributes["GearBox"].Value = value;
			}
		}

		public Currency ICEValueAmt
		{
			get
			{
				return (Currency)base.Attributes["ICEValueAmt"].Value;
			}
			set
			{
				base.Attributes["ICEValueAmt"].Value = value;
			}
		}

		public bool isMiles
		{
			get
			{
				return (bool)base.Attributes["isMiles"].Value;
			}
			set
			{
				base.Attributes["isMiles"].Value = value;
			}
		}

		public bool KeysAvailable
		{
			get
			{
				return (bool)base.Attributes["KeysAvailable"].Value;
			}
			set
			{
				base.Attributes["KeysAvailable"].Value = value;
			}
		}

		/// <summary>
		/// Month and year are separate ints, and the setter accepts any int, so 0 or 13 is stored
		/// as given.
		/// </summary>
		public int MonthManufacture
		{
			get
			{
				return (int)base.Attributes["MonthManufacture"].Value;
			}
			set
			{
				base.Attributes["MonthManufacture"].Value = value;
			}
		}

		public int MonthReg
		{
			get
			{
				return (int)base.Attributes["MonthReg"].Value;
			}
			set
			{
				base.Attributes["MonthReg"].Value = value;
			}
		}

		public int NumAxles
		{
			get
			{
				return (int)base.Attributes["NumAxles"].Value;
			}
			set
			{
				base.Attributes["NumAxles"].Value = value;
			}
		}

		/// <summary>
		/// Odometer, OdometerStatus, OdometerTBA and isMiles are independent entries. Writing one
		/// leaves the others as they were.
		/// </summary>
		public int Odometer
		{
			get
			{
				return (int)base.Attributes["Odometer"].Value;
			}
			set
			{
				base.Attributes["Odometer"].Value = value;
			}
		}

		public OdometerStatusEnum OdometerStatus
		{
			get
			{
				return (OdometerStatusEnum)base.Attributes["OdometerStatus"].Value;
			}
			set
			{
				base.Attributes["OdometerStatus"].Value = value;
			}
		}

		public bool OdometerTBA
		{
			get
			{
				return (bool)base.Attributes["OdometerTBA"].Value;
			}
			set
			{
				base.Attributes["OdometerTBA"].Value = value;
			}
		}

		public string PaintNumber
		{
			get
			{
				return (base.Attributes["PaintNumber"].Value as string);
			}
			set
			{
				base.Attributes["PaintNumber"].Value = value;
			}
		}

		public bool RadioPresent
		{
			get
			{
				return (bool)base.Attributes["RadioPresent"].Value;
			}
			set
			{
				base.Attributes["RadioPresent"].Value = value;
			}
		}

		public string RegCode
		{
			get
			{
				return (base.Attributes["RegCode"].Value as string);
			}
			set
			{
				base.Attributes["RegCode"].Value = value;
			}
		}

		public string Registration
		{
			get
			{
				return (base.Attributes["Registration"].Value as string);
			}
			set
			{
				base.Attributes["Registration"].Value = value;
			}
		}

		public bool SpareWheelPresent
		{
			get
			{
				return (bool)base.Attributes["SpareWheelPresent"].Value;
			}
			set
			{
				base.Attributes["SpareWheelPresent"].Value = value;
			}
		}

		public bool TaxDiscPresent
		{
			get
			{
				return (bool)base.Attributes["TaxDiscPresent"].Value;
			}
			set
			{
				base.Attributes["TaxDiscPresent"].Value = value;
			}
		}

		/// <summary>
		/// TmisBillingGroup and TmisReference are ints, while the other three Tmis entries are
		/// strings. Reading an unset Tmis value therefore throws for these two but returns null for
		/// the strings.
		/// </summary>
		public int TmisBillingGroup
		{
			get
			{
				return (int)base.Attributes["TmisBillingGroup"].Value;
			}
			set
			{
				base.Attributes["TmisBillingGroup"].Value = value;
			}
		}

		public string TmisDerivativeCode
		{
			get
			{
				return (base.Attributes["TmisDerivativeCode"].Value as string);
			}
			set
			{
				base.Attributes["TmisDerivativeCode"].Value = value;
			}
		}

		public int TmisReference
		{
			get
			{
				return (int)base.Attributes["TmisReference"].Value;
			}
			set
			{
				base.Attributes["TmisReference"].Value = value;
			}
		}

		public string TmisSerialNumber
		{
			get
			{
				return (base.Attributes["TmisSerialNumber"].Value as string);
			}
			set
			{
				base.Attributes["TmisSerialNumber"].Value = value;
			}
		}

		public string TmisSubscriberTerminalId
		{
			get
			{
				return (base.Attributes["TmisSubscriberTerminalId"].Value as string);
			}
			set
			{
				base.Attributes["TmisSubscriberTerminalId"].Value = value;
			}
		}

		public bool TowRequested
		{
			get
			{
				return (bool)base.Attributes["TowRequested"].Value;
			}
			set
			{
				base.Attributes["TowRequested"].Value = value;
			}
		}

		/// <summary>
		/// Independent of WarrantyDate; neither setter changes the other.
		/// </summary>
		public UnderWarrantyEnum UnderWarranty
		{
			get
			{
				return (UnderWarrantyEnum)base.Attributes["UnderWarranty"].Value;
			}
			set
			{
				base.Attributes["UnderWarranty"].Value = value;
			}
		}

		public DateTime VehicleRegistrationDate
		{
			get
			{
				return (DateTime)base.Attributes["VehicleRegistrationDate"].Value;
			}
			set
			{
				base.Attributes["VehicleRegistrationDate"].Value = value;
			}
		}

		/// <summary>
		/// VIN and VIN2 are registered identically (string, 21) but are separate entries, so
		/// writing VIN never touches VIN2. VINSearchDone and VINTBA are further independent flags.
		/// </summary>
		public string VIN
		{
			get
			{
				return (base.Attributes["VIN"].Value as string);
			}
			set
			{
				base.Attributes["VIN"].Value = value;
			}
		}

		public string VIN2
		{
			get
			{
				return (base.Attributes["VIN2"].Value as string);
			}
			set
			{
				base.Attributes["VIN2"].Value = value;
			}
		}

		public bool VINSearchDone
		{
			get
			{
				return (bool)base.Attributes["VINSearchDone"].Value;
			}
			set
			{
				base.Attributes["VINSearchDone"].Value = value;
			}
		}

		public bool VINTBA
		{
			get
			{
				return (bool)base.Attributes["VINTBA"].Value;
			}
			set
			{
				base.Attributes["VINTBA"].Value = value;
			}
		}

		public DateTime WarrantyDate
		{
			get
			{
				return (DateTime)base.Attributes["WarrantyDate"].Value;
			}
			set
			{
				base.Attributes["WarrantyDate"].Value = value;
			}
		}

		public int YearManufacture
		{
			get
			{
				return (int)base.Attributes["YearManufacture"].Value;
			}
			set
			{
				base.Attributes["YearManufacture"].Value = value;
			}
		}

		public int YearReg
		{
			get
			{
				return (int)base.Attributes["YearReg"].Value;
			}
			set
			{
				base.Attributes["YearReg"].Value = value;
			}
		}

		/// <summary>
		/// Get-only. The related object is read from the Associated entry through AsObject and cast
		/// to CvpModelOption, and this class offers no way to replace it.
		/// </summary>
		public CvpModelOption CvpModelOption
		{
			get
			{
				return (CvpModelOption)base.Associated["CvpModelOption"].AsObject;
			}
		}

		/// <summary>
		/// The only association with a setter, and the only one declared AssociatedNonComposition.
		/// It writes by passing value to Replace on the AsList view and reads back through AsObject
		/// from the same Associated entry.
		/// </summary>
		public InspectionType InspectionType
		{
			set
			{
				base.Associated["InspectionType"].AsList.Replace(value);
			}
			get
			{
				return (InspectionType)base.Associated["InspectionType"].AsObject;
			}
		}

		/// <summary>
		/// List associations expose only a getter that casts AsList to an EntityList of the related
		/// type. The cast throws if the stored list is some other, incompatible type.
		/// </summary>
		public EntityList<ImpactDirection> ImpactDirection
		{
			get
			{
				return (EntityList<ImpactDirection>)base.Associated["ImpactDirection"].AsList;
			}
		}

		public EntityList<Valuation> Valuation
		{
			get
			{
				return (EntityList<Valuation>)base.Associated["Valuation"].AsList;
			}
		}

		public Salvage Salvage
		{
			get
			{
				return (Salvage)base.Associated["Salvage"].AsObject;
			}
		}

		public EntityList<ImpactArea> ImpactArea
		{
			get
			{
				return (EntityList<ImpactArea>)base.Associated["ImpactArea"].AsList;
			}
		}

		/// <summary>
		/// VehicleCheck is abstract, so any entity in this list is an instance of one of its
		/// subclasses. VehicleCheck declares a matching association back named Vehicle.
		/// </summary>
		public EntityList<VehicleCheck> VehicleCheck
		{
			get
			{
				return (EntityList<VehicleCheck>)base.Associated["VehicleCheck"].AsList;
			}
		}

		/// <summary>
		/// Key constants for the inherited Associated store, one for each association this class
		/// exposes as a property. Each value matches the name used in the AssociationAttribute
		/// declarations above.
		/// </summary>
		public static class Association
		{
			public const string CvpModelOption = "CvpModelOption";
			public const string InspectionType = "InspectionType";
			public const string ImpactDirection = "ImpactDirection";
			public const string Valuation = "Valuation";
			public const string Salvage = "Salvage";
			public const string ImpactArea = "ImpactArea";
			public const string VehicleCheck = "VehicleCheck";
		}

        /// <summary>
        /// One constant per name registered in InitialiseAttributes, 66 in all, each equal to its
        /// own identifier. Renaming an attribute means changing the registration, the property's
        /// key and this constant together.
        /// </summary>
        public static class Attribute
        {
			public const string AccessoriesValueAmt = "AccessoriesValueAmt";
			public const string AirBagDeployedDriver = "AirBagDeployedDriver";
			public const string AirBagDeployedNearside = "AirBagDeployedNearside";
			public const string AirBagDeployedOffside = "AirBagDeployedOffside";
			public const string AirBagDeployedPassenger = "AirBagDeployedPassenger";
			public const string AirBagFittedDriver = "AirBagFittedDriver";
			public const string AirBagFittedNearside = "AirBagFittedNearside";
			public const string AirBagFittedOffside = "AirBagFittedOffside";
			public const string AirBagFittedPassenger = "AirBagFittedPassenger";
			public const string AirbagsFitted = "AirbagsFitted";
			public const string AirConFitted = "AirConFitted";
			public const string AirConOperational = "AirConOperational";
			public const string BodyColour = "BodyColour";
			public const string BodyStyle = "BodyStyle";
			public const string CDPlayerPresent = "CDPlayerPresent";
			public const string CherishedPlateIndicator = "CherishedPlateIndicator";
			public const string Cvp_Bdresult = "Cvp_Bdresult";
			public const string Cvp_Commvalue = "Cvp_Commvalue";
			public const string Cvp_Dbversion = "Cvp_Dbversion";
			public const string Cvp_Manufyear = "Cvp_Manufyear";
			public const string Cvp_PurchasePrice = "Cvp_PurchasePrice";
			public const string Cvp_SalePrice = "Cvp_SalePrice";
			public const string Cvp_Segment = "Cvp_Segment";
			public const string Cvp_Uniquekey = "Cvp_Uniquekey";
			public const string Cvp_Vehtype = "Cvp_Vehtype";
			public const string DateOfCarTax = "DateOfCarTax";
			public const string DateOfMOT = "DateOfMOT";
			public const string DateOfSale = "DateOfSale";
			public const string EngineCC = "EngineCC";
			public const string EngineDesc = "EngineDesc";
			public const string EngineNumber = "EngineNumber";
			public const string EngineOutput = "EngineOutput";
			public const string EngineOutputUnit = "EngineOutputUnit";
			public const string FuelType = "FuelType";
			public const string FullServiceHistoryAvail = "FullServiceHistoryAvail";
			public const string GearBox = "GearBox";
			public const string ICEValueAmt = "ICEValueAmt";
			public const string isMiles = "isMiles";
			public const string KeysAvailable = "KeysAvailable";
			public const string MonthManufacture = "MonthManufacture";
			public const string MonthReg = "MonthReg";
			public const string NumAxles = "NumAxles";
			public const string Odometer = "Odometer";
			public const string OdometerStatus = "OdometerStatus";
			public const string OdometerTBA = "OdometerTBA";
			public const string PaintNumber = "PaintNumber";
			public const string RadioPresent = "RadioPresent";
			public const string RegCode = "RegCode";
			public const string Registration = "Registration";
			public const string SpareWheelPresent = "SpareWheelPresent";
			public const string TaxDiscPresent = "TaxDiscPresent";
			public const string TmisBillingGroup = "TmisBillingGroup";
			public const string TmisDerivativeCode = "TmisDerivativeCode";
			public const string TmisReference = "TmisReference";
			public const string TmisSerialNumber = "TmisSerialNumber";
			public const string TmisSubscriberTerminalId = "TmisSubscriberTerminalId";
			public const string TowRequested = "TowRequested";
			public const string UnderWarranty = "UnderWarranty";
			public const string VehicleRegistrationDate = "VehicleRegistrationDate";
			public const string VIN = "VIN";
			public const string VIN2 = "VIN2";
			public const string VINSearchDone = "VINSearchDone";
			public const string VINTBA = "VINTBA";
			public const string WarrantyDate = "WarrantyDate";
			public const string YearManufacture = "YearManufacture";
			public const string YearReg = "YearReg";
		}
	}
}
