/*
 * Marks a send request as waiting to be processed. It copies the request's assessment number and
 * originator and keeps a link to the DREP_Send it belongs to.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    [Serializable]
    [PersistenceInfo("OBID", "DSEPRO")]
    [ AssociationAttribute("DREP_Send", "DREP_Send", 1, AggregationType.DRIVER, true)]

    public class DREP_Send_Processing : DocumentEntity
    {
        private DREP_Send_ProcessingIsNull m_IsNull;

        public DREP_Send_ProcessingIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
			// These repeat the names and types of DREP_Send's own AssessmentNumber and Originator
			// fields.
			AddAttributeInfo("AssessmentNumber", 8, typeof(string));
			AddAttributeInfo("Originator", 8, typeof(string));
        }

        public DREP_Send_Processing()
        {
            // Registration precedes building the IsNull helper from Attributes.
            InitialiseAttributes();
            m_IsNull = new DREP_Send_ProcessingIsNull(Attributes);            
        }
        
		public string AssessmentNumber
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}

		public string Originator
		{
			get { return Attributes["Originator"].Value as string; }
			set { Attributes["Originator"].Value = value; }
		}


        /// <summary>
        /// Navigation back to the owning request, read as a single object and set through the
        /// association list's Replace.
        /// </summary>
        public DREP_Send DREP_Send
        {
            get { return (DREP_Send) Associated["DREP_Send"].AsObject; }
            set { Associated["DREP_Send"].AsList.Replace(value); }
        }

        public static class Association
        {
            public const string DREP_Send = "DREP_Send";
        }

        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
			public const string Originator = "Originator";

        }
    }
}
