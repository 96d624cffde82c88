/*
 * Describes one application entry: a read-only Guid plus an editable name, info URL, path, working
 * directory, priority and type. IGCCConfiguration returns lists of these.
 */
using System;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication
{
    public interface IAppDefinition
    {
        Guid OBID { get; }
        string ApplicationInfoUrl { get; set; }
        string ApplicationName { get; set; }
        string ApplicationPath { get; set; }
        string ApplicationWorkingDirectory { get; set; }
        int Priority { get; set; }
        ApplicationTypeEnum ApplicationType { get; set; }
    }
}
