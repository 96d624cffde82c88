/*
 * A serializable document entity holding a block code, a numeric value, its value type and a
 * description, each kept in the base class's attribute collection under a string key instead of in
 * fields.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Business
{
    [Serializable]
    public class IDBlockCodeTemp : DocumentEntity
    {
        #region Attribute Collection Methods

        /// <summary>
        /// Registers the four attributes by name and type; each property below reads and writes
        /// through these same keys, so renaming one here without changing its property breaks it.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("BlockCode", 0, typeof(Int32));
            this.AddAttributeInfo("Value", 0, typeof(Double));
            this.AddAttributeInfo("ValueType", 20, typeof(String));
            this.AddAttributeInfo("Description", 50, typeof(String));   
        }

        #endregion

        #region Constructor

        public IDBlockCodeTemp()
            :
            base()
        {
            // Runs after the base constructor, so the attributes exist before any property is
            // used.
            this.InitialiseAttributes();            

        }

        #endregion

        #region Public Properties

        public Int32 BlockCode
        {
            get { return (Int32)this.Attributes["BlockCode"].Value; }
            set { this.Attributes["BlockCode"].Value = value; }
        }

        public Double Value
        {
            get { return (Double)this.Attributes["Value"].Value; }
            set { this.Attributes["Value"].Value = value; }
        }

        public string ValueType
        {
            get { return (String)this.Attributes["ValueType"].Value; }
            set { this.Attributes["ValueType"].Value = value; }
        }

        public string Description
        {
            get { return (String)this.Attributes["Description"].Value; }
            set { this.Attributes["Description"].Value = value; }
        }


        #endregion

    }
}
