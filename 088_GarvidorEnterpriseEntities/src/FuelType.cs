namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    [PersistenceInfo("OBID", "MSFUEL", "Editorial")]
    public class FuelType : DocumentEntity
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="FuelType"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named Text.
		        ///</summary>
		        public const string Text = "Text";
        }

    #endregion

        //DB field null checker helper.
        private FuelTypeIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public FuelTypeIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Text", 255, typeof(string));
        }
        
        public FuelType(): base()
        {
            InitialiseAttributes();
            m_IsNull = new FuelTypeIsNull(base.Attributes);
        }

        public string Text
        {
          get { return Attributes["Text"].Value as string; }
          set { Attributes["Text"].Value = value; }
        }
    
	}
}
