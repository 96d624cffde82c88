/*
 * Defines a persisted record of a calculation run: identifiers, timestamps, a flag, a sequence
 * number and three binary payloads, plus a read-only link to one ZendarexSourceHistory. As in the
 * other entities here, values live in the inherited Attributes collection. InitialiseAttributes
 * registers them before the constructor wraps the collection in the IsNull object. Typed
 * properties index that collection by literal key, and the nested Association and Attribute
 * classes expose the same keys as constants for callers.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{

    /// <summary>
    /// Unlike CalculationCheck and CalculationItem, this class has no Versioned attribute. Its
    /// single Association names ZendarexSourceHistory on both sides and passes true as the last
    /// argument, where the others pass false.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CLCHST")]

    [Association("ZendarexSourceHistory", "ZendarexSourceHistory", (int)1, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    public class CalculationHistory : DocumentEntity
    {
        private CalculationHistoryIsNull m_IsNull;
        public CalculationHistoryIsNull IsNull
        {
            get { return m_IsNull; }
        }
		
		private void InitialiseAttributes()
		{
			
            // The numeric argument is nonzero only for the five string attributes:
            // AssessmentNumber 8, BatchId 14, CalcId 4, MachineName 16 and Originator 8. The
            // byte-array, int, DateTime, bool and Guid attributes all get 0.
            this.AddAttributeInfo("AssessmentNumber", 8, typeof(string));			
            this.AddAttributeInfo("BatchId", 14, typeof(string));			
            this.AddAttributeInfo("BillingData", 0, typeof(Byte[]));			
            this.AddAttributeInfo("CalcId", 4, typeof(string));			
            this.AddAttributeInfo("CalculationType", 0, typeof(int));			
            this.AddAttributeInfo("DateOfCalculation", 0, typeof(DateTime));			
            this.AddAttributeInfo("DateOfExport", 0, typeof(DateTime));			
            this.AddAttributeInfo("InputData", 0, typeof(Byte[]));			
            this.AddAttributeInfo("IsSend", 0, typeof(bool));			
            this.AddAttributeInfo("MachineName", 16, typeof(string));			
            this.AddAttributeInfo("Originator", 8, typeof(string));			
            this.AddAttributeInfo("Output90Data", 0, typeof(Byte[]));			
            this.AddAttributeInfo("Sequence", 0, typeof(int));			
            this.AddAttributeInfo("SessionId", 0, typeof(Guid));			
            this.AddAttributeInfo("SnapshotId", 0, typeof(Guid));			
		}

        public CalculationHistory()
        {
			// The registrations run first, so the IsNull wrapper handed this.Attributes is built
			// only after this class's attribute entries have been added.
			this.InitialiseAttributes();            
            m_IsNull = new CalculationHistoryIsNull(this.Attributes);
        }
        
        public string AssessmentNumber
        {
            get { return this.Attributes["AssessmentNumber"].Value as string; }
            set { this.Attributes["AssessmentNumber"].Value = value; }
        }
        
        public string BatchId
        {
            get { return this.Attributes["BatchId"].Value as string; }
            set { this.Attributes["BatchId"].Value = value; }
        }
        
        public byte[] BillingData
        {
            // Byte-array getters use as, so a missing or non-array value comes back as null rather
            // than throwing, and callers must null-check before reading the length.
            get { return this.Attributes["BillingData"].Value  as byte[]; }
            set { this.Attributes["BillingData"].Value = value; }
        }
        
        public string CalcId
        {
            get { return this.Attributes["CalcId"].Value as string; }
            set { this.Attributes["CalcId"].Value = value; }
        }
        
        public int CalculationType
        {
            // Getters for value types (int, DateTime, bool, Guid) unbox directly. Reading one
            // whose stored Value is null, or a boxed value of another type, throws; for example, a
            // long stored under CalculationType fails the (int) cast.
            get { return (int)this.Attributes["CalculationType"].Value; }
            set { this.Attributes["CalculationType"].Value = value; }
        }
        
        public DateTime DateOfCalculation
        {
            get { return (DateTime)this.Attributes["DateOfCalculation"].Value; }
            set { this.Attributes["DateOfCalculation"].Value = value; }
        }
        
        public DateTime DateOfExport
        {
            get { return (DateTime)this.Attributes["DateOfExport"].Value; }
            set { this.Attributes["DateOfExport"].Value = value; }
        }
        
        public byte[] InputData
        {
            get { return this.Attributes["InputData"].Value  as byte[]; }
            set { this.Attributes["InputData"].Value = value; }
        }
        
        public bool IsSend
        {
            get { return (bool)this.Attributes["IsSend"].Value; }
            set { this.Attributes["IsSend"].Value = value; }
        }
        
        public string MachineName
        {
            get { return this.Attributes["MachineName"].Value as string; }
            set { this.Attributes["MachineName"].Value = value; }
        }
        
        public string Originator
        {
            get { return this.Attributes["Originator"].Value as string; }
            set { this.Attributes["Originator"].Value = value; }
        }
        
        public byte[] Output90Data
        {
            get { return this.Attributes["Output90Data"].Value  as byte[]; }
            set { this.Attributes["Output90Data"].Value = value; }
        }
        
        public int Sequence
        {
            get { return (int)this.Attributes["Sequence"].Value; }
            set { this.Attributes["Sequence"].Value = value; }
        }
        
        public Guid SessionId
        {
            get { return (Guid)this.Attributes["SessionId"].Value; }
            set { this.Attributes["SessionId"].Value = value; }
        }
        
        public Guid SnapshotId
        {
            get { return (Guid)this.Attributes["SnapshotId"].Value; }
            set { this.Attributes["SnapshotId"].Value = value; }
        }


        public ZendarexSourceHistory ZendarexSourceHistory
        {
            // There is no setter. The link is read from the inherited Associated collection under
            // the same key the Association attribute names, and the cast throws if the stored
            // object is some other type.
            get { return (ZendarexSourceHistory)this.Associated["ZendarexSourceHistory"].AsObject; }
        }
        
        
        /// <summary>
        /// Each constant must stay identical to the literal used in InitialiseAttributes and the
        /// property indexers, because those index by their own literals, not by these constants.
        /// </summary>
        public static class Association
        {
			public const string ZendarexSourceHistory = "ZendarexSourceHistory";       
        }
        
        public static class Attribute
        {
			public const string AssessmentNumber = "AssessmentNumber";       
			public const string BatchId = "BatchId";       
			public const string BillingData = "BillingData";       
			public const string CalcId = "CalcId";       
			public const string CalculationType = "CalculationType";       
			public const string DateOfCalculation = "DateOfCalculation";       
			public const string DateOfExport = "DateOfExport";       
			public const string InputData = "InputData";       
			public const string IsSend = "IsSend";       
			public const string MachineName = "MachineName";       
			public const string Originator = "Originator";       
			public const string Output90Data = "Output90Data";       
			public const string Sequence = "Sequence";       
			public const string SessionId = "SessionId";       
			public const string SnapshotId = "SnapshotId";       
        }
    }

}
