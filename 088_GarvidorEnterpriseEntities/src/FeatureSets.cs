namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    public class FeatureSets : DocumentEntity
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="FeatureSets"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named Code.
		        ///</summary>
		        public const string Code = "Code";
		        ///<summary>
		        ///The Attribute named Name.
		        ///</summary>
		        public const string Name = "Name";
		        ///<summary>
		        ///The Attribute named Value.
		        ///</summary>
		        public const string Value = "Value";
        }

    #endregion

        //DB field null checker helper.
        private FeatureSetsIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public FeatureSetsIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 30, typeof(string));
            AddAttributeInfo("Name", 255, typeof(string));
            AddAttributeInfo("Value", 500, typeof(string));
        }
        
        public FeatureSets(): base()
        {
            InitialiseAttributes();
            m_IsNull = new FeatureSetsIsNull(base.Attributes);
        }

        public string Code
        {
          get { return Attributes["Code"].Value as string; }
          set { Attributes["Code"].Value = value; }
        }

        public string Name
        {
          get { return Attributes["Name"].Value as string; }
          set { Attributes["Name"].Value = value; }
        }

        public string Value
        {
          get { return Attributes["Value"].Value as string; }
          set { Attributes["Value"].Value = value; }
        }
    
        public override string ToString()
        {
            try
            {
                return string.Format("{0}: {1} ({2})", IsNull.Code ? "[Code is null]" : Code, IsNull.Value ? "[Value is null]" : Value, IsNull.Name ? "[Name is null]" : Name);
            }
            catch
            {
                return base.ToString();
            }
        }
	}
}
