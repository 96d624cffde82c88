/*
 * Holds a persisted archive job: when and by whom it was created, how many retries it has had, a
 * list of ArchiveDetails entries and one ArchiveStatus. Dates, counts and user Guids sit in the
 * inherited Attributes collection, which the constructor fills. The two associations sit in
 * Associated, the details as a list and the status as a single object. The names in the nested
 * Association and Attribute classes are the keys for both collections, so they must match the
 * class attributes and InitialiseAttributes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    [PersistenceInfo("DocumentId", "ARCHIV", "ArchivingPackage")]
    [Association("ArchiveDetails", "ArchiveDetails", 0, AggregationType.None, true)]
    [Association("ArchiveStatus", "ArchiveStatus", 1, AggregationType.Composite, true)]
    public class Archive : DocumentEntity
    {
        #region IsNull
        private ArchiveIsNull m_IsNull;
        public ArchiveIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }
        #endregion
        
        // Initialise Attributes
    	private void InitialiseAttributes()
    	{
    		AddAttributeInfo("DateCreated", 0, typeof(DateTime));
    		AddAttributeInfo("RetryCount", 0, typeof(int));
    		AddAttributeInfo("UserCreated", 0, typeof(Guid));
    	}

			
				public Archive()
        {
					InitialiseAttributes();
					m_IsNull = new ArchiveIsNull(Attributes);
				}

        public DateTime DateCreated
        {
            get
            {
                return (DateTime)Attributes[(string)Attribute.DateCreated].Value;
            }

            set
            {
                Attributes[(string)Attribute.DateCreated].Value = value;
            }
        }

        public int RetryCount
        {
            get
            {
                // Value-type properties use a direct cast rather than an as-cast. A missing or
                // mistyped stored value therefore does not quietly become zero.
                return (int)Attributes[(string)Attribute.RetryCount].Value;
            }

            set
            {
                Attributes[(string)Attribute.RetryCount].Value = value;
            }
        }

        public Guid UserCreated
        {
            get
            {
                return (Guid)Attributes[(string)Attribute.UserCreated].Value;
            }

            set
            {
                Attributes[(string)Attribute.UserCreated].Value = value;
            }
        }


        public EntityList<ArchiveDetails> ArchiveDetails
        {
            get
            {
                return (EntityList<ArchiveDetails>)Associated[(string)Association.ArchiveDetails].AsList;
            }
        }

        /// <summary>
        /// The status is read through AsObject but written through Replace on the list view, not by
        /// assigning a single object.
        /// </summary>
        public ArchiveStatus ArchiveStatus
        {
            get
            {
                return (ArchiveStatus)Associated[(string)Association.ArchiveStatus].AsObject;
            }

            set
            {
                Associated[(string)Association.ArchiveStatus].AsList.Replace(value);
            }
        }

        
        
        /// <summary>
        /// Each constant must equal the first argument of the matching Association attribute on the
        /// class, or the Associated lookup uses a different key.
        /// </summary>
        public new static class Association
        {
            public const string ArchiveDetails = "ArchiveDetails";
            public const string ArchiveStatus = "ArchiveStatus";
        }
        public new static class Attribute
        {
            public const string DateCreated = "DateCreated";
            public const string RetryCount = "RetryCount";
            public const string UserCreated = "UserCreated";
        }
    }
}
