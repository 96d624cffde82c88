/*
 * Extends OraclePersistence so that every instance connects with the authentication connection
 * string from the configuration file, and offers a static read of the database's current time.
 */
using System;
using Garvidor.Common.Persistence;
using System.Configuration;

namespace Garvidor.Common.Services.Authentication
{
    public class AuthServicePersistence : OraclePersistence
    {
        public AuthServicePersistence() : base()
        {
            // Uses "AuthDB", or "UnitTest_AuthDB" when UnitTestDetector reports a unit test; a
            // missing entry throws AuthenticationException before any connection is made.
            string target = "AuthDB";
            if (UnitTestDetector.InUnitTest)
                target = "UnitTest_AuthDB"; 

            if (ConfigurationManager.ConnectionStrings[target]==null)
                throw new AuthenticationException(string.Format("{0} not specified in connection strings of service shell config file", target));

            ConnectionString = ConfigurationManager.ConnectionStrings[target].ConnectionString;
        }

        /// <summary>
        /// Each read creates and disposes a whole persistence just to fetch DatabaseDateTime.
        /// </summary>
        public static DateTime DateTime
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                using (AuthServicePersistence ps = new AuthServicePersistence())
                {
                    dt = ps.DatabaseDateTime;
                }
                return dt;
            }
        }

    }
}
