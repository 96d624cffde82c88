/*
 * Contract for reading and changing configuration: application definitions, their per-language
 * descriptions, application groups, group contents and which groups each user belongs to. Every
 * change operation reports its outcome as a bool rather than an AuthResult.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Defines an Garvidor.Common.Services.Authentication.IGCCConfiguration object.
    /// This is the configuration object used by the library to access configuration information from the server (both authDB and siteDB).
    /// </summary>
    public interface IGCCConfiguration
    {
        bool IsWELMELIOExcluded(string companyCode);

        List<IAppGroup> GetApplicationGroups();
        bool AddApplicationToGroup(string groupName, string appName);
        bool RemoveApplicationFromGroup(string groupName, string appName);

        // Application Information methods
        List<IAppDefinition> GetApplicationDefinitions(string sortOrder);
        /// <summary>
        /// This overload and the next differ only in choosing the group by Guid or by name. Both
        /// take a sort order string.
        /// </summary>
        List<IAppDefinition> GetApplicationDefinitions(Guid appGroupId, string sortOrder);
        List<IAppDefinition> GetApplicationDefinitions(string groupName, string sortOrder);
        List<IAppGroup> GetApplicationGroupsForUser(Guid userId);
        List<IAppDefinition> GetApplicationDefinitionsForUser(Guid userId);
        bool UpdateApplicationDefintion(Guid appDefId, string infoUrl, string name, string path, ApplicationTypeEnum type, string workingDirectory, int priority);
        bool CreateApplicationDefinition(string infoURL, string name, string path, ApplicationTypeEnum type, string workingDirectory, int priority);
        bool DeleteApplicationDefinition(Guid appDefId);
        bool DeleteApplicationDefinition(string appName);

        // Application Description methods
        IAppDescription GetApplicationDescription(Guid appDefId);
        /// <summary>
        /// Same as the single-argument overload but for one language, selected by languageId.
        /// </summary>
        IAppDescription GetApplicationDescription(Guid appDefId, string languageId);
        bool UpdateApplicationDescription(Guid appDefId, string contentsBoxHtml, string label, string toolTip, string languageId);
        
        // Application Group Information methods

        bool CreateApplicationGroup(string groupName);

        /// <summary>
        /// Takes the user's full list of group ids in one call rather than adding or removing
        /// groups one at a time.
        /// </summary>
        bool SetUserAppGroupMembership(Guid userId, List<Guid> appGroupIds);
        bool DeleteApplicationGroup(Guid appGroupId);
        bool DeleteApplicationGroup(string groupName);

    }
}
