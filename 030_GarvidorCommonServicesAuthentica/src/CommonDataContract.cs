using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Thrown when login of the username fails.
    /// </summary>
    public class UserNotFoundException : Exception
    {
        public string CompanyCode;
        public string Username;
    }
    /// <summary>
    /// Thrown when the company code could not be found
    /// </summary>
    public class CompanyCodeNotFoundException : Exception
    {
        public string CompanyCode;
        public string Username;
    }

    public class PasswordHelper
    {
        public static string HashPassword(string password)
        {
            return ByteArrayToString(GetHashedPassword(password));
        }

        public static string ByteArrayToString(byte[] password)
        {
            System.Text.ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetString(password);
        }

        public static byte[] GetHashedPassword(string Password)
        {
            System.Security.Cryptography.HashAlgorithm sha1 =
                 new System.Security.Cryptography.SHA1CryptoServiceProvider();
            System.Text.ASCIIEncoding encoding = new ASCIIEncoding();

            byte[] pwBytes = encoding.GetBytes(Password);
            byte[] Data = sha1.ComputeHash(pwBytes);
            string hashedPw = "{SHA}" + Convert.ToBase64String(Data);
            return encoding.GetBytes(hashedPw);
        }
    }

    /// <summary>
    /// Provides Application Group and Application Definition collections for populating the Applications menu
    /// </summary>
    public class WELMELIOConfiguration : IGCCConfiguration
    {
        /// <summary>
        /// Gets a list of Application Groups.
        /// </summary>
        /// <returns>List of Application Groups</returns>
        public List<IAppGroup> GetApplicationGroups()
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                List<IAppGroup> appGroups = new List<IAppGroup>();
                EntityList groups = persistence.Search(null, "GroupName", typeof(AppGroup), null, null, null, 0);

                foreach (AppGroup group in groups)
                    appGroups.Add(new AppGroupDataObject(group));

                return appGroups; 
            }
        }

        /// <summary>
        /// Gets a list of Application Definition entities sorted by the sort order.
        /// </summary>
        /// <param name="sortOrder">The sort order</param>
        /// <returns>List of AppDefinition objects</returns>
        public List<IAppDefinition> GetApplicationDefinitions(string sortOrder)
        {
            if (string.IsNullOrEmpty(sortOrder))
                sortOrder = "Priority";

            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                List<IAppDefinition> appDefs = new List<IAppDefinition>();
                EntityList appDefList = persistence.Search(null, sortOrder, typeof(AppDefinition), null, null, null, 0);

                foreach (AppDefinition appDef in appDefList)
                    appDefs.Add(new AppDefinitionDataObject(appDef));

                return appDefs;
            }
        }

        /// <summary>
        /// Gets a list of Application Definition entities
        /// </summary>
        /// <param name="appGroupId">The Application Group ID</param>
        /// <param name="sortOrder">The sort order</param>
        /// <returns>List of AppDefinition objects</returns>
        public List<IAppDefinition> GetApplicationDefinitions(Guid appGroupId, string sortOrder)
        {
            if (string.IsNullOrEmpty(sortOrder))
                sortOrder = "Priority";

            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                EntityQuery query = new EntityQuery(typeof(AppGroupMembership), "AppGroup_Fk=:appID", new string[] { "appID" }, new object[] { appGroupId.ToByteArray() });
                query.AddAssociation(new QueryAssociation(typeof(AppGroupMembership), null, "AppDefinition", "GM"));
                query.OrderBy = sortOrder;
                EntityList appGroupMemberships = query.Execute(persistence);

                List<IAppDefinition> appDefs = new List<IAppDefinition>();
                foreach (AppGroupMembership am in appGroupMemberships)
                    appDefs.Add(new AppDefinitionDataObject(am.AppDefinition));

                return appDefs;
            }                        
        }

        /// <summary>
        /// Gets a list of Application Groups for the user
        /// </summary>
        /// <param name="userId">Thu user id</param>
        /// <returns>List of app groups</returns>
        public List<IAppGroup> GetApplicationGroupsForUser(Guid userId)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                EntityList<AppGroup> appGroups = (EntityList<AppGroup>)persistence.Search(
                    "AppGroup.OBID IN (SELECT UGM.APPGROUP_FK FROM USERGROUPMEMBERSHIP UGM WHERE USERDEFINITION_FK=:USERID)",
                        "GroupName", typeof(AppGroup), 
                        new string[] { "USERID" }, 
                        new object[] { userId }, 
                        0);

                List<IAppGroup> list = new List<IAppGroup>();
                foreach (AppGroup g in appGroups)
                    list.Add(new AppGroupDataObject(g));

                return list;
            }
        }

        /// <summary>
        /// Updates an application definition.
        /// </summary>
        /// <param name="appDefId">The Application Definition ID</param>
        /// <param name="infoUrl">The information webpage for the application</param>
        /// <param name="name">The application name</param>
        /// <param name="path">The path to launch the application</param>
        /// <param name="type">The type of application</param>
        /// <param name="workingDirectory">The start up folder for local applications</param>
        /// <returns>Returns true on success or false if the object does not exist</returns>
        public bool UpdateApplicationDefintion(Guid appDefId, string infoUrl, string name, string path, ApplicationTypeEnum type, string workingDirectory, int priority)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = (AppDefinition)persistence.Find(new OID(appDefId), typeof(AppDefinition));
                if(appDef != null)
                {
                    appDef.ApplicationName = name;
                    appDef.ApplicationInfoUrl = infoUrl;
                    appDef.ApplicationPath = path;
                    appDef.ApplicationType = type;
                    appDef.ApplicationWorkingDirectory = workingDirectory;
                    appDef.Priority = priority;
                    persistence.SaveEntity(appDef);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Creates a new application definition.
        /// </summary>
        /// <param name="infoURL">The information webpage about the application definition</param>
        /// <param name="name">The application display name</param>
        /// <param name="path">The path to launch the application</param>
        /// <param name="type">The type of application</param>
        /// <param name="workingDirectory">The startup folder for local applications</param>
        /// <returns>Returns false if the app name already exists</returns>
        public bool CreateApplicationDefinition(string infoURL, string name, string path, ApplicationTypeEnum type, string workingDirectory, int priority)
        {
            if(GetApplicationDefinition(name) != null)
                return false;

            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition app = new AppDefinition();
                app.ApplicationInfoUrl = infoURL;
                app.ApplicationName = name;
                app.ApplicationPath = path;
                app.ApplicationType = type;
                app.ApplicationWorkingDirectory = workingDirectory;
                app.Priority = priority;
                persistence.SaveEntity(app);
                return true;
            }
        }

        /// <summary>
        /// Deletes an application definition.
        /// </summary>
        /// <param name="appDefId">The Application Definition ID</param>
        public bool DeleteApplicationDefinition(Guid appDefId)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = (AppDefinition)persistence.Find(new OID(appDefId), typeof(AppDefinition));
                if (appDef != null)
                {
                    // Delete Foreign Key references
                    EntityList<AppGroupMembership> appGroupMemberships = (EntityList<AppGroupMembership>)persistence.Search(
                        "appdefinition_fk=:appid", null,
                        typeof(AppGroupMembership), new string[] { "appid" }, new object[] { appDef.OBID }, 0);

                    foreach (AppGroupMembership am in appGroupMemberships)
                        am.Delete();

                    persistence.SaveList(appGroupMemberships);

                    appDef.Delete();
                    persistence.SaveEntityGroup(appDef);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the application description of an application in the language specified.
        /// Default language if null is English.
        /// </summary>
        /// <param name="appDefId">The application definition id</param>
        /// <param name="languageId">The language id e.g. 'en' 'en-uk' 'en-US'</param>
        /// <returns>The application description associated with the Application ID</returns>
        public IAppDescription GetApplicationDescription(Guid appDefId, string languageId)
        {
            if (appDefId == Guid.Empty)
                return null;

            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = (AppDefinition)persistence.Find(new OID(appDefId), typeof(AppDefinition), true);
                if(appDef == null)
                    return null;

                AppDescription appDesc = appDef.AppDescription.Where(ad => ad.LanguageID == languageId).SingleOrDefault();
                if (appDesc == null)
                {
                    appDesc = (AppDescription)appDef.AddAssociated("AppDescription");
                    appDesc.LanguageID = languageId;
                    persistence.SaveEntityGroup(appDef);
                }

                return new AppDescriptionDataObject(appDesc);
            }           
        }

        /// <summary>
        /// Gets the application description of an application in English.
        /// </summary>
        /// <param name="appDefId">The application definition id</param>
        /// <returns>The application description associated with the Application ID</returns>
        public IAppDescription GetApplicationDescription(Guid appDefId)
        {
            return GetApplicationDescription(appDefId, "en");
        }

        /// <summary>
        /// Updates an existing application description.
        /// </summary>
        /// <param name="appDefId">The application definition id</param>
        /// <param name="contentsBoxHtml">The Html for display on the about box</param>
        /// <param name="label">The application label (i.e. resourced version of ApplicationName or even ApplicationMenu</param>
        /// <param name="toolTip">The tool tip of the application</param>
        /// <param name="languageId">The language id</param>
        /// <returns>Returns true on success, false if the object does not exist</returns>
        public bool UpdateApplicationDescription(Guid appDefId, string contentsBoxHtml, string label, string toolTip, string languageId)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = (AppDefinition)persistence.Find(new OID(appDefId), typeof(AppDefinition), true);
                
                if(appDef == null)
                    return false;

                AppDescription appDesc = appDef.AppDescription.Where(ad => ad.LanguageID == languageId).SingleOrDefault();
                
                if (appDesc == null)
                    appDesc = (AppDescription)appDef.AddAssociated("AppDescription");
                
                appDesc.ContentsBoxHtml = contentsBoxHtml;
                appDesc.Label = label;
                appDesc.Tooltip = toolTip;
                appDesc.LanguageID = languageId;

                persistence.SaveEntity(appDesc);
                return true;
            }
        }

        /// <summary>
        /// Creates an Application Group. Returns false if the application group already exists.
        /// </summary>
        /// <param name="groupName">The application group name</param>
        public bool CreateApplicationGroup(string groupName)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                EntityList<AppGroup> appGroups = (EntityList<AppGroup>)persistence.Search("UPPER(GroupName)=UPPER(:groupName)", null, 
                    typeof(AppGroup), new string[] { "groupName" }, new object[] { groupName }, 0);
                
                if (appGroups.Count == 0)
                {
                    AppGroup appGroup = new AppGroup();
                    appGroup.GroupName = groupName;
                    persistence.SaveEntity(appGroup);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Sets the UserDefinition to arbitrary list of AppGroups
        /// </summary>
        public bool SetUserAppGroupMembership(Guid userId, List<Guid> appGroupIds)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                UserDefinition userDef = (UserDefinition)persistence.Find(new OID(userId), typeof(UserDefinition));
                if (userDef == null)
                    return false;
                userDef.UserGroupMembership.Clear();

                foreach (Guid appGroupId in appGroupIds)
                {
                    UserGroupMembership ugm = new UserGroupMembership();
                    ugm.Associated["AppGroup"].AssociationKey = new OID(appGroupId);
                    userDef.UserGroupMembership.Add(ugm);                                     
                }

                persistence.SaveEntityGroup(userDef);
            }

            return true;
        }

        /// <summary>
        /// Deletes an application group. See web method for more info on behaviour.
        /// </summary>
        /// <param name="appGroupId">The ID of the application group</param>
        public bool DeleteApplicationGroup(Guid appGroupId)
        {            
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppGroup appGroup = (AppGroup)persistence.Find(new OID(appGroupId), typeof(AppGroup));
                if (appGroup != null)
                {
                    appGroup.Delete();
                    persistence.SaveEntityGroup(appGroup);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets all app definitions that a user has access to
        /// </summary>
        internal EntityList<AppDefinition> GetAppDefinitionsForUser(Guid userId)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                return (EntityList<AppDefinition>)persistence.Search(
                    @"AppDefinition.OBID IN (SELECT DISTINCT AGM.APPDEFINITION_FK 
             FROM USERGROUPMEMBERSHIP UGM, APPGROUPMEMBERSHIP AGM
             WHERE AGM.APPGROUP_FK=UGM.APPGROUP_FK
             AND UGM.USERDEFINITION_FK=:USERID)", 
                        "Priority", 
                        typeof(AppDefinition), 
                        new string[] { "AppDescription", "AppIcon" },
                        new string[] { "USERID" }, 
                        new object[] { userId }, 
                        0);
            }
        }

        /// <summary>
        /// Gets all app definitions that a user has access to as data objects
        /// </summary>
        public List<IAppDefinition> GetApplicationDefinitionsForUser(Guid userId)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                List<IAppDefinition> list = new List<IAppDefinition>();

                EntityList<AppDefinition> appDefs = (EntityList<AppDefinition>)persistence.Search(
                    @"AppDefinition.OBID IN (SELECT DISTINCT AGM.APPDEFINITION_FK 
             FROM USERGROUPMEMBERSHIP UGM, APPGROUPMEMBERSHIP AGM
             WHERE AGM.APPGROUP_FK=UGM.APPGROUP_FK
             AND UGM.USERDEFINITION_FK=:USERID)",
                        "Priority",
                        typeof(AppDefinition),
                        new string[] { "AppDescription", "AppIcon" },
                        new string[] { "USERID" }, 
                        new object[] { userId }, 
                        0);

                foreach (AppDefinition app in appDefs)
                    list.Add(new AppDefinitionDataObject(app));

                return list;
            }
        }

        /// <summary>
        /// Adds an application to a group and saves it to the database.
        /// </summary>
        /// <param name="groupName">The application group name e.g. Painters</param>
        /// <param name="appName">The application name e.g. PartsOrdering</param>
        public bool AddApplicationToGroup(string groupName, string appName)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = GetApplicationDefinition(appName);
                if (appDef != null)
                {
                    AppGroup appGroup = GetApplicationGroup(groupName);
                    if (appGroup == null)
                        return false;
                    if (!appGroup.AppGroupMembership.Any(agm => agm.Associated["AppDefinition"].AssociationKey.OBID == appDef.OBID))
                    {
                        AppGroupMembership agm = (AppGroupMembership)appGroup.AddAssociated("AppGroupMembership");
                        agm.AddAssociated("AppDefinition", appDef);
                        persistence.SaveEntity(agm);
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Removes an application from a group and saves the change to the database.
        /// </summary>
        /// <param name="groupName">The application group name e.g. Painters</param>
        /// <param name="appName">The application name e.g. PartsOrdering</param>
        public bool RemoveApplicationFromGroup(string groupName, string appName)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                AppDefinition appDef = GetApplicationDefinition(appName);
                AppGroup appGroup = GetApplicationGroup(groupName);
                if (appDef == null || appGroup == null)
                    return false;
                foreach (AppGroupMembership agm in appGroup.AppGroupMembership.Where(m => m.Associated["AppDefinition"].AssociationKey.OBID == appDef.OBID).ToList())
                {
                    agm.Delete();
                    persistence.SaveEntity(agm);
                }
                return true;
            }
        }

        /// <summary>
        /// Returns an AppGroup object with the given name
        /// </summary>
        private AppGroup GetApplicationGroup(string groupName)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                EntityList<AppGroup> appGroups = (EntityList<AppGroup>)persistence.Search("upper(groupname)=Upper(:groupName)", null, 
                    typeof(AppGroup), new string[] { "groupName" }, new object[] { groupName }, 0);
                
                if (appGroups.Count > 0)
                    return appGroups[0];
            }

            return null;
        }

        /// <summary>
        /// Returns an AppDefinition object
        /// </summary>
        private AppDefinition GetApplicationDefinition(string appName)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                EntityList<AppDefinition> appDefs = (EntityList<AppDefinition>)persistence.Search("upper(ApplicationName)=Upper(:appName)", null,
                    typeof(AppDefinition), new string[] { "appName" }, new object[] { appName }, 0);

                if (appDefs.Count > 0)
                    return appDefs[0];
            }

            return null;
        }

        /// <summary>
        /// Deletes an Application Group by Name
        /// </summary>
        /// <param name="groupName"></param>
        public bool DeleteApplicationGroup(string groupName)
        {
            AppGroup group = GetApplicationGroup(groupName);
            if (group != null)
                return DeleteApplicationGroup(group.OBID);
            return false;
        }

        /// <summary>
        /// Deletes an Application Definition by name
        /// </summary>
        /// <param name="appName"></param>
        public bool DeleteApplicationDefinition(string appName)
        {
            AppDefinition def = GetApplicationDefinition(appName);
            if (def != null)
                return DeleteApplicationDefinition(def.OBID);
            return false;
        }

        /// <summary>
        /// Returns all the application definitions for a group with the specified order.
        /// </summary>
        public List<IAppDefinition> GetApplicationDefinitions(string groupName, string sortOrder)
        {
            AppGroup appg = GetApplicationGroup(groupName);
            if (appg != null)
                return GetApplicationDefinitions(appg.OBID, sortOrder);
            return null;
        }

        /// <summary>
        /// Returns true if the company is excluded from using Greenlight
        /// </summary>
        public bool IsWELMELIOExcluded(string companyCode)
        {
            using (AuthServicePersistence persistence = new AuthServicePersistence())
            {
                System.Data.DataTable dt = persistence.ExecuteQuery("SELECT 1 FROM GCCEXCLUSIONS WHERE COMPANYCODE=:company", new string[] { "company" }, new object[] { companyCode });
                return dt.Rows.Count > 0;
            }
        }
    }

    public class AuditLogEntry
    {
    }
}
