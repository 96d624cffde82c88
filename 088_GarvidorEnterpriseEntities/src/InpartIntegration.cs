/*
 * Holds one integration record as named, typed attributes, following the same pattern as the
 * status translation entity. The constructor registers seven attributes and then builds an
 * InpartIntegrationIsNull object over the Attributes collection. Each property gets or sets one
 * attribute by its string key. The class-level attributes supply persistence and association
 * settings, whose arguments are passed exactly as given.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","INPINT","Inpart")]
    [Association("InpartIntegration", "INP_ITEM", 1, AggregationType.None, false)]
    public class InpartIntegration : DocumentEntity
    {
        private InpartIntegrationIsNull m_IsNull;
        public InpartIntegrationIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Assessment_FK", 0, typeof(Guid));
            AddAttributeInfo("BranchId", 0, typeof(int));
            AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            AddAttributeInfo("Status", 0, typeof(AsyncProcStateEnum));
            AddAttributeInfo("ValidPart_FK", 0, typeof(Guid));
            AddAttributeInfo("Wan", 20, typeof(string));
        }

        public InpartIntegration()
            :base()
        {	
            // Runs before the IsNull object is created, so that object receives Attributes with
            // all seven keys already registered.
            InitialiseAttributes();
            m_IsNull = new InpartIntegrationIsNull(Attributes);
        }
		
		#region Attribute constants

		/// <summary>
		/// These constants mirror the literal keys used in the registrations and properties,
		/// including the _FK suffixes, so a rename must change all three together.
		/// </summary>
		public static class Attribute
		{
			public const string Assessment_FK = "Assessment_FK";
			public const string BranchId = "BranchId";
			public const string CreatedDate = "CreatedDate";
			public const string Modified = "Modified";
			public const string Status = "Status";
			public const string ValidPart_FK = "ValidPart_FK";
			public const string Wan = "Wan";
		}

		#endregion

            public Guid Assessment_FK
            {
                // The direct cast unboxes the stored value, so reading this property throws if the
                // attribute holds null rather than returning Guid.Empty.
                get { return (Guid)Attributes["Assessment_FK"].Value; }
                set { Attributes["Assessment_FK"].Value = value; }
            }

            public int BranchId
            {
                get { return (int)Attributes["BranchId"].Value; }
                set { Attributes["BranchId"].Value = value; }
            }

            public DateTime CreatedDate
            {
                // Nothing in this class sets CreatedDate or Modified automatically; both take
                // whatever value a caller assigns.
                get { return (DateTime)Attributes["CreatedDate"].Value; }
                set { Attributes["CreatedDate"].Value = value; }
            }

            public DateTime Modified
            {
                get { return (DateTime)Attributes["Modified"].Value; }
                set { Attributes["Modified"].Value = value; }
            }

            public AsyncProcStateEnum Status
            {
                get { return (AsyncProcStateEnum)Attributes["Status"].Value; }
                set { Attributes["Status"].Value = value; }
            }

            public Guid ValidPart_FK
            {
                get { return (Guid)Attributes["ValidPart_FK"].Value; }
                set { Attributes["ValidPart_FK"].Value = value; }
            }

            public string Wan
            {
                // Returns null when the stored value is null or is not a string, because of the
                // as-cast.
                get { return Attributes["Wan"].Value as string; }
                set { Attributes["Wan"].Value = value; }
            }
 		
	}
}
