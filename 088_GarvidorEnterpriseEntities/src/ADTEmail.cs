/*
 * Defines a persisted audit notification address record that holds one e-mail string of up to 255
 * characters, registered in the base attribute collection before the IsNull wrapper is built over
 * it. It has no link property because its one association names this class toward ADTEmailCompany
 * with the flag false. ADTEmailCompany reaches it through its own ADTEmail property.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADTEML", "Audit_NET")]
	[AssociationAttribute("ADTEmail","ADTEmailCompany",1,AggregationType.Composition,false)]
    public class ADTEmail
    : DocumentEntity
    {
        private ADTEmailIsNull m_IsNull;
        public ADTEmailIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            AddAttributeInfo("Email", 255, typeof(String));
        }

        public ADTEmail()
        {
            InitialiseAttributes();
            m_IsNull = new ADTEmailIsNull(this.Attributes);
        }
		
        public String Email
        {
            get { return  (Attributes["Email"].Value as String); }
            set { Attributes["Email"].Value = value; }
        }
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string Email="Email";
		}
		#endregion

    }

}
