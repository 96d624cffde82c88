/*
 * Holds one record as a flat set of named, typed attributes, plus links to a DamageEstimate, a
 * ValidPart and a Calculation. The constructor first registers every attribute name with an
 * integer and a CLR type, then builds a ValidPartHistoryIsNull helper over the resulting
 * Attributes collection. Each value property reads or writes one entry of the inherited Attributes
 * collection, keyed by a constant from the nested Attribute class. Each link property reads or
 * writes the inherited Associated collection, keyed by a constant from the nested Association
 * class. The class-level declarations tie this entity to ValidPartQueue, whose ValidPartHistory
 * list property uses the same association name from the other end.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// In every AssociationAttribute in these entities, the second argument matches the class name
    /// of the linked entity. The first argument is the association name, and ValidPartQueue
    /// declares the same name, "ValidPartHistory", back toward this class. Three of the four names
    /// here match Association constants used by properties below. The ValidPartQueue link has no
    /// constant and no property in this class. DamageEstimate, ValidPart and Calculation pass
    /// AggregationType.Composition, while the ValidPartQueue link passes AggregationType.None.
    /// </summary>
    [Serializable]
    [Garvidor.Common.BaseEntities.PersistenceInfo("OBID", "VALHST")]
    [Garvidor.Common.BaseEntities.AssociationAttribute("ValidPartHistory", "ValidPartQueue", 1, Garvidor.Common.BaseEntities.AggregationType.None, false)]
    [Garvidor.Common.BaseEntities.AssociationAttribute("DamageEstimate", "DamageEstimate", 1, Garvidor.Common.BaseEntities.AggregationType.Composition, true)]
    [Garvidor.Common.BaseEntities.AssociationAttribute("ValidPart", "ValidPart", 1, Garvidor.Common.BaseEntities.AggregationType.Composition, true)]
    [Garvidor.Common.BaseEntities.AssociationAttribute("Calculation", "Calculation", 1, Garvidor.Common.BaseEntities.AggregationType.Composition, true)]
    public class ValidPartHistory : DocumentEntity
    {

        /// <summary>
        /// Assigned once in the constructor and never reassigned anywhere in this class, so IsNull
        /// hands back the same helper for the whole life of the entity.
        /// </summary>
        private ValidPartHistoryIsNull m_IsNull;
        /// <summary>
        /// Read-only access to the helper built over this entity's Attributes; callers cannot
        /// replace it.
        /// </summary>
        public ValidPartHistoryIsNull IsNull
        {
            get { return m_IsNull; }
        }


        /// <summary>
        /// Registers every attribute before any property touches Attributes. The properties below
        /// index Attributes with the same constants, so an attribute added here needs a matching
        /// constant and property. The integer argument is nonzero only for string attributes, for
        /// example 18 for PartNumber, 1 for AmountIndicator and 100 for InpartStatusDsc. Every
        /// non-string type in this list gets 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(ValidPartHistory.Attribute.AlternativePartNumber, 18, typeof(string));
            // Amount, AmountBINP, AmountInpart, OemAmt and PublicPrice are registered as Currency.
            // UnitPrice is registered as double, so its getter needs a stored double, not a
            // Currency.
            this.AddAttributeInfo(ValidPartHistory.Attribute.Amount, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo(ValidPartHistory.Attribute.AmountBINP, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo(ValidPartHistory.Attribute.AmountIndicator, 1, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.AmountInpart, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo(ValidPartHistory.Attribute.AmtIndicatorBINP, 2, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.BranchId, 0, typeof(int));
            this.AddAttributeInfo(ValidPartHistory.Attribute.CompanyType, 0, typeof(CompanyTypeEnum));
            this.AddAttributeInfo(ValidPartHistory.Attribute.CreatedDate, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartHistory.Attribute.DescriptionText, 20, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.FamilySGN, 2, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.GroupSGN, 2, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.GuideNumber, 0, typeof(int));
            this.AddAttributeInfo(ValidPartHistory.Attribute.InpartGuidNumber, 100, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.InpartStatus, 0, typeof(int));
            this.AddAttributeInfo(ValidPartHistory.Attribute.InpartStatusDsc, 100, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.MaterialType, 0, typeof(MaterialTypeEnum));
            this.AddAttributeInfo(ValidPartHistory.Attribute.Modified, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartHistory.Attribute.MutationCodes, 20, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.NewPartType, 0, typeof(NewPartTypeEnum));
            this.AddAttributeInfo(ValidPartHistory.Attribute.OemAmt, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo(ValidPartHistory.Attribute.OperationType, 0, typeof(int));
            this.AddAttributeInfo(ValidPartHistory.Attribute.PartNumber, 18, typeof(string));
            // A Guid value held as a plain attribute. Unlike DamageEstimate, ValidPart and
            // Calculation, it is not reached through Associated.
            this.AddAttributeInfo(ValidPartHistory.Attribute.PartSupplier_FK, 0, typeof(System.Guid));
            this.AddAttributeInfo(ValidPartHistory.Attribute.PartType, 0, typeof(PartTypeEnum));
            // PartVoucherPaid, UsedParts and vipVehicle are the three bool attributes, and each
            // getter unboxes the stored object.
            this.AddAttributeInfo(ValidPartHistory.Attribute.PartVoucherPaid, 0, typeof(bool));
            this.AddAttributeInfo(ValidPartHistory.Attribute.PublicPrice, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            this.AddAttributeInfo(ValidPartHistory.Attribute.Quantity, 0, typeof(int));
            this.AddAttributeInfo(ValidPartHistory.Attribute.Reference, 20, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.RepairMethod, 0, typeof(RepairMethodEnum));
            this.AddAttributeInfo(ValidPartHistory.Attribute.SendDateToInpart, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartHistory.Attribute.StatusPart, 0, typeof(StatusPartEnum));
            this.AddAttributeInfo(ValidPartHistory.Attribute.TotCode, 50, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.UnitPrice, 0, typeof(double));
            this.AddAttributeInfo(ValidPartHistory.Attribute.UsedParts, 0, typeof(bool));
            this.AddAttributeInfo(ValidPartHistory.Attribute.VariantSGN, 3, typeof(string));
            this.AddAttributeInfo(ValidPartHistory.Attribute.vipVehicle, 0, typeof(bool));
            this.AddAttributeInfo(ValidPartHistory.Attribute.Wan, 20, typeof(string));
        }


        /// <summary>
        /// Registration runs first, so Attributes already holds every entry when it is handed to
        /// the ValidPartQueueIsNull-style helper for this class.
        /// </summary>
        public ValidPartHistory()
        {
            InitialiseAttributes();
            m_IsNull = new ValidPartHistoryIsNull(Attributes);
        }


        /// <summary>
        /// Keys into the inherited Associated collection. Each value equals the first argument of
        /// one AssociationAttribute declaration on the class.
        /// </summary>
        public static class Association
        {
            public const string DamageEstimate = "DamageEstimate";
            public const string ValidPart = "ValidPart";
            public const string Calculation = "Calculation";
        }

        /// <summary>
        /// Each constant's value equals its identifier. The same constant both registers an
        /// attribute and indexes it in the matching property, so changing a string changes both
        /// sides together. Inside the class body, the name Attribute resolves to this nested class
        /// rather than System.Attribute. The class-level declarations above therefore avoid the
        /// clash by being written with full namespaces outside the body.
        /// </summary>
        public static class Attribute
        {
            public const string AlternativePartNumber = "AlternativePartNumber";
            public const string Amount = "Amount";
            public const string AmountBINP = "AmountBINP";
            public const string AmountIndicator = "AmountIndicator";
            public const string AmountInpart = "AmountInpart";
            public const string AmtIndicatorBINP = "AmtIndicatorBINP";
            public const string BranchId = "BranchId";
            public const string CompanyType = "CompanyType";
            public const string CreatedDate = "CreatedDate";
            public const string DescriptionText = "DescriptionText";
            public const string FamilySGN = "FamilySGN";
            public const string GroupSGN = "GroupSGN";
            public const string GuideNumber = "GuideNumber";
            public const string InpartGuidNumber = "InpartGuidNumber";
            public const string InpartStatus = "InpartStatus";
            public const string InpartStatusDsc = "InpartStatusDsc";
            public const string MaterialType = "MaterialType";
            public const string Modified = "Modified";
            public const string MutationCodes = "MutationCodes";
            public const string NewPartType = "NewPartType";
            public const string OemAmt = "OemAmt";
            public const string OperationType = "OperationType";
            public const string PartNumber = "PartNumber";
            public const string PartSupplier_FK = "PartSupplier_FK";
            public const string PartType = "PartType";
            public const string PartVoucherPaid = "PartVoucherPaid";
            public const string PublicPrice = "PublicPrice";
            public const string Quantity = "Quantity";
            public const string Reference = "Reference";
            public const string RepairMethod = "RepairMethod";
            public const string SendDateToInpart = "SendDateToInpart";
            public const string StatusPart = "StatusPart";
            public const string TotCode = "TotCode";
            public const string UnitPrice = "UnitPrice";
            public const string UsedParts = "UsedParts";
            public const string VariantSGN = "VariantSGN";
            public const string vipVehicle = "vipVehicle";
            public const string Wan = "Wan";
        }

        /// <summary>
        /// String properties read through 'as string', so a null or non-string stored value comes
        /// back as null instead of throwing.
        /// </summary>
        public string AlternativePartNumber
        {
            get { return Attributes[Attribute.AlternativePartNumber].Value as string; }
            set { Attributes[Attribute.AlternativePartNumber].Value = value; }

        } // AlternativePartNumber


        /// <summary>
        /// Non-string properties use a direct cast instead, so the stored object must already be of
        /// that type. For the int, bool, DateTime, Guid, double and enum properties, a null stored
        /// value makes the unboxing cast throw.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency Amount
        {
            get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.Amount].Value; }
            set { Attributes[Attribute.Amount].Value = value; }

        } // Amount


        public Garvidor.Common.BaseEntities.Currency AmountBINP
        {
            get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.AmountBINP].Value; }
            set { Attributes[Attribute.AmountBINP].Value = value; }

        } // AmountBINP


        public string AmountIndicator
        {
            get { return Attributes[Attribute.AmountIndicator].Value as string; }
            set { Attributes[Attribute.AmountIndicator].Value = value; }

        } // AmountIndicator


        public Garvidor.Common.BaseEntities.Currency AmountInpart
        {
            get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.AmountInpart].Value; }
            set { Attributes[Attribute.AmountInpart].Value = value; }

        } // AmountInpart


        public string AmtIndicatorBINP
        {
            get { return Attributes[Attribute.AmtIndicatorBINP].Value as string; }
            set { Attributes[Attribute.AmtIndicatorBINP].Value = value; }

        } // AmtIndicatorBINP


        /// <summary>
        /// Unboxing needs an exact boxed int. A boxed long or short in this attribute throws
        /// InvalidCastException rather than being converted, although values written through this
        /// setter are always boxed ints.
        /// </summary>
        public int BranchId
        {
            get { return (int)Attributes[Attribute.BranchId].Value; }
            set { Attributes[Attribute.BranchId].Value = value; }

        } // BranchId


        /// <summary>
        /// Unboxing to an enum also accepts a boxed value of the enum's underlying integer type. A
        /// stored integer therefore comes back as that enum value even when no named member has
        /// that number.
        /// </summary>
        public CompanyTypeEnum CompanyType
        {
            get { return (CompanyTypeEnum)Attributes[Attribute.CompanyType].Value; }
            set { Attributes[Attribute.CompanyType].Value = value; }

        } // CompanyType


        /// <summary>
        /// The accessor only stores and returns what a caller sets. Neither this property nor
        /// Modified fills in a timestamp by itself.
        /// </summary>
        public System.DateTime CreatedDate
        {
            get { return (System.DateTime)Attributes[Attribute.CreatedDate].Value; }
            set { Attributes[Attribute.CreatedDate].Value = value; }

        } // CreatedDate


        public string DescriptionText
        {
            get { return Attributes[Attribute.DescriptionText].Value as string; }
            set { Attributes[Attribute.DescriptionText].Value = value; }

        } // DescriptionText


        public string FamilySGN
        {
            get { return Attributes[Attribute.FamilySGN].Value as string; }
            set { Attributes[Attribute.FamilySGN].Value = value; }

        } // FamilySGN


        public string GroupSGN
        {
            get { return Attributes[Attribute.GroupSGN].Value as string; }
            set { Attributes[Attribute.GroupSGN].Value = value; }

        } // GroupSGN


        public int GuideNumber
        {
            get { return (int)Attributes[Attribute.GuideNumber].Value; }
            set { Attributes[Attribute.GuideNumber].Value = value; }

        } // GuideNumber


        public string InpartGuidNumber
        {
            get { return Attributes[Attribute.InpartGuidNumber].Value as string; }
            set { Attributes[Attribute.InpartGuidNumber].Value = value; }

        } // InpartGuidNumber


        /// <summary>
        /// Held as a plain int. InpartStatusDsc is a separate string attribute, and setting one
        /// does not change the other.
        /// </summary>
        public int InpartStatus
        {
            get { return (int)Attributes[Attribute.InpartStatus].Value; }
            set { Attributes[Attribute.InpartStatus].Value = value; }

        } // InpartStatus


        public string InpartStatusDsc
        {
            get { return Attributes[Attribute.InpartStatusDsc].Value as string; }
            set { Attributes[Attribute.InpartStatusDsc].Value = value; }

        } // InpartStatusDsc


        public MaterialTypeEnum MaterialType
        {
            get { return (MaterialTypeEnum)Attributes[Attribute.MaterialType].Value; }
            set { Attributes[Attribute.MaterialType].Value = value; }

        } // MaterialType


        public System.DateTime Modified
        {
            get { return (System.DateTime)Attributes[Attribute.Modified].Value; }
            set { Attributes[Attribute.Modified].Value = value; }

        } // Modified


        public string MutationCodes
        {
            get { return Attributes[Attribute.MutationCodes].Value as string; }
            set { Attributes[Attribute.MutationCodes].Value = value; }

        } // MutationCodes


        public NewPartTypeEnum NewPartType
        {
            get { return (NewPartTypeEnum)Attributes[Attribute.NewPartType].Value; }
            set { Attributes[Attribute.NewPartType].Value = value; }

        } // NewPartType


        public Garvidor.Common.BaseEntities.Currency OemAmt
        {
            get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.OemAmt].Value; }
            set { Attributes[Attribute.OemAmt].Value = value; }

        } // OemAmt


        /// <summary>
        /// An int rather than one of the enum types used by PartType or RepairMethod, so the setter
        /// accepts any integer with no range check.
        /// </summary>
        public int OperationType
        {
            get { return (int)Attributes[Attribute.OperationType].Value; }
            set { Attributes[Attribute.OperationType].Value = value; }

        } // OperationType


        public string PartNumber
        {
            get { return Attributes[Attribute.PartNumber].Value as string; }
            set { Attributes[Attribute.PartNumber].Value = value; }

        } // PartNumber


        /// <summary>
        /// Unboxing to Guid throws if the stored value is null, so read this only when the
        /// attribute holds a Guid.
        /// </summary>
        public System.Guid PartSupplier_FK
        {
            get { return (System.Guid)Attributes[Attribute.PartSupplier_FK].Value; }
            set { Attributes[Attribute.PartSupplier_FK].Value = value; }

        } // PartSupplier_FK


        public PartTypeEnum PartType
        {
            get { return (PartTypeEnum)Attributes[Attribute.PartType].Value; }
            set { Attributes[Attribute.PartType].Value = value; }

        } // PartType


        public bool PartVoucherPaid
        {
            get { return (bool)Attributes[Attribute.PartVoucherPaid].Value; }
            set { Attributes[Attribute.PartVoucherPaid].Value = value; }

        } // PartVoucherPaid


        public Garvidor.Common.BaseEntities.Currency PublicPrice
        {
            get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.PublicPrice].Value; }
            set { Attributes[Attribute.PublicPrice].Value = value; }

        } // PublicPrice


        /// <summary>
        /// No range check is made: zero or negative quantities are stored and returned as given.
        /// </summary>
        public int Quantity
        {
            get { return (int)Attributes[Attribute.Quantity].Value; }
            set { Attributes[Attribute.Quantity].Value = value; }

        } // Quantity


        public string Reference
        {
            get { return Attributes[Attribute.Reference].Value as string; }
            set { Attributes[Attribute.Reference].Value = value; }

        } // Reference


        public RepairMethodEnum RepairMethod
        {
            get { return (RepairMethodEnum)Attributes[Attribute.RepairMethod].Value; }
            set { Attributes[Attribute.RepairMethod].Value = value; }

        } // RepairMethod


        /// <summary>
        /// Like CreatedDate and Modified, this getter unboxes a DateTime. A null stored value
        /// therefore throws rather than yielding DateTime.MinValue.
        /// </summary>
        public System.DateTime SendDateToInpart
        {
            get { return (System.DateTime)Attributes[Attribute.SendDateToInpart].Value; }
            set { Attributes[Attribute.SendDateToInpart].Value = value; }

        } // SendDateToInpart


        public StatusPartEnum StatusPart
        {
            get { return (StatusPartEnum)Attributes[Attribute.StatusPart].Value; }
            set { Attributes[Attribute.StatusPart].Value = value; }

        } // StatusPart


        public string TotCode
        {
            get { return Attributes[Attribute.TotCode].Value as string; }
            set { Attributes[Attribute.TotCode].Value = value; }

        } // TotCode


        /// <summary>
        /// The stored object must be a boxed double. For example, a boxed int 5 placed in this
        /// attribute would make the getter throw InvalidCastException, even though 5 would convert
        /// implicitly in ordinary C# arithmetic. The setter itself always stores a double.
        /// </summary>
        public double UnitPrice
        {
            get { return (double)Attributes[Attribute.UnitPrice].Value; }
            set { Attributes[Attribute.UnitPrice].Value = value; }

        } // UnitPrice


        public bool UsedParts
        {
            get { return (bool)Attributes[Attribute.UsedParts].Value; }
            set { Attributes[Attribute.UsedParts].Value = value; }

        } // UsedParts


        public string VariantSGN
        {
            get { return Attributes[Attribute.VariantSGN].Value as string; }
            set { Attributes[Attribute.VariantSGN].Value = value; }

        } // VariantSGN


        public bool vipVehicle
        {
            get { return (bool)Attributes[Attribute.vipVehicle].Value; }
            set { Attributes[Attribute.vipVehicle].Value = value; }

        } // vipVehicle


        /// <summary>
        /// Registered under "Wan", while ValidPartQueue and ValidPartQueueHistory register their
        /// string attribute as "WAN".
        /// </summary>
        public string Wan
        {
            get { return Attributes[Attribute.Wan].Value as string; }
            set { Attributes[Attribute.Wan].Value = value; }

        } // Wan




        /// <summary>
        /// The getter reads the single-object view of the association and casts it, while the
        /// setter goes through the list view and calls Replace with the new value. Both address the
        /// same Associated entry, keyed by the Association constant.
        /// </summary>
        public DamageEstimate DamageEstimate
        {
            get { return (DamageEstimate)Associated[Association.DamageEstimate].AsObject; }
            set { Associated[Association.DamageEstimate].AsList.Replace(value); }
        }
        /// <summary>
        /// Follows the same read-through-AsObject, write-through-AsList.Replace pattern as
        /// DamageEstimate.
        /// </summary>
        public ValidPart ValidPart
        {
            get { return (ValidPart)Associated[Association.ValidPart].AsObject; }
            set { Associated[Association.ValidPart].AsList.Replace(value); }
        }
        /// <summary>
        /// The reference cast returns null for a null object but throws InvalidCastException if the
        /// associated object is some other type than Calculation.
        /// </summary>
        public Calculation Calculation
        {
            get { return (Calculation)Associated[Association.Calculation].AsObject; }
            set { Associated[Association.Calculation].AsList.Replace(value); }
        }



    } // Class: ValidPartHistory

} // namespace Garvidor.Enterprise.Entities
