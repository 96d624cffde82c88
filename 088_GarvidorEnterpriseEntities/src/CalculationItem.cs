/*
 * Defines the abstract base for calculation line entries, and HasSubClass names Extra and WorkItem
 * as its subclasses. Its constructor registers six attributes in the inherited Attributes
 * collection and wraps them in an IsNull object. Because a base constructor runs before a derived
 * constructor's body, every subclass instance starts with these entries already in place. Typed
 * properties read and write those entries by literal key, and the nested Attribute class repeats
 * the keys as constants.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{

    [Serializable]
    [PersistenceInfo("OBID", "CLCITM")]

    [Versioned]

    [Association("CalculationItem", "Calculation", (int)1, Garvidor.Common.BaseEntities.AggregationType.None, false)]
    [HasSubClass(typeof(Extra))]
    [HasSubClass(typeof(WorkItem))]
    public abstract class CalculationItem : DocumentEntity
    {
        private CalculationItemIsNull m_IsNull;
        public CalculationItemIsNull IsNull
        {
            get { return m_IsNull; }
        }
        
        
        
		private void InitialiseAttributes()
		{
			
            this.AddAttributeInfo("Amount", 0, typeof(Currency));			
            // AmountIndicator is a string registered with 1, and DescriptionText gets 40, unlike
            // the 20 that CalculationCheck uses for its own DescriptionText.
            this.AddAttributeInfo("AmountIndicator", 1, typeof(string));			
            this.AddAttributeInfo("DescriptionText", 40, typeof(string));			
            this.AddAttributeInfo("GuideNumber", 0, typeof(int));			
            this.AddAttributeInfo("ReferenceSequence", 0, typeof(int));			
            this.AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));			
		}

        /// <summary>
        /// This constructor is public but can only be reached through a subclass constructor, since
        /// the class is abstract.
        /// </summary>
        public CalculationItem()
        {
			this.InitialiseAttributes();            
            m_IsNull = new CalculationItemIsNull(this.Attributes);
        }
        
        public Currency Amount
        {
            get { return (Currency)this.Attributes["Amount"].Value; }
            set { this.Attributes["Amount"].Value = value; }
        }
        
        public string AmountIndicator
        {
            get { return this.Attributes["AmountIndicator"].Value as string; }
            set { this.Attributes["AmountIndicator"].Value = value; }
        }
        
        public string DescriptionText
        {
            get { return this.Attributes["DescriptionText"].Value as string; }
            set { this.Attributes["DescriptionText"].Value = value; }
        }
        
        public int GuideNumber
        {
            // The int getters for GuideNumber and ReferenceSequence unbox directly, so they throw
            // if the stored Value is null.
            get { return (int)this.Attributes["GuideNumber"].Value; }
            set { this.Attributes["GuideNumber"].Value = value; }
        }
        
        public int ReferenceSequence
        {
            get { return (int)this.Attributes["ReferenceSequence"].Value; }
            set { this.Attributes["ReferenceSequence"].Value = value; }
        }
        
        public RepairMethodEnum RepairMethod
        {
            // The enum getter also unboxes the stored Value, so reading RepairMethod before it
            // holds a value throws if that Value is null.
            get { return (RepairMethodEnum)this.Attributes["RepairMethod"].Value; }
            set { this.Attributes["RepairMethod"].Value = value; }
        }
        
        public static class Attribute
        {
			public const string Amount = "Amount";       
			public const string AmountIndicator = "AmountIndicator";       
			public const string DescriptionText = "DescriptionText";       
			public const string GuideNumber = "GuideNumber";       
			public const string ReferenceSequence = "ReferenceSequence";       
			public const string RepairMethod = "RepairMethod";       
        }
    }
}
