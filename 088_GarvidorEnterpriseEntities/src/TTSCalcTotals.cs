/*
 * Versioned entity of eleven Currency values and four child lists. The constructor registers every
 * Currency entry with size 0 and then builds the TTSCalcTotalsIsNull helper over the inherited
 * Attributes collection. The properties read and write those entries by name, and four list
 * accessors look up the inherited Associated collection. Each of the four AssociationAttribute
 * entries with true as the last argument has a matching Association constant and accessor; all
 * four use 0 as the third argument and are returned as lists. The entry pairing TTSCalcTotals with
 * TTSCalc has 1 and false and no accessor here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TTSCAT")]
    [Serializable()]
    [Versioned()]
    [AssociationAttribute( "TTSLabourTotals" , "TTSLabourTotals" , 0 , AggregationType.None , true)]
    [AssociationAttribute( "TTSMiscTotals" , "TTSMiscTotals" , 0 , AggregationType.None , true)]
    [AssociationAttribute( "TTSPMTotals" , "TTSPMTotals" , 0 , AggregationType.None , true)]
    [AssociationAttribute( "TTSPartTotals" , "TTSPartTotals" , 0 , AggregationType.None , true)]
    [AssociationAttribute( "TTSCalcTotals" , "TTSCalc" , 1 , AggregationType.None , false)]
    public class TTSCalcTotals : DocumentEntity
    {
        /// <summary>
        /// The discounts come in three pairs, LabDisc/LabDiscd, MiscDisc/MiscDiscd and
        /// PartDisc/PartDiscd, stored as separate entries. This class computes none of them from
        /// the others, so keeping a pair consistent falls to whoever sets them.
        /// </summary>
        public static class Attribute
        {
            public const string BLineDisc = "BLineDisc";
            public const string CustResp = "CustResp";
            public const string GrandIncVAT = "GrandIncVAT";
            public const string JobSubTotal = "JobSubTotal";
            public const string JobVAT = "JobVAT";
            public const string LabDisc = "LabDisc";
            public const string LabDiscd = "LabDiscd";
            public const string MiscDisc = "MiscDisc";
            public const string MiscDiscd = "MiscDiscd";
            public const string PartDisc = "PartDisc";
            public const string PartDiscd = "PartDiscd";            
        }

        /// <summary>
        /// These are the names looked up in Associated by the list properties at the bottom; each
        /// repeats the first argument of a class-level AssociationAttribute.
        /// </summary>
        public static class Association
        {
            public const string TTSLabourTotals = "TTSLabourTotals";
            public const string TTSMiscTotals = "TTSMiscTotals";
            public const string TTSPMTotals = "TTSPMTotals";
            public const string TTSPartTotals = "TTSPartTotals";            
        }

        private TTSCalcTotalsIsNull m_IsNull;
        public TTSCalcTotalsIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            // Every entry uses Currency with size 0, so the size argument distinguishes nothing in
            // this class.
            this.AddAttributeInfo(Attribute.BLineDisc , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.CustResp , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.GrandIncVAT , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.JobSubTotal , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.JobVAT , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.LabDisc , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.LabDiscd , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.MiscDisc , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.MiscDiscd , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.PartDisc , 0 , typeof(Currency));
            this.AddAttributeInfo(Attribute.PartDiscd , 0 , typeof(Currency));            
        }

        public TTSCalcTotals() : base()
        {
            this.InitialiseAttributes();
            // The helper is created after all eleven entries exist, so its Attributes collection
            // is complete at construction.
            m_IsNull = new TTSCalcTotalsIsNull(Attributes);            
        }

        public Currency BLineDisc
        {
            get { return (Currency)Attributes[Attribute.BLineDisc].Value;}
            set { Attributes[Attribute.BLineDisc].Value = value;}
        }

        public Currency CustResp
        {
            get { return (Currency)Attributes[Attribute.CustResp].Value;}
            set { Attributes[Attribute.CustResp].Value = value;}
        }

        public Currency GrandIncVAT
        {
            // The getter returns the stored figure as it is; setting JobSubTotal or JobVAT does
            // not update GrandIncVAT, which is a separate entry.
            get { return (Currency)Attributes[Attribute.GrandIncVAT].Value;}
            set { Attributes[Attribute.GrandIncVAT].Value = value;}
        }

        public Currency JobSubTotal
        {
            get { return (Currency)Attributes[Attribute.JobSubTotal].Value;}
            set { Attributes[Attribute.JobSubTotal].Value = value;}
        }

        public Currency JobVAT
        {
            get { return (Currency)Attributes[Attribute.JobVAT].Value;}
            set { Attributes[Attribute.JobVAT].Value = value;}
        }

        public Currency LabDisc
        {
            get { return (Currency)Attributes[Attribute.LabDisc].Value;}
            set { Attributes[Attribute.LabDisc].Value = value;}
        }

        public Currency LabDiscd
        {
            get { return (Currency)Attributes[Attribute.LabDiscd].Value;}
            set { Attributes[Attribute.LabDiscd].Value = value;}
        }

        public Currency MiscDisc
        {
            get { return (Currency)Attributes[Attribute.MiscDisc].Value;}
            set { Attributes[Attribute.MiscDisc].Value = value;}
        }

        public Currency MiscDiscd
        {
            get { return (Currency)Attributes[Attribute.MiscDiscd].Value;}
            set { Attributes[Attribute.MiscDiscd].Value = value;}
        }

        public Currency PartDisc
        {
            get { return (Currency)Attributes[Attribute.PartDisc].Value;}
            set { Attributes[Attribute.PartDisc].Value = value;}
        }

        public Currency PartDiscd
        {
            get { return (Currency)Attributes[Attribute.PartDiscd].Value;}
            set { Attributes[Attribute.PartDiscd].Value = value;}
        }
        
        /// <summary>
        /// Each list accessor casts AsList to its own EntityList type, so a list of another element
        /// type in the entry makes the cast throw InvalidCastException.
        /// </summary>
        public Garvidor.Common.BaseEntities.EntityList<TTSLabourTotals> TTSLabourTotals
        {
            get {return ((EntityList<TTSLabourTotals>)Associated[Association.TTSLabourTotals].AsList);}
        }

        public Garvidor.Common.BaseEntities.EntityList<TTSMiscTotals> TTSMiscTotals
        {
            get {return ((EntityList<TTSMiscTotals>)Associated[Association.TTSMiscTotals].AsList);}
        }

        public Garvidor.Common.BaseEntities.EntityList<TTSPMTotals> TTSPMTotals
        {
            get {return ((EntityList<TTSPMTotals>)Associated[Association.TTSPMTotals].AsList);}
        }

        public Garvidor.Common.BaseEntities.EntityList<TTSPartTotals> TTSPartTotals
        {
            // Like the other accessors, this looks the association up by name on every read;
            // nothing is cached in a field.
            get {return ((EntityList<TTSPartTotals>)Associated[Association.TTSPartTotals].AsList);}
        }
    }
}
