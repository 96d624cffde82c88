/*
 * Defines a persisted entity with three attributes: two Currency amounts and a description text.
 * The values are kept in the Attributes collection inherited from DocumentEntity rather than in
 * fields. The constructor registers the attributes and only then builds the IsNull wrapper over
 * that same collection. Each property reads or writes the entry whose key matches its name.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{

    [Serializable]
    [PersistenceInfo("OBID", "CLCCHK")]

    [Versioned]

    [Association("CalculationCheck", "Calculation", (int)1, Garvidor.Common.BaseEntities.AggregationType.None, false)]
    public class CalculationCheck : DocumentEntity
    {
        private CalculationCheckIsNull m_IsNull;
        public CalculationCheckIsNull IsNull
        {
            get { return m_IsNull; }
        }
		
		private void InitialiseAttributes()
		{
			
            this.AddAttributeInfo("Amount", 0, typeof(Currency));			
            // DescriptionText is registered here with 20, while CalculationItem registers its own
            // DescriptionText with 40.
            this.AddAttributeInfo("DescriptionText", 20, typeof(string));			
            this.AddAttributeInfo("PartsVatAmt", 0, typeof(Currency));			
		}

        public CalculationCheck()
        {
			this.InitialiseAttributes();            
            m_IsNull = new CalculationCheckIsNull(this.Attributes);
        }
        
        public Currency Amount
        {
            // The unboxing cast throws if the stored Value is null or is not a Currency, whereas
            // DescriptionText uses as and yields null instead.
            get { return (Currency)this.Attributes["Amount"].Value; }
            set { this.Attributes["Amount"].Value = value; }
        }

        public string DescriptionText
        {
            get { return this.Attributes["DescriptionText"].Value as string; }
            set { this.Attributes["DescriptionText"].Value = value; }
        }
        
        public Currency PartsVatAmt
        {
            get { return (Currency)this.Attributes["PartsVatAmt"].Value; }
            set { this.Attributes["PartsVatAmt"].Value = value; }
        }
        
        public static class Attribute
        {
			public const string Amount = "Amount";       
			public const string DescriptionText = "DescriptionText";       
			public const string PartsVatAmt = "PartsVatAmt";       
        }
    }
}
