using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Security;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication.AuthDBProvider
{
    /// <summary>
    /// Implements a RoleProvider for the new auth database model
    /// </summary>
    public class AuthDBRoleProvider : RoleProvider
    {
        AuthDBAuthenticationProvider Provider { get { return new AuthDBAuthenticationProvider(); } }

        /// <summary>
        /// Initializes the provider, calls base class initializer
        /// and reads application name.
        /// </summary>
        /// <param name="name">Role provider name.</param>
        /// <param name="config">Role provider configuration settings.</param>
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            ApplicationName = config["applicationName"];
        }

        /// <summary>
        /// Adds roles to users based on an array of user names and an array of
        /// new roles to add
        /// </summary>
        /// <param name="usernames">Array of user names to modify.</param>
        /// <param name="roleNames">Array of new roles for user.</param>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            // iterate through users
            foreach (var username in usernames)
            {
                // find the business role for this user
                BusinessRole busRole = Provider.GetBusinessRole(Provider.CompanyCodePart(username), Provider.LoginNamePart(username));
                if (busRole != null)
                {
                    // iterate through roles
                    foreach (var role in roleNames)
                        Provider.AddUserToRole(busRole, ApplicationName, role);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of this application.
        /// This is determined from configuration.
        /// </summary>
        public override string ApplicationName { get; set; }

        /// <summary>
        /// Creates a new role
        /// </summary>
        /// <param name="roleName">The name of the role to create.</param>
        public override void CreateRole(string roleName)
        {
            Provider.CreateRoleDefinition(null, ApplicationName, roleName);
        }

        /// <summary>
        /// Deletes an existing role
        /// </summary>
        /// <param name="roleName">Name of the role to delete.</param>
        /// <param name="throwOnPopulatedRole">Not used; the role is always deleted.</param>
        /// <returns>
        /// Always returns <b>true</b>.
        /// </returns>
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            Provider.DeleteRoleDefintion(ApplicationName, roleName);
            return true;
        }

        /// <summary>
        /// Searches for users in the specified role that contain the given string
        /// in the username.
        /// </summary>
        /// <param name="roleName">The name of the role.</param>
        /// <param name="usernameToMatch">The string to match against the names of the users
        /// of the role.</param>
        /// <returns>
        /// Returns string array of users that are in the specified role and whose
        /// name contains the specified username.
        /// </returns>
        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            BusinessRole[] roles = Provider.GetGroupMembers(ApplicationName, roleName);
            return (from u in roles
                    where u.LoginName.Contains(usernameToMatch)
                    select String.Format("{0}\\{1}", u.CompanyCode, u.LoginName)).ToArray();
        }

        /// <summary>
        /// Returns an array of all the roles defined for this application
        /// </summary>
        /// <returns>Array of all role names within our application.</returns>
        public override string[] GetAllRoles()
        {
            GroupDefinition[] groups = Provider.GetAllGroups(ApplicationName);
            return (from g in groups
                    select g.Name).ToArray();
        }

        /// <summary>
        /// Gets a list of the roles that a specified user is in for this application
        /// </summary>
        /// <param name="username">Name of user.</param>
        /// <returns>Array of users role names.</returns>
        public override string[] GetRolesForUser(string username)
        {
            GroupDefinition[] groups = Provider.GetGroupMembership(Provider.CompanyCodePart(username), Provider.LoginNamePart(username), ApplicationName);
            return (from g in groups
                    select g.Name).ToArray();
        }

        /// <summary>
        /// Gets a list of names of users that are members of a specified role.
        /// </summary>
        /// <param name="roleName">The name of the role.</param>
        /// <returns>
        /// Returns string array of user names that are members
        /// of the role specified.
        /// </returns>
        public override string[] GetUsersInRole(string roleName)
        {
            BusinessRole[] users = Provider.GetGroupMembers(ApplicationName, roleName);
            List<string> resUsers = new List<string>();
            foreach (var user in users)
                resUsers.Add(String.Format("{0}\\{1}", user.CompanyCode, user.LoginName));
            return resUsers.ToArray();
        }

        /// <summary>
        /// Returns a Boolean indicating whether a user is in a specified role.
        /// </summary>
        /// <param name="username">The name of the user.</param>
        /// <param name="roleName">The name of the role.</param>
        public override bool IsUserInRole(string username, string roleName)
        {
            BusinessRole busRole = Provider.GetBusinessRole(Provider.CompanyCodePart(username), Provider.LoginNamePart(username));
            if (busRole != null)
                return Provider.IsMemberOfAppGroup(busRole, ApplicationName, roleName);
            return false;
        }

        /// <summary>
        /// Removes users from roles for a specified application.
        /// </summary>
        /// <param name="usernames">An array of user names.</param>
        /// <param name="roleNames">An array of role names.</param>
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            // iterate through users
            foreach (var username in usernames)
            {
                // find the business role for this user
                BusinessRole busRole = Provider.GetBusinessRole(Provider.CompanyCodePart(username), Provider.LoginNamePart(username));
                if (busRole != null)
                {
                    // iterate through roles
                    foreach (var role in roleNames)
                        Provider.RemoveUserFromRole(busRole, ApplicationName, role);
                }
            }
        }

        /// <summary>
        /// Checks if given role exists in the provider
        /// </summary>
        /// <param name="roleName">The name of the role.</param>
        /// <returns>True if the role exists.</returns>
        public override bool RoleExists(string roleName)
        {
            return Provider.RoleExists(ApplicationName, roleName);
        }
    }
}
