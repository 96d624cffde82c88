/*
 * Entity holding ten attribute values and five associations. The constructor registers each value
 * with its type and size and then builds the TTSEstimateIsNull helper over the inherited
 * Attributes collection. The scalar properties read and write those entries, and the association
 * properties look up the inherited Associated collection by the names in the Association class.
 * All five AssociationAttribute entries have true as the last argument and a matching accessor:
 * the four with 1 as the third argument are returned as single objects, and RepairLine, with 0 and
 * composition aggregation, as a list. Unlike TTSCalc, it has no Versioned attribute.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "ATTTSE")]
    [Serializable()]
    [AssociationAttribute( "ATModel" , "ATModel" , 1 , AggregationType.None , true)]
    [AssociationAttribute( "ATVehicle" , "ATVehicle" , 1 , AggregationType.None , true)]
    [AssociationAttribute( "RepairLine" , "RepairLine" , 0 , AggregationType.Composition , true)]
    [AssociationAttribute( "ATCalculation" , "ATCalculation" , 1 , AggregationType.None , true)]
    [AssociationAttribute( "Rates" , "Rates" , 1 , AggregationType.None , true)]
    public class TTSEstimate : DocumentEntity
    {
        /// <summary>
        /// Key names for Attributes. The three dates, AccidentDate, CreatedDate and LastUpdated,
        /// are separate entries, and no code here sets LastUpdated when another value changes.
        /// </summary>
        public static class Attribute
        {
            public const string AccidentDate = "AccidentDate";
            public const string AssessmentNumber = "AssessmentNumber";
            public const string ClaimNumber = "ClaimNumber";
            public const string CreatedDate = "CreatedDate";
            public const string Excess = "Excess";
            public const string LastUpdated = "LastUpdated";
            public const string Originator = "Originator";
            public const string PolicyNumber = "PolicyNumber";
            public const string VATPercent = "VATPercent";
            public const string VATRegistered = "VATRegistered";            
        }

        public static class Association
        {
            public const string ATModel = "ATModel";
            public const string ATVehicle = "ATVehicle";
            public const string RepairLine = "RepairLine";
            public const string ATCalculation = "ATCalculation";
            public const string Rates = "Rates";            
        }

        private TTSEstimateIsNull m_IsNull;
        public TTSEstimateIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            // Strings get sizes of 10 or 45, while the DateTime, Currency, Double and
            // VATRegistrationEnum entries pass 0.
            this.AddAttributeInfo(Attribute.AccidentDate , 0 , typeof(DateTime));
            this.AddAttributeInfo(Attribute.AssessmentNumber , 10 , typeof(String));
            this.AddAttributeInfo(Attribute.ClaimNumber , 45 , typeof(String));
            this.AddAttributeInfo(Attribute.CreatedDate , 0 , typeof(DateTime));
            this.AddAttributeInfo(Attribute.Excess , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.LastUpdated , 0 , typeof(DateTime));
            this.AddAttributeInfo(Attribute.Originator , 10 , typeof(String));
            this.AddAttributeInfo(Attribute.PolicyNumber , 45 , typeof(String));
            // VATPercent is stored as a Double, and nothing here constrains it to a range or ties
            // it to VATRegistered.
            this.AddAttributeInfo(Attribute.VATPercent , 0 , typeof(Double));
            this.AddAttributeInfo(Attribute.VATRegistered , 0 , typeof(VATRegistrationEnum));            
        }

        public TTSEstimate() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TTSEstimateIsNull(Attributes);            
        }

        public DateTime AccidentDate
        {
            // If the entry holds null, this DateTime cast throws instead of returning a default
            // date.
            get { return (DateTime)Attributes[Attribute.AccidentDate].Value;}
            set { Attributes[Attribute.AccidentDate].Value = value;}
        }

        public String AssessmentNumber
        {
            // String getters use as, so a null entry comes back as null rather than throwing.
            get { return Attributes[Attribute.AssessmentNumber].Value as String;}
            set { Attributes[Attribute.AssessmentNumber].Value = value;}
        }

        public String ClaimNumber
        {
            get { return Attributes[Attribute.ClaimNumber].Value as String;}
            set { Attributes[Attribute.ClaimNumber].Value = value;}
        }

        public DateTime CreatedDate
        {
            get { return (DateTime)Attributes[Attribute.CreatedDate].Value;}
            set { Attributes[Attribute.CreatedDate].Value = value;}
        }

        public Currency Excess
        {
            get { return (Currency)Attributes[Attribute.Excess].Value;}
            set { Attributes[Attribute.Excess].Value = value;}
        }

        public DateTime LastUpdated
        {
            get { return (DateTime)Attributes[Attribute.LastUpdated].Value;}
            set { Attributes[Attribute.LastUpdated].Value = value;}
        }

        public String Originator
        {
            get { return Attributes[Attribute.Originator].Value as String;}
            set { Attributes[Attribute.Originator].Value = value;}
        }

        public String PolicyNumber
        {
            get { return Attributes[Attribute.PolicyNumber].Value as String;}
            set { Attributes[Attribute.PolicyNumber].Value = value;}
        }

        public double VATPercent
        {
            // Unboxing to double requires a boxed double. The setter always stores one, but an
            // entry holding null, an int or a decimal makes this cast throw.
            get { return (double)Attributes[Attribute.VATPercent].Value;}
            set { Attributes[Attribute.VATPercent].Value = value;}
        }

        public VATRegistrationEnum VATRegistered
        {
            get { return (VATRegistrationEnum)Attributes[Attribute.VATRegistered].Value;}
            set { Attributes[Attribute.VATRegistered].Value = value;}
        }
        
        public ATModel ATModel
        {
            get {return ((ATModel)Associated[Association.ATModel].AsObject);}
        }

        public ATVehicle ATVehicle
        {
            get {return ((ATVehicle)Associated[Association.ATVehicle].AsObject);}
        }

        public Garvidor.Common.BaseEntities.EntityList<RepairLine> RepairLine
        {
            // RepairLine is the only list association and the only one declared with composition
            // aggregation.
            get {return ((EntityList<RepairLine>)Associated[Association.RepairLine].AsList);}
        }

        public ATCalculation ATCalculation
        {
            // Each single-object accessor reads Associated afresh on every call, and no result is
            // cached in a field.
            get {return ((ATCalculation)Associated[Association.ATCalculation].AsObject);}
        }

        public Rates Rates
        {
            get {return ((Rates)Associated[Association.Rates].AsObject);}
        }
    }
}
