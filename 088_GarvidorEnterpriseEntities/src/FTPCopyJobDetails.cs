namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    public class FTPCopyJobDetails : DocumentEntity
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="FTPCopyJobDetails"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named CompanyCode.
		        ///</summary>
		        public const string CompanyCode = "CompanyCode";
		        ///<summary>
		        ///The Attribute named Password.
		        ///</summary>
		        public const string Password = "Password";
		        ///<summary>
		        ///The Attribute named SourceURL.
		        ///</summary>
		        public const string SourceURL = "SourceURL";
		        ///<summary>
		        ///The Attribute named TerminalID.
		        ///</summary>
		        public const string TerminalID = "TerminalID";
		        ///<summary>
		        ///The Attribute named User.
		        ///</summary>
		        public const string User = "User";
		        ///<summary>
		        ///The Attribute named UserID.
		        ///</summary>
		        public const string UserID = "UserID";
        }

    #endregion

        //DB field null checker helper.
        private FTPCopyJobDetailsIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public FTPCopyJobDetailsIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("CompanyCode", 255, typeof(string));
            AddAttributeInfo("Password", 255, typeof(string));
            AddAttributeInfo("SourceURL", 255, typeof(string));
            AddAttributeInfo("TerminalID", 8, typeof(string));
            AddAttributeInfo("User", 255, typeof(string));
            AddAttributeInfo("UserID", 255, typeof(string));
        }
        
        public FTPCopyJobDetails(): base()
        {
            InitialiseAttributes();
            m_IsNull = new FTPCopyJobDetailsIsNull(base.Attributes);
        }

        public string CompanyCode
        {
          get { return Attributes["CompanyCode"].Value as string; }
          set { Attributes["CompanyCode"].Value = value; }
        }

        public string Password
        {
          get { return Attributes["Password"].Value as string; }
          set { Attributes["Password"].Value = value; }
        }

        public string SourceURL
        {
          get { return Attributes["SourceURL"].Value as string; }
          set { Attributes["SourceURL"].Value = value; }
        }

        public string TerminalID
        {
          get { return Attributes["TerminalID"].Value as string; }
          set { Attributes["TerminalID"].Value = value; }
        }

        public string User
        {
          get { return Attributes["User"].Value as string; }
          set { Attributes["User"].Value = value; }
        }

        public string UserID
        {
          get { return Attributes["UserID"].Value as string; }
          set { Attributes["UserID"].Value = value; }
        }
    
	}
}
