/*
 * Holds the parameters of a logged call: an assessment Guid, an assessment number, a claim number
 * and a WAN string, kept in the inherited attribute table. ServiceLog reaches it through its
 * ServiceLogPar association. This side declares the reverse link with 0 and false and exposes it
 * through no property. The constructor registers the four attributes and wraps the table in a
 * ServiceLogParIsNull.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "SVLGPR", "AXCENTRAL_NET")]
	[Association("ServiceLogPar", "ServiceLog", 0, AggregationType.Composition, false)]
    [Serializable]
    public class ServiceLogPar : DocumentEntity
    {
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLogPar.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// Assessment_FK    
			/// </summary>
			public const string Assessment_FK      = "Assessment_FK";
			/// <summary>
			/// AssessmentNumber    
			/// </summary>
			public const string AssessmentNumber            = "AssessmentNumber";
			/// <summary>
			/// ClaimNumber    
			/// </summary>
			public const string ClaimNumber      = "ClaimNumber";
			/// <summary>
			/// WAN    
			/// </summary>
			public const string WAN            = "WAN";
		}		
		#endregion
        #region Fields 
        private ServiceLogParIsNull m_IsNull;

        public ServiceLogParIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (4)

         public Guid Assessment_FK
        {
            set { Attributes["Assessment_FK"].Value = value; }
            // Unboxing throws NullReferenceException if no Guid was set, so check
            // IsNull.Assessment_FK first.
            get { return (Guid)Attributes["Assessment_FK"].Value; }
        }

       /// <summary>
       /// Kept as text alongside the Guid key. The two are set separately, and nothing here checks
       /// that they agree.
       /// </summary>
       public string AssessmentNumber
        {
            set { Attributes["AssessmentNumber"].Value = value; }
            get { return Attributes["AssessmentNumber"].Value as string; }
        }

       public string ClaimNumber
        {
            set { Attributes["ClaimNumber"].Value = value; }
            get { return Attributes["ClaimNumber"].Value as string; }
        }

       public string WAN
        {
            set { Attributes["WAN"].Value = value; }
            // Returns null for an unset or non-string value because of the as cast.
            get { return Attributes["WAN"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Assessment_FK", 0, Type.GetType("System.Guid"));
            // AssessmentNumber gets 8, ClaimNumber 100 and WAN 16 as the second argument, while
            // Assessment_FK, a Guid, gets 0.
            this.AddAttributeInfo("AssessmentNumber", 8, Type.GetType("System.String"));
            this.AddAttributeInfo("ClaimNumber", 100, Type.GetType("System.String"));
            this.AddAttributeInfo("WAN", 16, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public ServiceLogPar() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceLogParIsNull(this.Attributes);

        }
    }
 
}
