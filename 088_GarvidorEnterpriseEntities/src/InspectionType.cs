/*
 * Describes an inspection type by two short codes and a description, each stored by name in the
 * inherited Attributes collection. The class-level Association attributes record single-valued
 * links with SnapshotAssessmentSummary and Vehicle. Neither link has an accessor on this type, and
 * the nested Attribute class lists only the three field keys.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InspectionType
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INSTYP", "ADMIN_NET")]
    [Association( "InspectionType", "SnapshotAssessmentSummary", 1, AggregationType.None, false)]
    [Association( "InspectionType", "Vehicle", 1, AggregationType.None, false)]
    public class InspectionType  : DocumentEntity 
    {   

        private InspectionTypeIsNull  m_IsNull;
        public InspectionTypeIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // AvasCode and Code are separate keys that share the number 3, so setting one leaves
            // the other untouched.
            AddAttributeInfo("AvasCode", 3, typeof(System.String));
            AddAttributeInfo("Code", 3, typeof(System.String));
            AddAttributeInfo("Description", 80, typeof(System.String));
            
        }
      
        public InspectionType()  
        {
            // Fields are registered before the IsNull object is built over Attributes.
            this.InitialiseAttributes();
            this.m_IsNull = new InspectionTypeIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		/// <summary>
		/// All three properties are strings read with 'as', so an unset attribute yields null
		/// rather than throwing.
		/// </summary>
		public string AvasCode 
		{
			get { return Attributes["AvasCode"].Value as string; }
			set { Attributes["AvasCode"].Value = value; }
		}	
		
		public string Code 
		{
			get { return Attributes["Code"].Value as string; }
			set { Attributes["Code"].Value = value; }
		}	
		
		public string Description 
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}	
		

    #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string AvasCode = "AvasCode";
			public const string Code = "Code";
			public const string Description = "Description";
        }

        #endregion
    }
}
