/*
 * Records a lock on a back-office document: which document it covers, whether it is checked out,
 * the session holding it and when it was taken. The constructor registers the four fields, and the
 * properties read them back with unboxing casts. A field that is still null therefore throws on
 * read rather than yielding Guid.Empty, false or a default date, so IsNull is the way to test
 * first. The class declares no links to other records.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "BOFLCK")]
    public class BackOfficeLock : DocumentEntity
    {
        private BackOfficeLockIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BackOfficeLockIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("DocumentId", 0, typeof(Guid));
            AddAttributeInfo("IsCheckedOut", 0, typeof(bool));
            AddAttributeInfo("LockHolderSessionId", 0, typeof(Guid));
            AddAttributeInfo("LockTimeStamp", 0, typeof(DateTime));

        }

        /// <summary>
		/// BackOfficeLock default constructor
		/// </summary>
        public BackOfficeLock() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BackOfficeLockIsNull(Attributes);
        }

        public Guid DocumentId
        {
            get {return (Guid)Attributes["DocumentId"].Value;}
            set {Attributes["DocumentId"].Value = value;}
        }

        public bool IsCheckedOut
        {
            // A null here throws rather than reading as false, so an unset lock flag can't be
            // treated as "not checked out" without an IsNull test first.
            get {return (bool)Attributes["IsCheckedOut"].Value;}
            set {Attributes["IsCheckedOut"].Value = value;}
        }

        public Guid LockHolderSessionId
        {
            get {return (Guid)Attributes["LockHolderSessionId"].Value;}
            set {Attributes["LockHolderSessionId"].Value = value;}
        }

        public DateTime LockTimeStamp
        {
            get {return (DateTime)Attributes["LockTimeStamp"].Value;}
            set {Attributes["LockTimeStamp"].Value = value;}
        }
	
        public static class Attribute
        {
            public const String DocumentId = "DocumentId";
            public const String IsCheckedOut = "IsCheckedOut";
            public const String LockHolderSessionId = "LockHolderSessionId";
            public const String LockTimeStamp = "LockTimeStamp";
        }
    }
}
