/*
 * Holds one persisted log entry for an archive job: its creation date, a message, the creating
 * user and its own ArchiveStatus. The constructor registers the three attributes before handing
 * Attributes to ArchiveDetailsIsNull. Each property then indexes Attributes or Associated by the
 * constants in the nested classes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID", "ARCDET", "ArchivingPackage")]
    [Association("ArchiveStatus", "ArchiveStatus", 1, AggregationType.Composite, true)]
    [Association("ArchiveDetails", "Archive", 1, AggregationType.None, false)]
    public class ArchiveDetails : DocumentEntity
    {
        #region IsNull
        private ArchiveDetailsIsNull m_IsNull;
        public ArchiveDetailsIsNull IsNull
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
    		AddAttributeInfo("Message", 1000, typeof(string));
    		AddAttributeInfo("UserCreated", 0, typeof(Guid));
    	}

			
				/// <summary>
				/// The attributes are registered before the IsNull object is built, so that object
				/// receives a collection that already holds all three entries.
				/// </summary>
				public ArchiveDetails()
        {
					InitialiseAttributes();
					m_IsNull = new ArchiveDetailsIsNull(Attributes);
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

        public string Message
        {
            get
            {
                // Because of the as-cast, this returns null rather than throwing when no message
                // is stored.
                return Attributes[(string)Attribute.Message].Value as string;
            }

            set
            {
                Attributes[(string)Attribute.Message].Value = value;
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


        /// <summary>
        /// Follows the same pattern as the archive's status: a single object read via AsObject and
        /// written through Replace on the list view. The key matches the Composite association
        /// declared on the class.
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

        
        
        
        public new static class Association
        {
            public const string ArchiveStatus = "ArchiveStatus";
        }
        public new static class Attribute
        {
            public const string DateCreated = "DateCreated";
            public const string Message = "Message";
            public const string UserCreated = "UserCreated";
        }
    }
}
