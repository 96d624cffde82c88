/*
 * Versioned entity with seventeen attribute values and two navigable associations. The constructor
 * registers every attribute name with its type and size, then builds the TTSCalcIsNull helper over
 * the inherited Attributes collection. The scalar properties read and write those entries, while
 * TTSVechPart and TTSCalcTotals look up the inherited Associated collection by the names in the
 * Association class. The two AssociationAttribute entries whose last argument is true each have an
 * accessor here; the entry pairing TTSCalc with DamageEstimate has false and no property.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TTSCAL")]
    [Serializable()]
    [Versioned()]
    [AssociationAttribute( "TTSCalc" , "DamageEstimate" , 1 , AggregationType.None , false)]
    [AssociationAttribute( "TTSVechPart" , "TTSVechPart" , 0 , AggregationType.None , true)]
    [AssociationAttribute( "TTSCalcTotals" , "TTSCalcTotals" , 1 , AggregationType.None , true)]
    public class TTSCalc : DocumentEntity
    {
        /// <summary>
        /// Key names for the entries in Attributes. Each constant equals its own identifier, and
        /// every registration and property lookup below goes through these constants rather than
        /// literal strings.
        /// </summary>
        public static class Attribute
        {
            public const string ADBModel = "ADBModel";
            public const string ADBNum = "ADBNum";
            public const string CalcState = "CalcState";
            public const string Calculated = "Calculated";
            public const string Charge = "Charge";
            public const string CPTable = "CPTable";
            public const string DBDate = "DBDate";
            public const string Description = "Description";
            public const string IsTraditional = "IsTraditional";
            public const string JobAllowance1 = "JobAllowance1";
            public const string JobAllowance2 = "JobAllowance2";
            public const string Package = "Package";
            public const string PaintFinish = "PaintFinish";
            public const string PanelSep = "PanelSep";
            public const string ProjRef = "ProjRef";
            public const string TPSProjRef = "TPSProjRef";
            public const string TTSProjRef = "TTSProjRef";            
        }

        /// <summary>
        /// Key names into Associated. They repeat the names given in the TTSVechPart and
        /// TTSCalcTotals AssociationAttribute entries on the class, so changing one side alone
        /// would make an accessor look up a name the class does not declare.
        /// </summary>
        public static class Association
        {
            public const string TTSVechPart = "TTSVechPart";
            public const string TTSCalcTotals = "TTSCalcTotals";            
        }

        private TTSCalcIsNull m_IsNull;
        public TTSCalcIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            // Entries are registered in the same order as the Attribute class. The seven Int32
            // entries, three Boolean entries and the DateTime all pass 0, and the six strings
            // carry sizes from 8 (CPTable) to 255 (Description).
            this.AddAttributeInfo(Attribute.ADBModel , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.ADBNum , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.CalcState , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.Calculated , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.Charge , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.CPTable , 8 , typeof(String));
            this.AddAttributeInfo(Attribute.DBDate , 0 , typeof(DateTime));
            this.AddAttributeInfo(Attribute.Description , 255 , typeof(String));
            this.AddAttributeInfo(Attribute.IsTraditional , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.JobAllowance1 , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.JobAllowance2 , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.Package , 10 , typeof(String));
            this.AddAttributeInfo(Attribute.PaintFinish , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.PanelSep , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.ProjRef , 10 , typeof(String));
            this.AddAttributeInfo(Attribute.TPSProjRef , 10 , typeof(String));
            this.AddAttributeInfo(Attribute.TTSProjRef , 10 , typeof(String));            
        }

        public TTSCalc() : base()
        {
            this.InitialiseAttributes();
            // The helper is built after registration, so it receives Attributes with all seventeen
            // entries in place.
            m_IsNull = new TTSCalcIsNull(Attributes);            
        }

        public int ADBModel
        {
            get { return (int)Attributes[Attribute.ADBModel].Value;}
            set { Attributes[Attribute.ADBModel].Value = value;}
        }

        public int ADBNum
        {
            get { return (int)Attributes[Attribute.ADBNum].Value;}
            set { Attributes[Attribute.ADBNum].Value = value;}
        }

        public int CalcState
        {
            // Any int is accepted here and no range is checked; the unboxing cast throws if the
            // entry holds null.
            get { return (int)Attributes[Attribute.CalcState].Value;}
            set { Attributes[Attribute.CalcState].Value = value;}
        }

        public bool Calculated
        {
            get { return (bool)Attributes[Attribute.Calculated].Value;}
            set { Attributes[Attribute.Calculated].Value = value;}
        }

        public bool Charge
        {
            get { return (bool)Attributes[Attribute.Charge].Value;}
            set { Attributes[Attribute.Charge].Value = value;}
        }

        public String CPTable
        {
            get { return Attributes[Attribute.CPTable].Value as String;}
            set { Attributes[Attribute.CPTable].Value = value;}
        }

        public DateTime DBDate
        {
            // DateTime is a value type, so if the entry holds null this cast throws rather than
            // returning DateTime.MinValue.
            get { return (DateTime)Attributes[Attribute.DBDate].Value;}
            set { Attributes[Attribute.DBDate].Value = value;}
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String;}
            set { Attributes[Attribute.Description].Value = value;}
        }

        public bool IsTraditional
        {
            get { return (bool)Attributes[Attribute.IsTraditional].Value;}
            set { Attributes[Attribute.IsTraditional].Value = value;}
        }

        public int JobAllowance1
        {
            // JobAllowance1 and JobAllowance2 are independent entries with the same int handling,
            // and nothing here relates one to the other.
            get { return (int)Attributes[Attribute.JobAllowance1].Value;}
            set { Attributes[Attribute.JobAllowance1].Value = value;}
        }

        public int JobAllowance2
        {
            get { return (int)Attributes[Attribute.JobAllowance2].Value;}
            set { Attributes[Attribute.JobAllowance2].Value = value;}
        }

        public String Package
        {
            get { return Attributes[Attribute.Package].Value as String;}
            set { Attributes[Attribute.Package].Value = value;}
        }

        public int PaintFinish
        {
            get { return (int)Attributes[Attribute.PaintFinish].Value;}
            set { Attributes[Attribute.PaintFinish].Value = value;}
        }

        public int PanelSep
        {
            get { return (int)Attributes[Attribute.PanelSep].Value;}
            set { Attributes[Attribute.PanelSep].Value = value;}
        }

        public String ProjRef
        {
            get { return Attributes[Attribute.ProjRef].Value as String;}
            set { Attributes[Attribute.ProjRef].Value = value;}
        }

        public String TPSProjRef
        {
            get { return Attributes[Attribute.TPSProjRef].Value as String;}
            set { Attributes[Attribute.TPSProjRef].Value = value;}
        }

        public String TTSProjRef
        {
            get { return Attributes[Attribute.TTSProjRef].Value as String;}
            set { Attributes[Attribute.TTSProjRef].Value = value;}
        }
        
        /// <summary>
        /// In this class, associations declared with 0 as the third AssociationAttribute argument
        /// are exposed as lists and those with 1 as single objects: TTSVechPart (0) goes through
        /// AsList and TTSCalcTotals (1) through AsObject.
        /// </summary>
        public Garvidor.Common.BaseEntities.EntityList<TTSVechPart> TTSVechPart
        {
            // The explicit cast throws InvalidCastException if the stored list is of another type.
            get {return ((EntityList<TTSVechPart>)Associated[Association.TTSVechPart].AsList);}
        }

        public TTSCalcTotals TTSCalcTotals
        {
            // This is a reference cast to the TTSCalcTotals class, so a null from AsObject is
            // returned as null rather than throwing.
            get {return ((TTSCalcTotals)Associated[Association.TTSCalcTotals].AsObject);}
        }
    }
}
