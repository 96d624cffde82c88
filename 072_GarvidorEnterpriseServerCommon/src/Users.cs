/*
 * Defines a persisted user entity with Description and UserID string attributes, each registered
 * with a number and a type and accessed through base.Attributes under the nested constants. The
 * constructor registers both before building the IsNull helper over the same collection. The two
 * associations naming Terminal and Site are declared only as metadata, with no accessor property.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    [Serializable] //Enabling our class for Serialization    
    [PersistenceInfo("OBID", "ASUSER")]
    [Association("Users", "Terminal",1, AggregationType.None, false)]
    [Association("Users", "Site",1, AggregationType.None, false)]
    public class Users : DocumentEntity
    {
        //Implementing the IsNull interface
        private UsersIsNull m_IsNull;
        
        public UsersIsNull IsNull
        {
            get { return m_IsNull; }
        }
        //End of Implementation of the IsNull interface	
        public static class Attribute
        {
            public const string Description = "Description";
            public const string UserID = "UserID";
        }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Description, 255, typeof(string));
            // UserID is registered with 25 and Description with 255.
            base.AddAttributeInfo(Attribute.UserID, 25, typeof(string));
        }
        
        public Users():base()
        {
            InitialiseAttributes();
            this.m_IsNull = new UsersIsNull(base.Attributes);
        }

        //Code Generated Type Safe Access To Attributes
        public string Description
        {
            get { return base.Attributes[Attribute.Description].Value as string; }
            set { base.Attributes[Attribute.Description].Value = value; }
        }
        public string UserID
        {
            // Both getters use as string, so an unset or non-string value reads as null rather
            // than throwing.
            get { return base.Attributes[Attribute.UserID].Value as string; }
            set { base.Attributes[Attribute.UserID].Value = value; }
        }
    }
}
