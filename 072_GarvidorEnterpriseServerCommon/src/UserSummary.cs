/*
 * Defines a persisted per-user summary entity with three attributes, Action, Counts and UserId.
 * The attributes are registered with their types in InitialiseAttributes and accessed through
 * base.Attributes under the nested constants. Its PersistenceInfo takes two arguments rather than
 * three, and its single association naming SummarizedData has no accessor property.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    [Serializable] //Enabling our class for Serialization    
    [PersistenceInfo("OBID", "ASUSUM")]
    [Association("UserSummary", "SummarizedData", 1, AggregationType.None, false)]
    public class UserSummary : DocumentEntity
    {
        //Implementing the IsNull interface
        private UserSummaryIsNull m_IsNull;
        
        public UserSummaryIsNull IsNull
        {
            get { return m_IsNull; }
        }
        //End of Implementation of the IsNull interface	
        public static class Attribute
        {
            public const string Action = "Action";
            public const string Counts = "Counts";
            public const string UserId = "UserId";
        }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Action, 255, typeof(string));
            base.AddAttributeInfo(Attribute.Counts, 0, typeof(int));
            // UserId is registered with 25 here, whereas Ticket registers its own UserId attribute
            // with 50.
            base.AddAttributeInfo(Attribute.UserId, 25, typeof(string));
        }
        
        public UserSummary():base()
        {
            InitialiseAttributes();
            // Built after registration, so the helper receives a collection that already holds all
            // three attributes.
            this.m_IsNull = new UserSummaryIsNull(base.Attributes);
        }

        //Code Generated Type Safe Access To Attributes
        public string Action
        {
            get { return base.Attributes[Attribute.Action].Value as string; }
            set { base.Attributes[Attribute.Action].Value = value; }
        }
        public int Counts
        {
            // Counts is stored as a boxed int. The getter throws NullReferenceException while the
            // value is null and InvalidCastException for any other boxed numeric type.
            get { return (int)base.Attributes[Attribute.Counts].Value; }
            set { base.Attributes[Attribute.Counts].Value = value; }
        }
        public string UserId
        {
            get { return base.Attributes[Attribute.UserId].Value as string; }
            set { base.Attributes[Attribute.UserId].Value = value; }
        }
    }
}
